using System.IO;
using System.Net;

namespace TeltaZo
{
    /// <summary>
    /// Reads data from web addresses.
    /// </summary>
    public static class WebRequestData
    {
        /// <summary>
        /// The body of a GET request to url; disposing the stream closes the response. An HTTP
        /// error status or a network failure throws WebException.
        /// </summary>
        public static Stream GetStream(string url)
        {
            return WebRequest.Create(url).GetResponse().GetResponseStream();
        }
    }
}
