/*
 * Casts an object to FunctionOperator, throwing InvalidCastException for other criteria types.
 */
namespace BaseLibNet2020
{
  using DevExpress.Data.Filtering;

  internal sealed class PictureStack
  {
    internal static FunctionOperator InsertCommand(object categoryAvailable) => (FunctionOperator)categoryAvailable;
  }
}
