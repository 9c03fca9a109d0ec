using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TeltaZo
{
	/// <summary>
	/// The state of the group painter of AutoFieldsControl's group layout: the group and the thin
	/// panel above its fields, on which the group's caption is drawn followed by a line.
	/// </summary>
	internal sealed class RegistryContext
	{
		internal AutoFieldsControl.WindowStack group;
		internal PanelControl linePanel;

		/// <summary>
		/// Paints the group's caption at the left of the panel, vertically centred, and a line from
		/// the end of the caption to the right edge at half height.
		/// </summary>
		internal void PaintCaptionLine(object sender, PaintEventArgs e)
		{
			string caption = this.group.caption ?? string.Empty;
			Size size = TextRenderer.MeasureText(e.Graphics, caption, this.linePanel.Font);
			TextRenderer.DrawText(e.Graphics, caption, this.linePanel.Font, new Point(0, (this.linePanel.Height - size.Height) / 2), this.linePanel.ForeColor);
			int y = this.linePanel.Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, size.Width, y, this.linePanel.Width, y);
		}
	}
}
