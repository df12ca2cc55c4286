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
