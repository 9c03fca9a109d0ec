/*
 * Sets a caller's nullable Point to null through a by-reference parameter.
 */
namespace BaseLibNet2020
{
  internal sealed class PartitionProvider
  {
    internal static void InsertCommand(ref System.Drawing.Point? perspectiveMode) => perspectiveMode = default(System.Drawing.Point?);
  }
}
