/*
 * Casts to IRDataField with as, so null or any other type gives null.
 */
namespace BaseLibNet2020
{
  using TeltaZo;

  internal sealed class EmulatorOptions
  {
    internal static IRDataField InsertCommand(object obj) => obj as IRDataField;
  }
}
