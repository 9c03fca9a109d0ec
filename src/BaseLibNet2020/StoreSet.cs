/*
 * Converts an object to UnaryOperator with as; StoreSet is the counterpart of SymbolEventArgs,
 * which throws instead.
 */
namespace BaseLibNet2020
{
  using DevExpress.Data.Filtering;

  internal sealed class StoreSet
  {
    internal static UnaryOperator InsertCommand(object categoryAvailable) => categoryAvailable as UnaryOperator;
  }
}
