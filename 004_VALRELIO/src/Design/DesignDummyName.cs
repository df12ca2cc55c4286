/*
 * Pairs a DummyName subclass that only forwards its name to the base with a data service that
 * returns empty results. The service's one working member, GetAll, hands back a new empty
 * ObservableCollection on each call. Add, Delete, Update, GetById, GetAllByLanguage and
 * GetImageUriString all throw NotImplementedException.
 */
using System;
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Design
{
    public class DesignDummyName : DummyName
    {
        public DesignDummyName(string name)
            : base(name)
        {
        }

        public override string GetImageUriString()
        {
            throw new NotImplementedException();
        }
    }

    public class DesignDummyNamesService : IDummyNamesService<DummyName>
    {
        /// <summary>
        /// These members are explicit interface implementations, so they can be reached only
        /// through an IDataService&lt;DummyName&gt; or IDummyNamesService&lt;DummyName&gt;
        /// reference, not on the class itself.
        /// </summary>
        void IDataService<DummyName>.Add(DummyName obj)
        {
            throw new NotImplementedException();
        
        }
        void IDataService<DummyName>.Delete(DummyName obj)
        {
            
            throw new NotImplementedException();
        }

        ObservableCollection<DummyName> IDataService<DummyName>.GetAll()
        {
            return new ObservableCollection<DummyName>();
        }

        ObservableCollection<DummyName> IDummyNamesService<DummyName>.GetAllByLanguage(Language language)
        {
            throw new NotImplementedException();
        }

        DummyName IDataService<DummyName>.GetById(int id)
        {
            throw new NotImplementedException();
        }
        void IDataService<DummyName>.Update(DummyName obj)
        {
            throw new NotImplementedException();
        
        }
    }
}
