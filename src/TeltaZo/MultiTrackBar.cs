/*
 * A WinForms control holds a Min/Max range plus Steps and Increment values, and paints itself as a
 * skin-colored background crossed by two diagonal lines. Min and Max setters keep the range
 * ordered and trigger a repaint. Steps and Increment are only stored. A static helper paints a
 * caption-styled group background over any control.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaZo {
    public class MultiTrackBar : Control {
        double _Min ;
        double _Max ;
        double _Steps;

        double _Increment;
        public MultiTrackBar() {
            // Min keeps its field default of 0, so the control starts with the range 0..100.
            this._Max = 100;
            this._Steps = 1;
            this._Increment = 1;

            // The drawing spans the full width and height, so a resize must repaint everything.
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.Font = AppearanceObject.DefaultFont;
        }

        [Browsable(true)]
        public double Min {
            get => this._Min;
            set {
                this._Min = MathUti.Range<double>(value, 0, this.Max);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public double Max {
            get => this._Max;
            set {
                // Max never drops below Min: with Min at 20, setting Max to 10 stores 20.
                this._Max = Math.Max(this.Min, value);
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public double Steps {
            get => this._Steps;
            set {
                this._Steps = value;
            }
        }

        [Browsable(true)]
        public double Increment {
            get => this._Increment;
            set {
                this._Increment = value;
            }
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);

            // The default look and feel's track-bar skin element supplies the fill and first line
            // colors.
            SkinElement element = EditorsSkins.GetSkin(UserLookAndFeel.Default)[EditorsSkins.SkinTrackBarTrack];

            PlotGraphics g = new PlotGraphics(e.Graphics, this.Width, this.Height);
            try {
                g.Pen.Color = element.Color.BackColor;
                g.Rectangle(0, 0, this.Width, this.Height, true);

                g.Pen.Color = element.Color.ForeColor;
                g.MoveTo(0, 0);
                g.LineTo(this.Width, this.Height);

                g.Pen.Color = SystemColors.ControlDark;
                g.MoveTo(0, this.Height);
                g.LineTo(this.Width, 0);
            }
            finally {
                // Disposing in finally releases the PlotGraphics even if a drawing call throws.
                g?.Dispose();
            }
        }

        public static void FillGroup(Control c, Font font, string text,
            StringAlignment alignment, Padding padding, PaintEventArgs e) {
            SkinElement element = NavPaneSkins.GetSkin(UserLookAndFeel.Default)[NavPaneSkins.SkinCaption];

            // A null font falls back to the control's own font.
            font = font ?? c.Font;

            // The rectangle is offset 3 right and 5 down but keeps the control's full size.
            DevExpressUti.FillGroup(element, font, text,
                new Rectangle(3, 5, c.Size.Width, c.Size.Height), alignment,
                padding, e);
        }
    }
}
