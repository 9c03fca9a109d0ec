using System;

namespace DaltaraMath
{
    /// <summary>
    /// A point (or vector) in space. A point with an infinite or undefined coordinate stands for
    /// "no point", as the extents of a plot that has drawn nothing.
    /// </summary>
    public class Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3d(Point3d p) : this(p.X, p.Y, p.Z) { }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        /// <summary>
        /// True when any coordinate is infinite or NaN.
        /// </summary>
        public bool isInfinite => !(IsFinite(X) && IsFinite(Y) && IsFinite(Z));

        /// <summary>
        /// Angles of this point seen as a direction from the origin: turning by rty about Y and
        /// then by rt about X (Transform3d.ByRotationY, ByRotationX) brings it onto the +Z axis.
        /// </summary>
        public void getAngles(out Angle rty, out Angle rt)
        {
            rty = new Angle(Math.Atan2(-X, Z), Angle.Rad);
            rt = new Angle(Math.Atan2(Y, Math.Sqrt(X * X + Z * Z)), Angle.Rad);
        }

        public static Point3d operator +(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Point3d operator *(Point3d a, double k) => new Point3d(a.X * k, a.Y * k, a.Z * k);
        public static Point3d operator -(Point3d a) => new Point3d(-a.X, -a.Y, -a.Z);

        public override string ToString() => "(" + X + "; " + Y + "; " + Z + ")";

        private static bool IsFinite(double v) => !double.IsNaN(v) && !double.IsInfinity(v);
    }
}
