using System;

namespace TeltaZo
{
    public static class MathUti
    {
        public static int Max(int a, int b, int c)
        {
            return Math.Max(a, Math.Max(b, c));
        }

        /// <summary>
        /// value held within [min, max]: min when below it, max when above it.
        /// </summary>
        public static T Range<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0) return min;
            if (value.CompareTo(max) > 0) return max;
            return value;
        }
    }
}
