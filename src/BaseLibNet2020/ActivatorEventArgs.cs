/*
 * Wraps DevExpressUti.FillGroup in a static method that passes all seven arguments through
 * unchanged and in the same order, adding no checks of its own.
 */
namespace BaseLibNet2020
{
  internal sealed class ActivatorEventArgs
  {
    internal static readonly ActivatorEventArgs categoryAvailable;
    /// <summary>Paints a skin element with text through DevExpressUti.FillGroup.</summary>
    internal static void InsertCommand(DevExpress.Skins.SkinElement categoryAvailable, System.Drawing.Font font, string text, System.Drawing.Rectangle rectangle, System.Drawing.StringAlignment alignment, System.Windows.Forms.Padding padding, System.Windows.Forms.PaintEventArgs e) => TeltaZo.DevExpressUti.FillGroup(categoryAvailable, font, text, rectangle, alignment, padding, e);
  }
}
