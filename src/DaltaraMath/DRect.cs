using System;

namespace DaltaraMath
{
    /// <summary>
    /// An axis-aligned rectangle given by its lower and upper corners. Empty holds no point: it
    /// contains nothing, intersects nothing and leaves the other rectangle unchanged in a Union.
    /// </summary>
    public sealed class DRect
    {
        /// <summary>
        /// The rectangle that holds no point.
        /// </summary>
        public static readonly DRect Empty = new DRect();

        public readonly double MinX;
        public readonly double MinY;
        public readonly double MaxX;
        public readonly double MaxY;

        private DRect()
        {
            MinX = MinY = double.PositiveInfinity;
            MaxX = MaxY = double.NegativeInfinity;
        }

        /// <summary>
        /// The rectangle with the corners (x1, y1) and (x2, y2), in any order.
        /// </summary>
        public DRect(double x1, double y1, double x2, double y2)
        {
            MinX = Math.Min(x1, x2);
            MinY = Math.Min(y1, y2);
            MaxX = Math.Max(x1, x2);
            MaxY = Math.Max(y1, y2);
        }

        /// <summary>
        /// The rectangle with the corners p1 and p2, in any order.
        /// </summary>
        public DRect(Point2d p1, Point2d p2) : this(p1.X, p1.Y, p2.X, p2.Y) { }

        public bool IsEmpty => !(MinX <= MaxX && MinY <= MaxY);

        internal double Width => IsEmpty ? 0 : MaxX - MinX;
        internal double Height => IsEmpty ? 0 : MaxY - MinY;

        /// <summary>
        /// True when p lies inside the rectangle or on its border.
        /// </summary>
        public bool Contains(Point2d p) => p.X >= MinX && p.X <= MaxX && p.Y >= MinY && p.Y <= MaxY;

        /// <summary>
        /// True when the two rectangles share at least one point (touching borders count).
        /// </summary>
        public bool Intersects(DRect r) => !IsEmpty && !r.IsEmpty && r.MinX <= MaxX && r.MaxX >= MinX && r.MinY <= MaxY && r.MaxY >= MinY;

        /// <summary>
        /// The smallest rectangle holding both; an empty one adds nothing.
        /// </summary>
        public static DRect Union(DRect a, DRect b)
        {
            if (a.IsEmpty) return b;
            if (b.IsEmpty) return a;
            return new DRect(Math.Min(a.MinX, b.MinX), Math.Min(a.MinY, b.MinY), Math.Max(a.MaxX, b.MaxX), Math.Max(a.MaxY, b.MaxY));
        }

        public override string ToString() => IsEmpty ? "(empty)" : "(" + MinX + "; " + MinY + ") - (" + MaxX + "; " + MaxY + ")";
    }
}
