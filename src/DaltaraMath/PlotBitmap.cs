using System.Drawing;
using System.Linq;

namespace DaltaraMath
{
    /// <summary>
    /// A plot that draws with GDI+ on a bitmap; screen Y runs up from the bitmap's bottom row.
    /// </summary>
    public class PlotBitmap : Plot
    {
        private readonly Graphics g;
        private readonly int height;
        private readonly bool ownsGraphics;

        public PlotBitmap(Bitmap bitmap, Color foreColor) : this(Graphics.FromImage(bitmap), bitmap.Height, true)
        {
            this.foreColor = foreColor;
        }

        private protected PlotBitmap(Graphics g, int height, bool ownsGraphics)
        {
            this.g = g;
            this.height = height;
            this.ownsGraphics = ownsGraphics;
        }

        private protected override void Render(PointF[] points, bool filled, Color color, float width, double depth)
        {
            // Flip Y so plot Y runs up from the bottom: with a 150-high bitmap, Y 20 lands on row
            // 130.
            PointF[] pts = points.Select(p => new PointF(p.X, height - p.Y)).ToArray();
            g.SmoothingMode = smoothingMode;
            if (filled)
            {
                using (SolidBrush brush = new SolidBrush(color))
                    g.FillPolygon(brush, pts);
            }
            else
            {
                using (Pen pen = new Pen(color, width))
                    g.DrawPolygon(pen, pts);
            }
        }

        public override void Flush()
        {
            g.Flush();
        }

        public override void Dispose()
        {
            // Only a Graphics made here from the bitmap is disposed; one handed in by a derived
            // class stays with its owner.
            if (ownsGraphics) g.Dispose();
        }
    }
}
