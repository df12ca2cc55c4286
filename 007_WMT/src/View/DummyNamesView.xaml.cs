/*
 * A view whose left clicks, after the base class's start-up delay, send a navigate message
 * carrying the DummyNamesViewModel it creates itself.
 */
using System.Windows;
using System.Windows.Controls;

using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;

using WMT.Controls;
using WMT.ViewModel;
using WMT.Helpers;

namespace WMT.View
{
    public partial class DummyNamesView : ClickDelayNavControl<DummyNamesViewModel>
    {
        public DummyNamesView()
        {
            InitializeComponent();
            
            DataContext = new DummyNamesViewModel();
        }
    }
}
