using System.Collections.Generic;
using VALRELIO.Contracts.Model;

namespace WMT.Design
{
    /// <summary>
    /// Design-time repository: it stores nothing.
    /// </summary>
    partial class DesignWmtQRepo
    {
        /// <summary>
        /// All three do nothing; calling them changes no data.
        /// </summary>
        public void SaveAll(IList<WmtQ> WmtQs)
        {
        }

        public void Save(WmtQ WmtQ)
        {
        }

        public void RepositoryReset()
        {
        }
    }
}
