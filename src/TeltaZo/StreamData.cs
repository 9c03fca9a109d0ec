using System.Drawing;
using System.IO;

namespace TeltaZo
{
    /// <summary>
    /// Reads typed data from streams.
    /// </summary>
    public static class StreamData
    {
        /// <summary>
        /// An image read from the rest of the stream. The bytes are copied first, so the image
        /// stays usable after the caller closes the stream.
        /// </summary>
        public static Image ReadImage(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            return Image.FromStream(ms);
        }
    }
}
