using System.Linq;
using System.Windows;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Used to find if a window is open
    /// </summary>
    public static class WindowHelpers
    {
        /// <summary>
        /// finds if any window of the generic type is open - if a name is given, only a window with that name counts
        /// </summary>
        public static bool IsWindowOpen<T>(string name = "") where T : Window
        {
            // OfType also matches subclasses of T. The name comparison is exact and
            // case-sensitive, and a null or empty name matches any window of T.
            return string.IsNullOrEmpty(name)
               ? Application.Current.Windows.OfType<T>().Any()
               : Application.Current.Windows.OfType<T>().Any(w => w.Name.Equals(name));
        }

    }
}
