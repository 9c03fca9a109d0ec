/*
 * Overwrites a caller's GCHandle with the default handle, whose IsAllocated is false. The previous
 * handle is not freed here.
 */
namespace BaseLibNet2020
{
  using System.Runtime.InteropServices;

  internal sealed class ProcessConverter
  {
    internal static void InsertCommand(ref GCHandle handle)
    {
      handle = default(GCHandle);
    }
  }
}
