using System.Collections.Generic;

using VALRELIO.Contracts.Model;

using WMT.IBusiness;

namespace WMT.Business
{
    public partial class WmtQRepo : IWmtQRepo
    {
        private IList<WmtQ> _wmtQStore;
        private readonly string _dataFile;

        public WmtQRepo()
        {
        }

        public IList<WmtQ> FindAll()
        {
            // A new empty list on each call; _wmtQStore and _dataFile are never read here.
            return new List<WmtQ>();
        }
    }
}
