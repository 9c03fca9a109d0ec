namespace DaltaraMath
{
    /// <summary>
    /// An angle. It is built from a value and the size of its unit in radians
    /// (new Angle(90, Angle.Deg)).
    /// </summary>
    public class Angle
    {
        /// <summary>
        /// One degree, in radians.
        /// </summary>
        public const double Deg = System.Math.PI / 180;
        /// <summary>
        /// One radian.
        /// </summary>
        internal const double Rad = 1;

        /// <summary>
        /// The angle in radians.
        /// </summary>
        internal double value;

        public Angle(double value, double unit)
        {
            this.value = value * unit;
        }

        public static Angle operator -(Angle a, Angle b) => new Angle(a.value - b.value, Rad);
        public static Angle operator *(Angle a, double k) => new Angle(a.value * k, Rad);

        public override string ToString() => (value / Deg) + "°";
    }
}
