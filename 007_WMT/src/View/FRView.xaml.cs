using System.Windows;
using System.Windows.Controls;

using CommonServiceLocator;

using WMT.Helpers;
using WMT.ViewModel;

using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.ViewModel;

namespace WMT.View
{
    public partial class FRView : UserControl
    {        
        
        public FRView()
        {
            InitializeComponent();

            DataContext = new FRViewModel();

            
        }
        
        /// <summary>
        /// Focus starts in the intrusion box so the examiner can type a response at once.
        /// </summary>
        void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            IntrusionTextBox.Focus();
        }

        //User clicks once or twice, whether or not a correct or incorrect response was entered
        private void Button_Click( object sender, RoutedEventArgs e )
        {
            IntrusionTextBox.Focus();
        }
    }
}
