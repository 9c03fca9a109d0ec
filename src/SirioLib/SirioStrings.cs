using System;

namespace SirioLib
{
    /// <summary>
    /// The library's string table, read from an embedded resource that is not part of this source.
    /// </summary>
    internal static class SirioStrings
    {
        /// <summary>
        /// The string at an offset of the hidden table; always throws, as the table is not here.
        /// </summary>
        internal static string SolutionCollection(int offset)
        {
            throw new NotSupportedException("The hidden string tables are not part of this source.");
        }
    }
}
