/*
 * Casts an object to RibbonPage, throwing InvalidCastException on a mismatch; null passes as null.
 */
namespace BaseLibNet2020
{
  using DevExpress.XtraBars.Ribbon;

  internal sealed class EmulatorEditor
  {
    internal static RibbonPage InsertCommand(object categoryAvailable) => (RibbonPage)categoryAvailable;
  }
}
