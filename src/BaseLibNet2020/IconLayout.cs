/*
 * Converts an object to IFormBase with as, giving null when it does not implement it.
 */
namespace BaseLibNet2020
{
  using TeltaZo.Forms;

  internal sealed class IconLayout
  {
    internal static IFormBase InsertCommand(object categoryAvailable)
    {
      return categoryAvailable as IFormBase;
    }
  }
}
