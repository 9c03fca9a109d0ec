using System.Drawing;

namespace DaltaraMath
{
    /// <summary>
    /// Drawing helpers.
    /// </summary>
    public static class GeoFunc
    {
        /// <summary>
        /// A blank (transparent) bitmap of the given size with the resolution of g.
        /// </summary>
        public static Bitmap createBitmap(int width, int height, Graphics g)
        {
            return new Bitmap(width, height, g);
        }
    }
}
