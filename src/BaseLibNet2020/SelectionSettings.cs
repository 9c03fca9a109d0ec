/*
 * Converts an object to LinkLabelControl with as; null or other types give null.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class SelectionSettings
  {
    internal static LinkLabelControl InsertCommand(object categoryAvailable) => categoryAvailable as LinkLabelControl;
  }
}
