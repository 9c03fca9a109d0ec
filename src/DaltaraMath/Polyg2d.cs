using System;
using System.Collections;
using System.Collections.Generic;

namespace DaltaraMath
{
    /// <summary>
    /// A closed polygon in the plane, as the list of its vertices.
    /// </summary>
    public class Polyg2d : IEnumerable<Point2d>
    {
        private readonly List<Point2d> points;

        internal Polyg2d(List<Point2d> points)
        {
            this.points = points;
        }

        /// <summary>
        /// The smallest rectangle holding every vertex (Empty for no vertex).
        /// </summary>
        public DRect bounds
        {
            get
            {
                DRect r = DRect.Empty;
                foreach (Point2d p in points)
                    r = DRect.Union(r, new DRect(p, p));
                return r;
            }
        }

        /// <summary>
        /// True when p lies inside the polygon, by the even-odd rule.
        /// </summary>
        public bool IsInside(Point2d p)
        {
            bool inside = false;
            for (int i = 0, j = points.Count - 1; i < points.Count; j = i++)
            {
                Point2d a = points[i], b = points[j];
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>
        /// The regular polygon of the given number of sides inscribed in the circle.
        /// </summary>
        public static Polyg2d Circle(Point2d center, double radius, int sides)
        {
            List<Point2d> pts = new List<Point2d>(sides);
            for (int i = 0; i < sides; i++)
            {
                double a = 2 * Math.PI * i / sides;
                pts.Add(new Point2d(center.X + radius * Math.Cos(a), center.Y + radius * Math.Sin(a)));
            }
            return new Polyg2d(pts);
        }

        /// <summary>
        /// The same polygon in space, at height z.
        /// </summary>
        public Polyg3d To3d(double z)
        {
            Polyg3d pol = new Polyg3d();
            foreach (Point2d p in points)
                pol.Add(new Point3d(p.X, p.Y, z));
            return pol;
        }

        public IEnumerator<Point2d> GetEnumerator() => points.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
