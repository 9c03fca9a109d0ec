/*
 * Converts an object to FieldInfo with as, so other reflection members and null give null.
 */
namespace BaseLibNet2020
{
  using System.Reflection;

  internal sealed class VectorType
  {
    internal static FieldInfo InsertCommand(object categoryAvailable) => categoryAvailable as FieldInfo;
  }
}
