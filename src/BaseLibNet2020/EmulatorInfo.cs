/*
 * Resets a caller's list enumerator of string, object, string tuples to its default value, which
 * is detached from any list.
 */
namespace BaseLibNet2020
{
  using System;
  using System.Collections.Generic;

  internal sealed class EmulatorInfo
  {
    internal static void InsertCommand(ref List<ValueTuple<string, object, string>>.Enumerator enumerator)
    {
      enumerator = default(List<ValueTuple<string, object, string>>.Enumerator);
    }
  }
}
