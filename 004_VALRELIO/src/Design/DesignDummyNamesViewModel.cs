/*
 * Extends ViewModelBase with a DummyNames collection that starts empty; the private setter fixes
 * the instance, but callers can still add items to it.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Services;

namespace VALRELIO.Design
{
    public class DesignDummyNamesViewModel : ViewModelBase
    {
        public ObservableCollection<DummyName> DummyNames { get; private set; }

        public DesignDummyNamesViewModel()
        {
            DummyNames = new ObservableCollection<DummyName>();
        }
    }
}
