using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using WMT.Helpers;

namespace WMT.ViewModel
{
    public class AbortTestAdminViewModel : PasswordViewModel
    {
        private RelayCommand _cancelCommand;

        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand ??
                       (_cancelCommand =
                        new RelayCommand(
                            () =>
                                {
                                    WmtResultInstance.Instance.HoldAbortViewFocus = false;
                                    Messenger.Default.Send(new CancelAbortMessage());
                                })
                           );
            }
        }

        public AbortTestAdminViewModel()
        {

        }

        /// <summary>
        /// The examiner's password ends the test: the result is saved as aborted.
        /// </summary>
        protected override void OnAuthenticated()
        {
            WmtResultInstance.Instance.HoldAbortViewFocus = false;
            WmtResult.IsAbortTestAdmin = true;
            WmtService.UpdateEntity(WmtResult);
            base.OnAuthenticated();
        }
    }
}
