/*
 * Resets a caller's List<string> enumerator to its default, detached value through the ref
 * parameter.
 */
namespace BaseLibNet2020
{
  using System.Collections.Generic;

  internal sealed class MemoryToken
  {
    internal static void InsertCommand(ref List<string>.Enumerator enumerator)
    {
      enumerator = default(List<string>.Enumerator);
    }
  }
}
