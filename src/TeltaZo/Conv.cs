using System.Collections.Generic;
using System.Linq;

namespace TeltaZo
{
    public static class Conv
    {
        /// <summary>
        /// The texts of the items, then last, joined by separator: ["a", "b"] with "." and "c"
        /// give "a.b.c". A null last adds nothing.
        /// </summary>
        public static string Split<T>(IEnumerable<T> items, string separator, string last)
        {
            IEnumerable<string> parts = items.Select(i => i?.ToString());
            if (last != null) parts = parts.Concat(new[] { last });
            return string.Join(separator, parts);
        }
    }
}
