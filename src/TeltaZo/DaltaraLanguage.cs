namespace TeltaZo
{
    /// <summary>
    /// The pieces of a numeric edit mask: the integer part, the decimal point before the decimal
    /// zeros, and the space before a unit, so 2 decimals in mm give "0.00 mm".
    /// </summary>
    public static class DaltaraLanguage
    {
        public const string llZeroValue = "0";
        public const string kd = ".";
        public const string ke = " ";
    }
}
