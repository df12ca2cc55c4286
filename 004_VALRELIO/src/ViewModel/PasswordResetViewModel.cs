using System;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using Licensing.Helpers;
using Licensing.Model;
using Licensing.Services;
using log4net;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The password reset window: the user asks for a reset key for the licensee's name and this
    /// run's session id; a key that matches PasswordResetHelper's lets a new password be set for
    /// the default user.
    /// </summary>
    public class PasswordResetViewModel : PasswordViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string WrongKey = "The reset key does not match. Please check the key and the Session ID.";

        private readonly ISessionIdService _sessionIdService;

        public PasswordResetViewModel(ISessionIdService sessionIdService)
        {
            _sessionIdService = sessionIdService;
        }

        private string _psychName;
        public string PsychName
        {
            get { return _psychName; }
            set { Set(() => PsychName, ref _psychName, value); }
        }

        private SessionId _sessionId;
        public SessionId SessionId
        {
            get { return _sessionId; }
            set { Set(() => SessionId, ref _sessionId, value); }
        }

        private string _resetKey;
        public string ResetKey
        {
            get { return _resetKey; }
            set { Set(() => ResetKey, ref _resetKey, value); }
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    SessionId = _sessionIdService.SessionId;
                    PsychName = new CheckRegistration(LicenseVersion.Version3).GetUntrimmedPsychName();
                    ResetKey = null;
                    MismatchText = string.Empty;
                }));
            }
        }

        /// <summary>
        /// True when the key is the one PasswordResetHelper gives for this licensee and session.
        /// </summary>
        public bool IsResetKeyValid()
        {
            int key;
            return _sessionId != null
                && !string.IsNullOrEmpty(_psychName)
                && int.TryParse(_resetKey, out key)
                && key == PasswordResetHelper.GetPasswordResetKey(_psychName, _sessionId.Value);
        }

        private RelayCommand<Window> _resetCommand;
        /// <summary>
        /// Enabled when both new passwords match; sets the new password if the key is right.
        /// </summary>
        public RelayCommand<Window> ResetCommand
        {
            get
            {
                return _resetCommand ?? (_resetCommand = new RelayCommand<Window>(window =>
                {
                    if (!IsResetKeyValid())
                    {
                        DialogService.ShowMessageBox(WrongKey, "Password Reset", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    try
                    {
                        AuthenticationService.ResetPassword(User.DEFAULT_USERNAME, ConfirmPassword);
                        // A used key is not kept: the next reset needs a new session id.
                        _sessionIdService.SessionId = new SessionId();
                        DialogService.ShowMessageBox("The password has been reset.", "Password Reset", MessageBoxButton.OK, MessageBoxImage.Information);
                        var closeable = window as ICloseable;
                        if (closeable != null)
                            closeable.Close();
                    }
                    catch (Exception ex)
                    {
                        DialogService.ShowAndLogError("Error resetting the password", ex);
                    }
                }, window => CanExecuteCreateCommand(window as IConfirmPassword) && !string.IsNullOrEmpty(ClearTextPassword)));
            }
        }
    }
}
