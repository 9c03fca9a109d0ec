namespace TeltaZo
{
    public static partial class Defs
    {
        public partial struct NullValue
        {
            /// <summary>
            /// Read as a rectangle, Defs.Null is the empty one, which a Union leaves unchanged.
            /// </summary>
            public static implicit operator DaltaraMath.DRect(NullValue n) => DaltaraMath.DRect.Empty;
        }
    }
}
