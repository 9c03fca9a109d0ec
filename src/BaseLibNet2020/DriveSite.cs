/*
 * Clears a caller's nullable int to null through its by-reference parameter.
 */
namespace BaseLibNet2020
{
  internal sealed class DriveSite
  {
    internal static void InsertCommand(ref int? mouseButtons)
    {
      mouseButtons = default(int?);
    }
  }
}
