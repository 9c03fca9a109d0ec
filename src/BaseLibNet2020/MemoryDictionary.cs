/*
 * Allocates a CSharpArgumentInfo array whose slots are all null until filled.
 */
namespace BaseLibNet2020
{
  using Microsoft.CSharp.RuntimeBinder;

  internal sealed class MemoryDictionary
  {
    internal static CSharpArgumentInfo[] InsertCommand(int value) => new CSharpArgumentInfo[value];
  }
}
