/*
 * Declares writing a WPF FlowDocument to an XPS file and loading it back as a paginator or a
 * paginator source.
 */
using System.Windows.Documents;

namespace VALRELIO.Contracts.Services
{
    public interface IXpsService
    {
        void WriteXpsFile(FlowDocument flowDoc);
        DocumentPaginator LoadXpsFile();
        IDocumentPaginatorSource LoadXpsFilePaginatorSource();
    }
}
