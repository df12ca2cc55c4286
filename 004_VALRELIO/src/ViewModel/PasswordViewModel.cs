using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.ViewModel;
using VALRELIO.View;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The login window: the password is checked for the default user; cancelling or closing the
    /// window before a successful login ends the application, so the main window is never shown.
    /// </summary>
    public class PasswordViewModel : PasswordViewModelBase
    {
        private bool _isRedXOrCancel = true;
        /// <summary>
        /// Stays true until a login succeeds; a close while it is true ends the application.
        /// </summary>
        public bool IsRedXOrCancel
        {
            get { return _isRedXOrCancel; }
            set { Set(() => IsRedXOrCancel, ref _isRedXOrCancel, value); }
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    IsRedXOrCancel = true;
                    Status = string.Empty;
                }));
            }
        }

        private RelayCommand<Window> _loginCommand;
        public RelayCommand<Window> LoginCommand
        {
            get
            {
                return _loginCommand ?? (_loginCommand = new RelayCommand<Window>(window =>
                {
                    var passwordWindow = window as IConfirmPassword;
                    if (passwordWindow != null && Authenticate(passwordWindow.Password))
                    {
                        // Cleared before Close so the closing command does not end the application.
                        IsRedXOrCancel = false;
                        ((ICloseable)window).Close();
                    }
                    else
                    {
                        DialogService.ShowMessageBox(Status, "Login", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }));
            }
        }

        private RelayCommand _forgotPasswordCommand;
        /// <summary>
        /// Opens the password reset window.
        /// </summary>
        public RelayCommand ForgotPasswordCommand
        {
            get
            {
                return _forgotPasswordCommand ?? (_forgotPasswordCommand = new RelayCommand(() =>
                {
                    var vm = CommonServiceLocator.ServiceLocator.Current.GetInstance<PasswordResetViewModel>();
                    DialogService.ShowDialog(vm, new PasswordResetView());
                }));
            }
        }

        private RelayCommand _closingCommand;
        public RelayCommand ClosingCommand
        {
            get { return _closingCommand ?? (_closingCommand = new RelayCommand(CloseApp)); }
        }

        /// <summary>
        /// Ends the application unless a login succeeded.
        /// </summary>
        private void CloseApp()
        {
            if (IsRedXOrCancel)
            {
                AuthenticationService.IsAppClosing = true;
                Application.Current.Shutdown();
            }
        }
    }
}
