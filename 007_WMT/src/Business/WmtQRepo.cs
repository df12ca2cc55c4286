using System.Collections.Generic;
using System.Linq;

using CommonServiceLocator;

using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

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

        /// <summary>
        /// The stored questions in QNum order; an empty store is first filled from the database.
        /// Each call returns a new list.
        /// </summary>
        public IList<WmtQ> FindAll()
        {
            if (_wmtQStore == null || _wmtQStore.Count == 0)
            {
                _wmtQStore = ServiceLocator.Current.GetInstance<IWmtService>().GetQsSortedList();
            }
            return _wmtQStore.OrderBy(q => q.QNum).ToList();
        }

        public void SaveAll(IList<WmtQ> WmtQs)
        {
            foreach (var wmtQ in WmtQs)
            {
                Save(wmtQ);
            }
        }

        /// <summary>
        /// Replaces the stored question with the same QNum, or adds it.
        /// </summary>
        public void Save(WmtQ WmtQ)
        {
            if (_wmtQStore == null)
            {
                _wmtQStore = new List<WmtQ>();
            }
            var stored = _wmtQStore.FirstOrDefault(q => q.QNum == WmtQ.QNum);
            if (stored != null)
            {
                _wmtQStore.Remove(stored);
            }
            _wmtQStore.Add(WmtQ);
        }

        public void RepositoryReset()
        {
            _wmtQStore = new List<WmtQ>();
        }
    }
}
