using System;

namespace DaltaraMath
{
    /// <summary>
    /// A plane in space, as a normal vector and a point on it. It is invalid when the normal is
    /// null, as for the "plane" of points that lie on one line.
    /// </summary>
    public class Plane
    {
        private readonly double nx, ny, nz;
        private readonly Point3d origin;

        internal Plane(double nx, double ny, double nz, Point3d origin)
        {
            this.nx = nx;
            this.ny = ny;
            this.nz = nz;
            this.origin = origin;
        }

        /// <summary>
        /// The normal divided by its length (null when the plane is invalid).
        /// </summary>
        internal Point3d unitNormal => isValid ? new Point3d(nx, ny, nz) * (1 / length) : null;

        private double length => Math.Sqrt(nx * nx + ny * ny + nz * nz);

        public bool isValid => length > 1e-12 && !origin.isInfinite;

        /// <summary>
        /// The point of the plane above (or below) p: it has p's X and Y. A plane seen edge-on
        /// from +Z has no such point, and the result is infinite.
        /// </summary>
        public Point3d PointAt(Point2d p)
        {
            if (!isValid || Math.Abs(nz) <= 1e-9 * length)
                return new Point3d(p.X, p.Y, double.PositiveInfinity);
            double z = origin.Z - (nx * (p.X - origin.X) + ny * (p.Y - origin.Y)) / nz;
            return new Point3d(p.X, p.Y, z);
        }
    }
}
