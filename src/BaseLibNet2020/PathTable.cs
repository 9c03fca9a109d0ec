/*
 * Converts an object to RepositoryItemTextEdit with as; subclasses pass, and anything else gives
 * null.
 */
namespace BaseLibNet2020
{
  using DevExpress.XtraEditors.Repository;

  internal sealed class PathTable
  {
    internal static RepositoryItemTextEdit InsertCommand(object categoryAvailable) => categoryAvailable as RepositoryItemTextEdit;
  }
}
