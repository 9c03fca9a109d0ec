/*
 * Converts an object to MemoEdit with as; null or another type gives null.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class MemoryInvoker
  {
    internal static MemoEdit InsertCommand(object categoryAvailable) => categoryAvailable as MemoEdit;
  }
}
