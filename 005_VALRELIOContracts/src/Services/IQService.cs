using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    /// <summary>
    /// Question data whose order and lookup follow the question number, not the database id.
    /// </summary>
    public interface IQService<T>:IDataService<T> where T:Q
    {
        ObservableCollection<T> GetAllSortedByQNum();
        /// <summary>
        /// match on Q.QNumber
        /// </summary>
        /// <param name="qNum"></param>
        /// <returns></returns>
        T GetByQNum(int qNum);
    }
}
