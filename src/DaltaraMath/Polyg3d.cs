using System.Collections.Generic;
using System.Linq;

namespace DaltaraMath
{
    /// <summary>
    /// A closed polygon in space, as the list of its vertices; filled tells a plot to fill it
    /// rather than draw its outline.
    /// </summary>
    public class Polyg3d
    {
        internal readonly List<Point3d> points = new List<Point3d>();

        public bool filled;

        public void Add(Point3d p)
        {
            points.Add(p);
        }

        /// <summary>
        /// True for at least three vertices, all finite.
        /// </summary>
        public bool isValid => points.Count >= 3 && points.All(p => !p.isInfinite);

        /// <summary>
        /// The plane of the polygon, from its Newell normal and the mean of its vertices.
        /// </summary>
        public Plane plane
        {
            get
            {
                double nx = 0, ny = 0, nz = 0, cx = 0, cy = 0, cz = 0;
                for (int i = 0; i < points.Count; i++)
                {
                    Point3d a = points[i], b = points[(i + 1) % points.Count];
                    nx += (a.Y - b.Y) * (a.Z + b.Z);
                    ny += (a.Z - b.Z) * (a.X + b.X);
                    nz += (a.X - b.X) * (a.Y + b.Y);
                    cx += a.X;
                    cy += a.Y;
                    cz += a.Z;
                }
                int n = System.Math.Max(points.Count, 1);
                return new Plane(nx, ny, nz, new Point3d(cx / n, cy / n, points.Count == 0 ? double.NaN : cz / n));
            }
        }

        /// <summary>
        /// The polygon seen from +Z: its vertices without their Z.
        /// </summary>
        public Polyg2d ToPolyg2d() => new Polyg2d(points.Select(p => new Point2d(p.X, p.Y)).ToList());
    }
}
