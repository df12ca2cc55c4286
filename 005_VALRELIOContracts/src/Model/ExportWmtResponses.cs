using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// An export row with the result's answers as well, in question order.
    /// </summary>
    public class ExportWmtResponses : ExportWmt
    {
        public List<WmtResponse> Responses { get; private set; }

        public ExportWmtResponses(WmtResult result)
            : base(result)
        {
            Responses = result.Responses.OrderBy(r => r.WmtQ?.QNum).ToList();
        }
    }
}
