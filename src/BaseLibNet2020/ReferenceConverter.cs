/*
 * Casts an object to RibbonPageGroup: other types throw InvalidCastException and null passes.
 */
namespace BaseLibNet2020
{
  using DevExpress.XtraBars.Ribbon;

  internal sealed class ReferenceConverter
  {
    internal static RibbonPageGroup InsertCommand(object categoryAvailable) => (RibbonPageGroup)categoryAvailable;
  }
}
