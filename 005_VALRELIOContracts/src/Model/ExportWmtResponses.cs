using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// A WMT result as BackupViewModel writes it to the CSV export with responses: the summary
    /// columns of ExportWmt, then each response in question order.
    /// </summary>
    public class ExportWmtResponses : ExportWmt
    {
        public ExportWmtResponses(WmtResult result) : base(result)
        {
            Responses = result.Responses == null
                ? new List<WmtResponse>()
                : result.Responses.OrderBy(r => r.WmtQ == null ? 0 : r.WmtQ.QNum).ToList();
        }

        public List<WmtResponse> Responses { get; }
    }
}
