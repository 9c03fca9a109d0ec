using Microsoft.Win32;

namespace TeltaZo
{
    /// <summary>
    /// The application's settings root: Current is set by the application, and its values are kept
    /// in the current user's registry under one key, one subkey per section.
    /// </summary>
    public class SirioGlobal
    {
        public static SirioGlobal Current { get; set; }

        private readonly string registryKey;

        /// <param name="registryKey">Path under HKEY_CURRENT_USER, e.g. "Software\\Maker\\Product".</param>
        public SirioGlobal(string registryKey)
        {
            this.registryKey = registryKey;
        }

        /// <summary>
        /// The value named key in the section's subkey, as text; null when either is missing.
        /// </summary>
        public string ReadRegistry(string section, string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(registryKey + "\\" + section))
            {
                return rk?.GetValue(key)?.ToString();
            }
        }
    }
}
