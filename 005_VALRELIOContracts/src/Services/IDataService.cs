/*
 * Generic add, update, delete and get-by-id contract for MVVM Light ObservableObject types,
 * listing all items as an ObservableCollection.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Services
{
    public interface IDataService<T> where T : ObservableObject
    {
        ObservableCollection<T> GetAll();
        void Add(T obj);
        void Delete(T obj);
        void Update(T obj);
        T GetById(int id);
    }
}
