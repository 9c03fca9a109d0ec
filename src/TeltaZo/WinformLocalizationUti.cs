using System.Collections.Generic;

namespace TeltaZo
{
    public static class WinformLocalizationUti
    {
        /// <summary>
        /// The property keys Delocalize has met, shared by all its calls in the process.
        /// </summary>
        public static readonly HashSet<string> LocalizerPrefixesField = new HashSet<string>();
        /// <summary>
        /// The prefix Delocalize starts from; a top-level control replaces it with its own.
        /// </summary>
        public const string DefaultLoccalizerPrefix = "";
    }
}
