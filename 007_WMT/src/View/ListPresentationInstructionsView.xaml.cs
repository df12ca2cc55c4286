/*
 * An instructions view that, once the base class's delay has passed, turns a left click into a
 * navigate message for its own view model.
 */
using System.Windows;
using System.Windows.Controls;

using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using WMT.Helpers;
using WMT.ViewModel;

using WMT.Controls;
using log4net;
using VALRELIO.Contracts.ViewModel;

namespace WMT.View
{
    /// <summary>
    /// Interaction logic for ListPresentationInstructionsView.xaml
    /// </summary>
    public partial class ListPresentationInstructionsView : ClickDelayNavControl<ListPresentationInstructionsViewModel>
    {
        public ListPresentationInstructionsView()
        {
            InitializeComponent();

            // The type must match the base's type argument, or the base click handler's cast
            // yields null.
            DataContext = new ListPresentationInstructionsViewModel();
        }
    }
}
