/*
 * Stands in as a question repository whose FindAll returns a fresh empty list on every call.
 */
using System.Collections.Generic;
using VALRELIO.Contracts.Model;
using WMT.IBusiness;

namespace WMT.Design
{
    partial class DesignWmtQRepo : IWmtQRepo
    {
        public IList<WmtQ> FindAll()
        {
            return new List<WmtQ>();
        }
    }
}
