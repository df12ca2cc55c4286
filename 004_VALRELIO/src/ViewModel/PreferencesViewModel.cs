using GalaSoft.MvvmLight;
using VALRELIO.Model;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Preferences; it gives the import settings the default folder of each test's backups.
    /// </summary>
    public class PreferencesViewModel : ViewModelBase
    {
        /// <summary>
        /// The folder the test's own program backs up to, as its registry entry names it.
        /// </summary>
        public static string GetDefaultImportFolder(ImportTest importTest)
        {
            return importTest.GetDefaultImportFolder();
        }
    }
}
