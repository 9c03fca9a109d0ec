/*
 * Converts an object to List<StringBlock> with as; lists of any other element type give null.
 */
namespace BaseLibNet2020
{
  using System.Collections.Generic;
  using DevExpress.Utils.Text.Internal;

  internal sealed class ToolbarScope
  {
    internal static List<StringBlock> InsertCommand(object categoryAvailable) => categoryAvailable as List<StringBlock>;
  }
}
