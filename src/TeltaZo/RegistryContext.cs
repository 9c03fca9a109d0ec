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
		internal AutoFieldsControl.WindowStack categoryAvailable;
		internal PanelControl oo;

		/// <summary>
		/// Paints the group's caption at the left of the panel, vertically centred, and a line from
		/// the end of the caption to the right edge at half height.
		/// </summary>
		internal void InsertCommand(object sender, PaintEventArgs e)
		{
			string caption = this.categoryAvailable.caption ?? string.Empty;
			Size size = TextRenderer.MeasureText(e.Graphics, caption, this.oo.Font);
			TextRenderer.DrawText(e.Graphics, caption, this.oo.Font, new Point(0, (this.oo.Height - size.Height) / 2), this.oo.ForeColor);
			int y = this.oo.Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, size.Width, y, this.oo.Width, y);
		}
	}
}
