/*
 * Supplies a fixed pair of dummy names for designer previews through the dummy names service
 * interface. GetAll and GetAllByLanguage each build a new two-item collection on every call, and
 * GetAllByLanguage ignores its language argument. GetById and all write operations throw
 * NotImplementedException, so only the list reads may be bound.
 */
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace WMT.Design
{
    public class DesignDummyNamesService : IDummyNamesService<WmtDummyName>
    {
        /// <summary>
        /// Members are implemented explicitly, so they can be reached only through an interface
        /// reference, not through a DesignDummyNamesService variable.
        /// </summary>
        void IDataService<WmtDummyName>.Add(WmtDummyName obj)
        {
            throw new System.NotImplementedException();
        }

        void IDataService<WmtDummyName>.Delete(WmtDummyName obj)
        {
            throw new System.NotImplementedException();
        }

        ObservableCollection<WmtDummyName> IDataService<WmtDummyName>.GetAll()
        {
            return new ObservableCollection<WmtDummyName>
                       {
                            new WmtDummyName("Design Name 1"),
                            new WmtDummyName("Design Name 2")
                       };
        }

        ObservableCollection<WmtDummyName> IDummyNamesService<WmtDummyName>.GetAllByLanguage(Language language)
        {
            return new ObservableCollection<WmtDummyName>
                       {
                            new WmtDummyName("Design Name 1"),
                            new WmtDummyName("Design Name 2")
                       };
        }

        WmtDummyName IDataService<WmtDummyName>.GetById(int id)
        {
            throw new System.NotImplementedException();
        }

        void IDataService<WmtDummyName>.Update(WmtDummyName obj)
        {
            throw new System.NotImplementedException();
        }
    }
}
