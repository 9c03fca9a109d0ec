namespace TeltaZo
{
    public static class Func
    {
        /// <summary>
        /// True for a null or empty string.
        /// </summary>
        public static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }
    }
}
