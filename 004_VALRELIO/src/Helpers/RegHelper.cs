using Microsoft.Win32;

namespace VALRELIO
{
    /// <summary>
    /// Reads registry values.
    /// </summary>
    public static class RegHelper
    {
        /// <summary>
        /// The value of name under root\path as text, or null when the key or value is missing.
        /// </summary>
        public static string GetRegKeyValue(RegistryKey root, string path, string name)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }
    }
}
