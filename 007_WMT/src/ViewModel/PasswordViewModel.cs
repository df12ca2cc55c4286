using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using WMT.Helpers;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    /// <summary>
    /// The examiner's password: between subtests it lets the test go on, so the examinee cannot
    /// go on alone.
    /// </summary>
    public class PasswordViewModel : PasswordViewModelBase
    {
        public WmtResult WmtResult
        {
            get { return WmtResultInstance.Instance.WmtResult; }
        }

        public IWmtService WmtService
        {
            get { return ServiceLocator.Current.GetInstance<IWmtService>(); }
        }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);
                    ServiceLocator.Current.GetInstance<IKeyMouseHookManager>().AllowMouseAndSomePasswordKeys();
                }));
            }
        }

        private RelayCommand<PasswordBox> _submitCommand;

        public RelayCommand<PasswordBox> SubmitCommand
        {
            get
            {
                return _submitCommand ?? (_submitCommand = new RelayCommand<PasswordBox>(passwordBox =>
                {
                    bool isAuthenticated = Authenticate(passwordBox);
                    passwordBox.Clear();
                    if (isAuthenticated)
                    {
                        OnAuthenticated();
                    }
                }));
            }
        }

        protected virtual void OnAuthenticated()
        {
            Messenger.Default.Send(new NavigateSubtestMessage(this));
        }
    }
}
