using System.Windows.Controls;
using System.Windows.Documents;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Prints report documents through the print dialog.
    /// </summary>
    public static class Printing
    {
        /// <summary>
        /// Asks for the printer, then prints the document; returns false if the user cancels.
        /// </summary>
        public static bool PrintReport(DocumentPaginator paginator)
        {
            var dialog = new PrintDialog();
            if (dialog.ShowDialog() != true)
            {
                return false;
            }
            dialog.PrintDocument(paginator, "VALRELIO Report");
            return true;
        }
    }
}
