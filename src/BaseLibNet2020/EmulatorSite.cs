/*
 * Converts an object to ColorEdit with as; a mismatch or null yields null.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class EmulatorSite
  {
    internal static ColorEdit InsertCommand(object obj) => obj as ColorEdit;
  }
}
