/*
 * Casts an object to GridColumn: other types throw InvalidCastException and null passes.
 */
namespace BaseLibNet2020
{
  using DevExpress.XtraGrid.Columns;

  internal sealed class MethodInvoker
  {
    internal static GridColumn InsertCommand(object categoryAvailable) => (GridColumn)categoryAvailable;
  }
}
