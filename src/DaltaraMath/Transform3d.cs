using System;

namespace DaltaraMath
{
    /// <summary>
    /// An affine transform of space: a linear part m and a translation t. A point is mapped as a
    /// row vector, p' = p m + t, so a * b applies a first and then b.
    /// </summary>
    public class Transform3d
    {
        private readonly double[,] m;
        private readonly double[] t;

        private Transform3d(double[,] m, double[] t)
        {
            this.m = m;
            this.t = t;
        }

        /// <summary>
        /// The plane transform acting on X and Y; Z is scaled by the transform's own scale (the
        /// square root of its determinant), so that a zoom keeps a solid's proportions.
        /// </summary>
        public Transform3d(Transform2d t2)
            : this(new double[,] { { t2.m11, t2.m12, 0 }, { t2.m21, t2.m22, 0 }, { 0, 0, Math.Sqrt(Math.Abs(t2.m11 * t2.m22 - t2.m12 * t2.m21)) } },
                   new double[] { t2.dx, t2.dy, 0 })
        { }

        /// <summary>
        /// The identity.
        /// </summary>
        public static Transform3d NewTransform3d() => new Transform3d(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, new double[3]);

        public static Transform3d ByTranslation(Point3d v) => new Transform3d(new double[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } }, new double[] { v.X, v.Y, v.Z });

        /// <summary>
        /// Right-handed rotation about the X axis: +Y turns towards +Z.
        /// </summary>
        public static Transform3d ByRotationX(Angle a)
        {
            double c = Math.Cos(a.value), s = Math.Sin(a.value);
            return new Transform3d(new double[,] { { 1, 0, 0 }, { 0, c, s }, { 0, -s, c } }, new double[3]);
        }

        /// <summary>
        /// Right-handed rotation about the Y axis: +Z turns towards +X.
        /// </summary>
        public static Transform3d ByRotationY(Angle a)
        {
            double c = Math.Cos(a.value), s = Math.Sin(a.value);
            return new Transform3d(new double[,] { { c, 0, -s }, { 0, 1, 0 }, { s, 0, c } }, new double[3]);
        }

        /// <summary>
        /// The view from viewPoint towards the origin: the rotation that brings viewPoint onto the
        /// +Z axis (towards the viewer), by the angles of Point3d.getAngles.
        /// </summary>
        public static Transform3d ByViewPoint(Point3d viewPoint)
        {
            Angle rty, rt;
            viewPoint.getAngles(out rty, out rt);
            return ByRotationY(rty) * ByRotationX(rt);
        }

        public static Transform3d operator *(Transform3d a, Transform3d b)
        {
            double[,] m = new double[3, 3];
            double[] t = new double[3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                    for (int k = 0; k < 3; k++)
                        m[i, j] += a.m[i, k] * b.m[k, j];
                t[i] = b.t[i];
                for (int k = 0; k < 3; k++)
                    t[i] += a.t[k] * b.m[k, i];
            }
            return new Transform3d(m, t);
        }

        private double det => m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
            - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
            + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);

        /// <summary>
        /// The transform that undoes this one (a singular transform gives infinite values).
        /// </summary>
        public Transform3d Inverse()
        {
            double d = det;
            double[,] r = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                {
                    // cofactor of m[j, i] over the determinant
                    int j1 = (j + 1) % 3, j2 = (j + 2) % 3, i1 = (i + 1) % 3, i2 = (i + 2) % 3;
                    r[i, j] = (m[j1, i1] * m[j2, i2] - m[j1, i2] * m[j2, i1]) / d;
                }
            double[] t2 = new double[3];
            for (int i = 0; i < 3; i++)
                for (int k = 0; k < 3; k++)
                    t2[i] -= t[k] * r[k, i];
            return new Transform3d(r, t2);
        }

        public Point3d Transform(Point3d p) => new Point3d(
            p.X * m[0, 0] + p.Y * m[1, 0] + p.Z * m[2, 0] + t[0],
            p.X * m[0, 1] + p.Y * m[1, 1] + p.Z * m[2, 1] + t[1],
            p.X * m[0, 2] + p.Y * m[1, 2] + p.Z * m[2, 2] + t[2]);

        /// <summary>
        /// How much the transform enlarges lengths: the cube root of the determinant of its linear
        /// part (exact for a rotation with a uniform scale).
        /// </summary>
        public double Scale => Math.Pow(Math.Abs(det), 1.0 / 3);
    }
}
