using System;

namespace DaltaraMath
{
    /// <summary>
    /// An affine transform of the plane. A point is mapped as a row vector:
    /// x' = x m11 + y m21 + dx, y' = x m12 + y m22 + dy, so a * b applies a first and then b.
    /// A new Transform2d is the identity.
    /// </summary>
    public class Transform2d
    {
        internal readonly double m11, m12, m21, m22, dx, dy;

        public Transform2d() : this(1, 0, 0, 1, 0, 0) { }

        private Transform2d(double m11, double m12, double m21, double m22, double dx, double dy)
        {
            this.m11 = m11;
            this.m12 = m12;
            this.m21 = m21;
            this.m22 = m22;
            this.dx = dx;
            this.dy = dy;
        }

        public static Transform2d ByTranslation(double dx, double dy) => new Transform2d(1, 0, 0, 1, dx, dy);

        public static Transform2d ByScale(double scale) => new Transform2d(scale, 0, 0, scale, 0, 0);

        public static Transform2d operator *(Transform2d a, Transform2d b) => new Transform2d(
            a.m11 * b.m11 + a.m12 * b.m21, a.m11 * b.m12 + a.m12 * b.m22,
            a.m21 * b.m11 + a.m22 * b.m21, a.m21 * b.m12 + a.m22 * b.m22,
            a.dx * b.m11 + a.dy * b.m21 + b.dx, a.dx * b.m12 + a.dy * b.m22 + b.dy);

        /// <summary>
        /// Maps source into target less a margin on every side: scaled (keeping the ratio of the
        /// sides when keepRatio is set), centred, then moved by (offsetX, offsetY). A side of
        /// source with no length keeps the scale of the other (1 when both have none).
        /// </summary>
        public static Transform2d Fit(DRect source, DRect target, int margin, bool keepRatio, int offsetX, int offsetY)
        {
            double sx = source.Width > 0 ? (target.Width - 2 * margin) / source.Width : double.NaN;
            double sy = source.Height > 0 ? (target.Height - 2 * margin) / source.Height : double.NaN;
            if (double.IsNaN(sx)) sx = double.IsNaN(sy) ? 1 : sy;
            if (double.IsNaN(sy)) sy = sx;
            if (keepRatio) sx = sy = Math.Min(sx, sy);
            return ByTranslation(-(source.MinX + source.MaxX) / 2, -(source.MinY + source.MaxY) / 2)
                * new Transform2d(sx, 0, 0, sy, 0, 0)
                * ByTranslation((target.MinX + target.MaxX) / 2 + offsetX, (target.MinY + target.MaxY) / 2 + offsetY);
        }
    }
}
