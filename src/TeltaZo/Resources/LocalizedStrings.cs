using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LocalizedStrings
{
    /// <summary>
    /// One caption in several languages, keyed by language name; its text is the entry of the
    /// current UI language, read each time, or the first entry when that language is missing.
    /// </summary>
    public class StringItem
    {
        private readonly Dictionary<string, string> translations;

        public StringItem(Dictionary<string, string> translations)
        {
            this.translations = translations;
        }

        public override string ToString()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;
            string text;
            if (translations.TryGetValue(culture.Name, out text) || translations.TryGetValue(culture.TwoLetterISOLanguageName, out text))
                return text;
            return translations.Values.FirstOrDefault();
        }
    }
}
