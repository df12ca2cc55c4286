using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace WMT.View
{
    /// <summary>
    /// Interaction logic for PAInstructionsView.xaml
    /// </summary>
    public partial class PAInstructionsView : UserControl
    {
        public PAInstructionsView()
        {
            InitializeComponent();
            DataContext = new ViewModel.PAInstructionsViewModel();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ResizableTestView.SetWindowPropsAllowKeysMouse(Window.GetWindow(this));
        }
    }
}
