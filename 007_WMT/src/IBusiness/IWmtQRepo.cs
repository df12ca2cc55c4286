using System;
using System.Collections.Generic;

using VALRELIO.Contracts.Model;

namespace WMT.IBusiness
{

    /// <summary>
    /// Contract for storing, listing and clearing WmtQ records; both shown implementations return
    /// an empty list from FindAll.
    /// </summary>
    public interface IWmtQRepo
    {
        #region Repo Interface
        
        // Save List Of WmtQs
        void SaveAll(IList<WmtQ> WmtQs);
        // Save/ Update Single WmtQ
        void Save(WmtQ WmtQ);
        // Get the Entire list of WmtQ's
        IList<WmtQ> FindAll();
        // Reset the Repository - Remove all records from repository
        void RepositoryReset();
   
        #endregion Repo Interface
    }
}
