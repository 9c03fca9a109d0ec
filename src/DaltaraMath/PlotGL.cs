// Stand-in for the OpenGL renderer behind PlotGL, which is not part of this source. It draws the
// same primitives with GDI+ (PlotBitmap's drawing) on the Graphics it is given, or on a bitmap of
// its own: filled faces flat, by the painter's rule (queued, then drawn farthest first on Flush or
// Dispose) in place of a depth buffer. zMin and zMax, the depth range of a GL view, clip nothing.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DaltaraMath
{
    /// <summary>
    /// Plot on a 3D view of the given size (stand-in renderer, see the top of this file).
    /// </summary>
    public class PlotGL : PlotBitmap
    {
        private readonly Bitmap own;
        private readonly List<Primitive> queued = new List<Primitive>();

        private class Primitive
        {
            internal PointF[] points;
            internal bool filled;
            internal Color color;
            internal float width;
            internal double depth;
        }

        public PlotGL(int width, int height, double zMin, double zMax) : this(new Bitmap(width, height), height)
        {
        }

        private PlotGL(Bitmap own, int height) : base(Graphics.FromImage(own), height, true)
        {
            this.own = own;
        }

        public PlotGL(Graphics g, int width, int height, double zMin, double zMax) : base(g, height, false)
        {
        }

        private protected override void Render(PointF[] points, bool filled, Color color, float width, double depth)
        {
            queued.Add(new Primitive { points = points, filled = filled, color = color, width = width, depth = depth });
        }

        public override void Flush()
        {
            foreach (Primitive p in queued.OrderBy(x => x.depth))
                base.Render(p.points, p.filled, p.color, p.width, p.depth);
            queued.Clear();
            base.Flush();
        }

        public override void Dispose()
        {
            Flush();
            base.Dispose();
            if (own != null) own.Dispose();
        }
    }
}
