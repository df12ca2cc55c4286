using System.Reflection;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Resources
{
    /// <summary>
    /// Version and contact texts shown in the About and registration windows.
    /// </summary>
    public static class Resources
    {
        public static string FullContactInfoString
        {
            get { return StringConstants.Valrelio_Full + "\r\n" + Properties.Settings.Default.Website; }
        }

        /// <summary>
        /// The assembly version in full, e.g. "1.11.0.0".
        /// </summary>
        public static string GetFullVersionString()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// Major and minor version, e.g. "1.11".
        /// </summary>
        public static string GetShortVersionString()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
        }
    }
}
