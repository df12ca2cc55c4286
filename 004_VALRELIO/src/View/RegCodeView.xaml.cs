using System.ComponentModel;
using System.Windows;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.ViewModel;

namespace VALRELIO.View
{
    /// <summary>
    /// The registration window. It blocks start-up while it is open (App shows it modally), and
    /// closing it without a saved code asks first and then ends the application.
    /// </summary>
    public partial class RegCodeView : Window, ICloseable
    {
        public RegCodeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A close by Cancel or the red X (IsRedXOrCancel still true after no successful Submit)
        /// is confirmed with the user; a confirmed close ends the application where the window was
        /// opened for that (IsCloseAppOnCancel), and an unconfirmed one keeps the window open.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            var vm = DataContext as RegCodeViewModel;
            if (vm == null || !vm.IsRedXOrCancel || !vm.IsCloseAppOnCancel)
            {
                return;
            }
            if (!vm.WarnAskUserIfClose())
            {
                e.Cancel = true;
                return;
            }
            vm.CloseApp();
        }
    }
}
