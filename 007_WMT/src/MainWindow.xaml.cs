using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using CommonServiceLocator;

using WMT.View;
using WMT.ViewModel;
using WMT.Helpers;

using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace WMT
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {

        public MainWindow()
        {
            InitializeComponent();
            
            DataContext = new MainViewModel();
            
            ((MainViewModel)DataContext).PropertyChanged += MainViewModel_PropertyChanged;
        }

        /// <summary>
        /// The session has ended (after FR or LDFR, or an accepted abort) when no screen follows:
        /// the window hosting the plug-in closes.
        /// </summary>
        private void MainViewModel_PropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e )
        {
            if(e.PropertyName == "CurrentViewModel" && ((MainViewModel)DataContext).CurrentViewModel == null)
            {
                Window.GetWindow( this )?.Close();
            }
        }

        /// <summary>
        /// Only starts or resumes a session when no screen is showing yet, so reloading the control
        /// keeps the current screen.
        /// </summary>
        private void MainWindow_Loaded( object sender, RoutedEventArgs e )
        {
            var vm = DataContext as MainViewModel;
            if(vm != null && vm.CurrentViewModel == null)
            {
                vm.BeginOrResumeCommand.Execute( null );
            }
        }
    }
}
