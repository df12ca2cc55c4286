using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using System.Windows;

namespace VALRELIO.ViewModel
{
	/// <summary>
	/// Dialog logic for changing the default account's password; the password fields are read from
	/// the window through IConfirmPassword.
	/// </summary>
	public class ChangePasswordViewModel : VALRELIO.Contracts.ViewModel.PasswordViewModelBase
	{
        #region Bindable Properties

        public const string CurrentPasswordPropertyName = "CurrentPassword";
        private string _currentPassword;

		/// <summary>
		/// Secure passwords are only saturated in the view code-behind so must compare to ClearTextPassword
		/// </summary>
		public string CurrentPassword
		{
		    get { return _currentPassword;  }
		    set { Set(CurrentPasswordPropertyName, ref _currentPassword, value); }
		}

        #endregion

        #region Bindable Commands

        private RelayCommand<Window> _okCommand;

		/// <summary>
		/// Gets the OKCommand. Sets and validates all parameters inside of the ConfirmPassword/ChangePassword Dialog Window after 
		/// the user enters a Password and Confirm Password value.
		/// </summary>
		public RelayCommand<Window> OKCommand
		{
			get
			{
				// Created lazily so every binding gets the same command instance.
				return _okCommand ?? (_okCommand = new RelayCommand<Window>(window =>
				{
					var confirmPasswordWindow = window as IConfirmPassword; // ConfirmPassword or ChangePassword
					// The current password must authenticate before anything is changed; a window
					// without IConfirmPassword does nothing here.
					if (confirmPasswordWindow != null && Authenticate(confirmPasswordWindow.CurrentPassword)) // Passed validation, ok to create password                   
					{
						CurrentPassword = ConvertToUnsecureString(confirmPasswordWindow.CurrentPassword);
						// The change always targets Contracts.Model.User.DEFAULT_USERNAME, whoever
						// is logged in.
						AuthenticationService.ChangePassword(Contracts.Model.User.DEFAULT_USERNAME, CurrentPassword, ConfirmPassword); // Update password for "Admin" user
						// Authenticating with the new password confirms that the change was really
						// stored before the window closes.
						if (Authenticate(ConfirmPassword)) // Valid New Password. Close the Window
						{
							var winClose = window as ICloseable;
							if (winClose != null)
								winClose.Close();
						}
						else
						{
							DialogService.ShowMessageBox("Error Creating Password. Please Try Again", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
						}
					}

					// Runs on every path, including a failed authentication, so any Status text
					// reaches the user.
					if (!string.IsNullOrEmpty(Status))
					{
						DialogService.ShowMessageBox(Status, string.Empty, MessageBoxButton.OK, MessageBoxImage.None);
					}
				},  window =>
				{
					// CanExecute also fills the password fields and MismatchText, so it has side
					// effects each time it is evaluated.
					GetPasswords(window as IConfirmPassword); //Populate CurrentPassword, ConfirmPassword and MismatchText
					// Null checks keep the command disabled until both entries exist, since two
					// nulls would otherwise compare equal.
					if (ClearTextPassword != null && ConfirmPassword != null && ClearTextPassword == ConfirmPassword)
					{
						MismatchText = string.Empty;
						return true;
					}

					MismatchText = "Passwords Do Not Match";
					return false;
				}));
			}
		}

        #endregion
	}
}
