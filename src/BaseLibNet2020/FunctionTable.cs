/*
 * Resets a caller's Point to its default value, the origin (0, 0).
 */
namespace BaseLibNet2020
{
  internal sealed class FunctionTable
  {
    internal static void InsertCommand(ref System.Drawing.Point point)
    {
      point = default(System.Drawing.Point);
    }
  }
}
