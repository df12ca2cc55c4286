using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    /// <summary>
    /// Base of the test screens: the shared result, the data service and the key and mouse hooks.
    /// </summary>
    public abstract class TestViewModel : ValrelioViewModelBase
    {
        public IWmtService WmtService
        {
            get { return ServiceLocator.Current.GetInstance<IWmtService>(); }
        }

        public IKeyMouseHookManager KeyHookManager
        {
            get { return ServiceLocator.Current.GetInstance<IKeyMouseHookManager>(); }
        }

        private WmtResult _wmtResult;

        public WmtResult WmtResult
        {
            get { return _wmtResult; }
            set { Set(() => WmtResult, ref _wmtResult, value); }
        }

        private RelayCommand _setNextSubtestCommand;

        public RelayCommand SetNextSubtestCommand
        {
            get
            {
                return _setNextSubtestCommand
                    ?? (_setNextSubtestCommand = new RelayCommand(ExecuteSetNextSubtestCommand));
            }
        }

        protected virtual void ExecuteSetNextSubtestCommand()
        {
        }

        protected TestViewModel()
        {
            _wmtResult = WmtResultInstance.Instance.WmtResult;
        }
    }
}
