/*
 * Resets a caller's Size to its default, width 0 and height 0, the same value as Size.Empty.
 */
namespace BaseLibNet2020
{
  using System.Drawing;

  internal sealed class StreamQueue
  {
    internal static void InsertCommand(ref Size categoryAvailable)
    {
      categoryAvailable = default(Size);
    }
  }
}
