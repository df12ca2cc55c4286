/*
 * Passes each dummy-name operation to the IWmtService given at construction and keeps no state of
 * its own. GetAll asks for every language and joins their lists into one new collection. GetById
 * searches that joined list.
 */
using System.Collections.ObjectModel;
using System.Linq;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Services
{
    /// <summary>
    /// The dummy names of each language, kept through IWmtService.
    /// </summary>
    public class DummyNamesService : IDummyNamesService<DummyName>
    {
        private readonly IWmtService _wmtService;

        public DummyNamesService(IWmtService wmtService)
        {
            _wmtService = wmtService;
        }

        public ObservableCollection<DummyName> GetAllByLanguage(Language language)
        {
            return _wmtService.GetDummyNames(language);
        }

        public ObservableCollection<DummyName> GetAll()
        {
            var all = new ObservableCollection<DummyName>();
            // The result is a new collection, so adding to or removing from it leaves the stored
            // names unchanged.
            foreach (Language language in _wmtService.GetAllLanguages())
            {
                foreach (DummyName name in _wmtService.GetDummyNames(language))
                {
                    all.Add(name);
                }
            }
            return all;
        }

        /// <summary>
        /// The name is added once: one already stored is not added again.
        /// </summary>
        public void Add(DummyName obj)
        {
            if (_wmtService.FindDummyName(obj) == null)
            {
                _wmtService.AddDummyName(obj);
            }
        }

        public void Delete(DummyName obj)
        {
            _wmtService.RemoveDummyName(obj);
        }

        public void Update(DummyName obj)
        {
            _wmtService.UpdateEntity(obj);
        }

        public DummyName GetById(int id)
        {
            // Each lookup rebuilds the full list, which costs one GetDummyNames call per language.
            // It returns null when no name has the id.
            return GetAll().FirstOrDefault(d => d.Id == id);
        }
    }
}
