/*
 * Drives a password-creation dialog. CreateCommand stores a password for the default user,
 * confirms it by authenticating, and closes the window on success. IsRedXOrCancel separates a
 * successful close from abandoning the dialog. It starts true and is cleared only just before a
 * successful close. So CancelCommand and ClosingCommand shut the application down only when no
 * password was created.
 */
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.ViewModel;
using System.Windows;

namespace VALRELIO.ViewModel
{
    public class CreatePasswordViewModel : PasswordViewModelBase
    {
        /// <summary>
        /// The <see cref="IsRedXOrCancel" /> property's name.
        /// </summary>
        public const string IsRedXOrCancelPropertyName = "IsRedXOrCancel";

        private bool _isRedXOrCancel = true;

        public bool IsRedXOrCancel
        {
            get
            {
                return _isRedXOrCancel;
            }
            set
            {
                Set(() => IsRedXOrCancel, ref _isRedXOrCancel, value);
            }
        }

        private RelayCommand<Window> _createCommand;

        /// <summary>
        /// The new modifier hides the base member; code typed as the base class gets the base
        /// CreateCommand, not this one.
        /// </summary>
        public new RelayCommand<Window> CreateCommand
        {
            get
            {
                return _createCommand ?? (_createCommand = new RelayCommand<Window>(
                    (window) =>
                    {
                        // Authenticating with the same password right after creating the user
                        // checks that it was stored. On failure, the error box is shown and the
                        // window stays open.
                        AuthenticationService.CreateUser(Contracts.Model.User.DEFAULT_USERNAME, ConfirmPassword);

                        if (Authenticate(ConfirmPassword) == true)
                        {
                            // If authentication succeeds but the window does not implement
                            // ICloseable, nothing further happens.
                            if (window is ICloseable c)
                            {
                                // Cleared before Close so that CloseApp, if reached while this
                                // window closes, skips the shutdown.
                                IsRedXOrCancel = false;
                                c.Close();
                            }
                        }
                        else
                        {
                            DialogService.ShowMessageBox("Error Creating Password. Please Try Again", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    },
                    (window) =>
                    {
                        // A window that does not implement IConfirmPassword is passed as null.
                        return CanExecuteCreateCommand(window as IConfirmPassword);
                    }));
            }
        }

        private RelayCommand _cancelCommand;

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand ?? (_cancelCommand = new RelayCommand(
                    () =>
                    {
                        IsRedXOrCancel = true;
                        CloseApp();
                    }));
            }
        }

        private RelayCommand _closingCommand;

        /// <summary>
        /// Gets the ClosingCommand.
        /// </summary>
        public RelayCommand ClosingCommand
        {
            get
            {
                return _closingCommand
                    ?? (_closingCommand = new RelayCommand(
                    () =>
                    {
                        CloseApp();
                    }));
            }
        }

        private void CloseApp()
        {
            // Does nothing unless IsRedXOrCancel is true. IsAppClosing is set before Shutdown so
            // it is already true while windows close during the shutdown.
            if (IsRedXOrCancel == true)
            {
                // Enable WinfowClosing of the LoginWindow
                AuthenticationService.IsAppClosing = true;

                Application.Current.Shutdown();
            }
        }
    }
}
