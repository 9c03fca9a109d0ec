/*
 * Resets a caller's enumerator over (name, value) tuples to its default. The tuple names exist
 * only at compile time, so the type is a list of ValueTuple<string, object>.
 */
namespace BaseLibNet2020
{
  using System.Collections.Generic;

  internal sealed class ToolbarConverter
  {
    internal static void InsertCommand(ref List<(string name, object value)>.Enumerator categoryAvailable)
    {
      categoryAvailable = default(List<(string name, object value)>.Enumerator);
    }
  }
}
