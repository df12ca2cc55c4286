using System.IO;

namespace VALRELIO.Contracts.Helpers
{
    public static class FileOperations
    {
        /// <summary>
        /// Clears the read-only attribute of the file, so that it can be deleted or overwritten.
        /// </summary>
        public static void RemoveReadOnly(string filePath)
        {
            var attributes = File.GetAttributes(filePath);
            if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                File.SetAttributes(filePath, attributes & ~FileAttributes.ReadOnly);
            }
        }

        /// <summary>
        /// Fills the lowest number that gives a free file name into the format and appends it to
        /// the name before its extension: with "({0})", C:\a\b.txt becomes C:\a\b(1).txt, or
        /// C:\a\b(2).txt when that one exists too.
        /// </summary>
        public static string AppendNextNumberToFileName(string filePath, string numberFormat)
        {
            string folder = Path.GetDirectoryName(filePath);
            string name = Path.GetFileNameWithoutExtension(filePath);
            string extension = Path.GetExtension(filePath);
            string newPath;
            int number = 1;
            do
            {
                newPath = Path.Combine(folder, name + string.Format(numberFormat, number++) + extension);
            }
            while (File.Exists(newPath));
            return newPath;
        }

        public static bool FileExistsFast(string filePath)
        {
            return File.Exists(filePath);
        }

        public static bool DirExistsFast(string dirPath)
        {
            return Directory.Exists(dirPath);
        }
    }
}
