using System;
using System.Drawing;

namespace TeltaZo
{
    /// <summary>
    /// Pen-and-cursor drawing on a Graphics surface of the given size (screen coordinates, Y
    /// down): Pen sets the colour, MoveTo places the cursor, LineTo draws from it and moves it.
    /// Dispose releases the pen; the Graphics stays with its owner.
    /// </summary>
    public class PlotGraphics : IDisposable
    {
        private readonly Graphics graphics;
        private Point cursor;

        public PlotGraphics(Graphics graphics, int width, int height)
        {
            this.graphics = graphics;
            this.Pen = new Pen(Color.Black);
        }

        public Pen Pen { get; }

        /// <summary>
        /// The rectangle at x, y of the given size, filled with the pen colour or as an outline.
        /// </summary>
        public void Rectangle(int x, int y, int width, int height, bool filled)
        {
            if (filled)
            {
                using (SolidBrush brush = new SolidBrush(this.Pen.Color))
                    this.graphics.FillRectangle(brush, x, y, width, height);
            }
            else
                this.graphics.DrawRectangle(this.Pen, x, y, width, height);
        }

        public void MoveTo(int x, int y)
        {
            this.cursor = new Point(x, y);
        }

        public void LineTo(int x, int y)
        {
            Point to = new Point(x, y);
            this.graphics.DrawLine(this.Pen, this.cursor, to);
            this.cursor = to;
        }

        public void Dispose()
        {
            this.Pen.Dispose();
        }
    }
}
