using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DaltaraMath
{
    /// <summary>
    /// Base of the drawing surfaces. Drawing calls take source coordinates; transf maps them to
    /// screen coordinates (pixels from the lower left corner, Y up, Z towards the viewer), and the
    /// protected DoPolyg, DoCircle and DoPolyFace receive the primitives already mapped. min and
    /// max hold the screen-space extents of everything drawn so far (infinite while nothing is).
    /// </summary>
    public abstract class Plot : IDisposable
    {
        /// <summary>
        /// How a shape is to be drawn: plain, selected, highlighted (or both).
        /// </summary>
        [Flags]
        public enum ShapeState
        {
            Normal = 0,
            Selected = 1,
            Highlighted = 2,
        }

        /// <summary>
        /// Something a drawing panel draws and lets the user pick; nameId identifies it from one
        /// draw to the next.
        /// </summary>
        public interface IShape
        {
            string nameId { get; }
            bool visible { get; }
            bool selectable { get; }
            bool highlighted { get; }
            IEnumerable<IShape> children { get; }
            void Draw(Plot plot, ShapeState state, bool interacting);
        }

        /// <summary>
        /// A face of a mesh: indices of its three or four vertices (a negative fourth index marks a
        /// triangle).
        /// </summary>
        public class Face
        {
            public int[] vertex = { -1, -1, -1, -1 };
        }

        /// <summary>
        /// A vertex with its own colour.
        /// </summary>
        public class ColoredVertex3d
        {
            public Point3d p;
            public Color color;
        }

        private Transform3d transf_ = Transform3d.NewTransform3d();

        protected Plot()
        {
            min = new Point3d(double.PositiveInfinity, double.PositiveInfinity, double.PositiveInfinity);
            max = -min;
            style.SetPen(Color.Black, 1);
        }

        /// <summary>
        /// Source to screen transform.
        /// </summary>
        public virtual Transform3d transf
        {
            get { return transf_; }
            set { transf_ = value; }
        }

        public Point3d min { get; private set; }
        public Point3d max { get; private set; }

        public PlotStyle style { get; } = new PlotStyle();
        public Font font { get; set; }
        public SmoothingMode smoothingMode { get; set; } = SmoothingMode.Default;

        /// <summary>
        /// The pen colour of the style.
        /// </summary>
        public Color foreColor
        {
            get { return style.penColor; }
            set { style.SetPen(value, style.penWidth); }
        }

        /// <summary>
        /// Filled faces are shaded by how squarely they face the viewer.
        /// </summary>
        public bool lighting { get; set; }

        /// <summary>
        /// Source to screen scale.
        /// </summary>
        public virtual double fullScale => transf.Scale;

        public virtual void DoTransform(ref Point3d p)
        {
            p = transf.Transform(p);
        }

        public virtual void ReverseTransform(ref Point3d p)
        {
            p = transf.Inverse().Transform(p);
        }

        /// <summary>
        /// The source point drawn at the screen point p (taken at Z = 0).
        /// </summary>
        public virtual Point3d ScreenToWorld(Point2d p)
        {
            return transf.Inverse().Transform(new Point3d(p.X, p.Y, 0));
        }

        /// <summary>
        /// A screen length in source units.
        /// </summary>
        public virtual double ScreenToWorld(double length)
        {
            return length / fullScale;
        }

        /// <summary>
        /// The rectangle with the corners p1 and p2 (at Z = 0), filled or as an outline, in the
        /// style's pen.
        /// </summary>
        public void Rectangle(Point2d p1, Point2d p2, bool filled)
        {
            Polyg3d pol = new Polyg3d();
            pol.filled = filled;
            foreach (Point2d c in new[] { p1, new Point2d(p2.X, p1.Y), p2, new Point2d(p1.X, p2.Y) })
                pol.Add(Mapped(new Point3d(c.X, c.Y, 0)));
            DoPolyg(pol);
        }

        /// <summary>
        /// A mesh of filled faces. With verticesColor (one per point) each face takes the mean
        /// colour of its vertices; without, it goes to DoPolyFace in the style's pen.
        /// </summary>
        public virtual void PolyFace(List<Point3d> points, List<Face> faces, IEnumerable<Color> verticesColor, bool smooth = false)
        {
            List<Point3d> ps = points.Select(Mapped).ToList();
            if (verticesColor == null)
            {
                DoPolyFace(ps, faces, smooth);
                return;
            }
            List<Color> colors = verticesColor.ToList();
            foreach (Face fc in faces)
                Paint(FaceOf(ps, fc), Mean(Corners(fc).Select(i => colors[i])));
        }

        /// <summary>
        /// A filled polygon through the vertices, in the mean of their colours.
        /// </summary>
        public virtual void Draw(IEnumerable<ColoredVertex3d> coloredVertex3d)
        {
            List<ColoredVertex3d> cvs = coloredVertex3d.ToList();
            Polyg3d pol = new Polyg3d();
            pol.filled = true;
            foreach (ColoredVertex3d cv in cvs)
                pol.Add(Mapped(cv.p));
            Paint(pol, Mean(cvs.Select(cv => cv.color)));
        }

        /// <summary>
        /// Sends out what is still pending.
        /// </summary>
        public virtual void Flush() { }

        public virtual void Dispose() { }

        /// <summary>
        /// A polygon in screen coordinates, in the style's pen.
        /// </summary>
        protected virtual void DoPolyg(Polyg3d pol)
        {
            Paint(pol, style.penColor);
        }

        /// <summary>
        /// A circle of the source centre pSource, drawn at the screen point pTarget with the screen
        /// radius radius, in the style's pen.
        /// </summary>
        protected virtual void DoCircle(Point2d pSource, Point3d pTarget, double radius, bool filled)
        {
            Polyg3d pol = Polyg2d.Circle(new Point2d(pTarget.X, pTarget.Y), radius, 36).To3d(pTarget.Z);
            pol.filled = filled;
            Paint(pol, style.penColor);
        }

        /// <summary>
        /// A mesh in screen coordinates, each face filled in the style's pen. smooth asks for
        /// shading blended across faces; these surfaces fill every face flat.
        /// </summary>
        protected virtual void DoPolyFace(List<Point3d> points, List<Face> faces, bool smooth = false)
        {
            foreach (Face fc in faces)
                Paint(FaceOf(points, fc), style.penColor);
        }

        /// <summary>
        /// Puts a polygon given in screen coordinates on the surface: depth is the mean Z of its
        /// vertices. This base draws nothing.
        /// </summary>
        private protected virtual void Render(PointF[] points, bool filled, Color color, float width, double depth) { }

        private Point3d Mapped(Point3d p)
        {
            DoTransform(ref p);
            return p;
        }

        private void Paint(Polyg3d pol, Color color)
        {
            foreach (Point3d p in pol.points)
            {
                min = new Point3d(Math.Min(min.X, p.X), Math.Min(min.Y, p.Y), Math.Min(min.Z, p.Z));
                max = new Point3d(Math.Max(max.X, p.X), Math.Max(max.Y, p.Y), Math.Max(max.Z, p.Z));
            }
            if (pol.points.Count == 0) return;
            if (pol.filled && lighting)
            {
                Point3d n = pol.plane.unitNormal;
                double light = n == null ? 1 : 0.5 + 0.5 * Math.Abs(n.Z);
                color = Color.FromArgb(color.A, (int)(color.R * light), (int)(color.G * light), (int)(color.B * light));
            }
            Render(pol.points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray(), pol.filled, color, style.penWidth, pol.points.Average(p => p.Z));
        }

        private static IEnumerable<int> Corners(Face fc) => fc.vertex[3] >= 0 ? fc.vertex.Take(4) : fc.vertex.Take(3);

        private static Polyg3d FaceOf(List<Point3d> points, Face fc)
        {
            Polyg3d pol = new Polyg3d();
            pol.filled = true;
            foreach (int i in Corners(fc))
                pol.Add(points[i]);
            return pol;
        }

        private static Color Mean(IEnumerable<Color> colors)
        {
            List<Color> cs = colors.ToList();
            if (cs.Count == 0) return Color.Empty;
            return Color.FromArgb((int)cs.Average(c => c.A), (int)cs.Average(c => c.R), (int)cs.Average(c => c.G), (int)cs.Average(c => c.B));
        }
    }

    /// <summary>
    /// The pen a plot draws with.
    /// </summary>
    public class PlotStyle
    {
        internal Color penColor { get; private set; }
        internal float penWidth { get; private set; }

        public void SetPen(Color color, double width)
        {
            penColor = color;
            penWidth = (float)width;
        }
    }
}
