using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using WMT.Helpers;

namespace WMT.ViewModel
{
    /// <summary>
    /// The examiner gives this subtest, so the screen waits for the Begin button.
    /// </summary>
    public class PAInstructionsViewModel : InstructionsViewModel
    {
        private RelayCommand _beginCommand;

        public RelayCommand BeginCommand
        {
            get
            {
                return _beginCommand ?? (_beginCommand = new RelayCommand(
                    () => Messenger.Default.Send(new NavigateSubtestMessage(this))));
            }
        }

        public PAInstructionsViewModel()
            : base(false)
        {
        }
    }
}
