/*
 * Unboxes a Color: a null object throws NullReferenceException, and other boxed types throw
 * InvalidCastException.
 */
namespace BaseLibNet2020
{
  using System.Drawing;

  internal sealed class SymbolToken
  {
    internal static Color InsertCommand(object categoryAvailable) => (Color)categoryAvailable;
  }
}
