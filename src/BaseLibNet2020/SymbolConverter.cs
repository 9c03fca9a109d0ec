/*
 * Converts an object to IComponent with as, giving null where PictureQueue would throw.
 */
namespace BaseLibNet2020
{
  using System.ComponentModel;

  internal sealed class SymbolConverter
  {
    internal static IComponent InsertCommand(object categoryAvailable)
    {
      return categoryAvailable as IComponent;
    }
  }
}
