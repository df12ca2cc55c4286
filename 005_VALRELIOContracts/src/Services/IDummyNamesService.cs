/*
 * Extends the generic data contract for DummyName types with a per-Language filtered listing.
 */
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public interface IDummyNamesService<T> : IDataService<T> where T : DummyName
    {
        ObservableCollection<T> GetAllByLanguage(Language language);
    }
}
