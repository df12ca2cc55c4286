/*
 * Writes a FlowDocument to a fixed WmtReport.xps file and reads it back as a paginator. A
 * read-only package is opened on first load and cached in loadedPackage. Writing closes and clears
 * that cache, replaces the file, and lets the next load reopen the new content. Errors while
 * writing are logged and not rethrown; errors while loading reach the caller.
 */
using System;
using System.IO;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Xps.Packaging;
using VALRELIO.Contracts.Resources;
using log4net;

namespace VALRELIO.Contracts.Services
{
    public class XpsService : IXpsService
    {
        private string fileName = Path.Combine(StringConstants.WmtAppDataPath, "WmtReport.xps");

        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private XpsDocument loadedPackage;

        /// <summary>
        /// Opens the file read-only only when it is not already cached. The handle then stays open
        /// until WriteXpsFile closes it.
        /// </summary>
        private XpsDocument GetLoadedPackage()
        {
            if (loadedPackage == null)
            {
                loadedPackage = new XpsDocument(fileName, FileAccess.Read);
            }

            return loadedPackage;
        }

        public void WriteXpsFile(FlowDocument flowDoc)
        {
            try
            {
                // The cached package still has the file open, so it must be closed before the file
                // can be deleted and rewritten.
                if (loadedPackage != null)
                {
                    loadedPackage.Close();
                    loadedPackage = null;
                }

                // Deleting first means the ReadWrite package below starts empty instead of opening
                // a package that already holds an earlier report.
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                // The using block disposes the package, which finishes writing it to disk before
                // any later load opens the file.
                using (var package = new XpsDocument(fileName, FileAccess.ReadWrite))
                {
                    XpsDocument.CreateXpsDocumentWriter(package).Write(((IDocumentPaginatorSource)flowDoc).DocumentPaginator);
                }
            }
            catch (Exception e)
            {
                Log.Error("Error WriteXpsFile", e);
            }
        }

        public IDocumentPaginatorSource LoadXpsFilePaginatorSource()
        {
            // Both load methods share the same cached package, so they see the same document until
            // the next write.
            return GetLoadedPackage().GetFixedDocumentSequence();
        }

        public DocumentPaginator LoadXpsFile()
        {
            return GetLoadedPackage().GetFixedDocumentSequence().DocumentPaginator;
        }
    }
}
