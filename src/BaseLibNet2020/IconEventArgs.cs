/*
 * Casts an object to RepositoryItem, so any subclass passes, other types throw and null passes.
 */
namespace BaseLibNet2020
{
  using DevExpress.XtraEditors.Repository;

  internal sealed class IconEventArgs
  {
    internal static RepositoryItem InsertCommand(object categoryAvailable)
    {
      return (RepositoryItem)categoryAvailable;
    }
  }
}
