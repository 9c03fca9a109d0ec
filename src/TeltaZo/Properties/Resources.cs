using System.Drawing;
using System.IO;

namespace TeltaZo.Properties
{
    /// <summary>
    /// Images shipped in the assembly (Resources/*.png, embedded as "TeltaZo.Resources.&lt;name&gt;.png");
    /// each read returns a new bitmap, as a generated resource class does.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap plus => Load("plus");

        internal static Bitmap minus => Load("minus");

        private static Bitmap Load(string name)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("TeltaZo.Resources." + name + ".png"))
            using (Bitmap bitmap = new Bitmap(stream))
                return new Bitmap(bitmap);
        }
    }
}
