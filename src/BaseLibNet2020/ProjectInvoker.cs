/*
 * Converts an object to the TextEdit from TeltaZo.Controls with as, giving null on a mismatch.
 */
namespace BaseLibNet2020
{
  using TeltaZo.Controls;

  internal sealed class ProjectInvoker
  {
    internal static TextEdit InsertCommand(object categoryAvailable) => categoryAvailable as TextEdit;
  }
}
