namespace DaltaraMath
{
    /// <summary>
    /// A point (or offset) in the plane.
    /// </summary>
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }

        public static Point2d operator +(Point2d a, Point2d b) => new Point2d(a.X + b.X, a.Y + b.Y);

        public override string ToString() => "(" + X + "; " + Y + ")";
    }
}
