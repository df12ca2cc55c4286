using Microsoft.Win32;
using System.IO;
using System.Windows.Forms;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Generic utilities that don't really belong anywhere else.
    /// </summary>
    public class Utilities
    {
        /// <summary>
        /// If the file exists, then it copies the file to a numbered backup
        /// </summary>
        public static void RenameFileToAppended(string existingBackup)
        {
            string existingFileName = existingBackup;

            // Does nothing when the file is missing.
            if (File.Exists(existingBackup))
            {
                string newFileName = existingBackup;
                int ii = 0;

                // Picks the first free number: with data.bak and data-(1).bak present, the copy
                // goes to data-(2).bak.
                while (File.Exists(newFileName))
                {
                    ii++;
                    newFileName = existingBackup.Insert(existingBackup.IndexOf(Path.GetExtension(existingBackup)), "-(" + ii + ")");
                }

                // The file is copied, not renamed; the original stays in place.
                File.Copy(existingFileName, newFileName);
            }
        }

        /// <summary>
        /// Launches a folder browser to allow the user to select a folder
        /// </summary>
        /// <returns>folder path</returns>
        public static string BrowseForFolder()
        {
            var folderBrowser = new FolderBrowserDialog();
            folderBrowser.ShowDialog();

            // Cancelling without a selection leaves SelectedPath empty, which is returned as null.
            return string.IsNullOrEmpty(folderBrowser.SelectedPath) ? null : folderBrowser.SelectedPath;
        }

        /// <summary>
        /// Launches a file browser to allow the user to select a file
        /// Browse upload is the common use for this
        /// </summary>
        /// <returns>folder path</returns>
        public static string BrowseForFile()
        {
            var fileBrowser = new Microsoft.Win32.OpenFileDialog {InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop)};

            bool? userClickedOk = fileBrowser.ShowDialog();

            // ShowDialog returns a nullable bool. Only true counts, so cancel or close gives null.
            return (userClickedOk.HasValue && userClickedOk.Value) ? fileBrowser.FileName : null;
        }
    }
}
