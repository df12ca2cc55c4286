/*
 * Abstract base for design-time test screens. It exposes a notifying WmtResult, a cached
 * SetNextSubtestCommand whose handler subclasses may override, and an IWmtService resolved through
 * the common service locator. The constructor seeds WmtResult from the shared WmtResultInstance.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace WMT.Design
{
    public abstract class DesignTestViewModel : ViewModelBase
    {
        public IWmtService WmtService
        {
            get
            {
                // Resolved on every read rather than stored, so the locator must be set up before
                // this property is used.
                return ServiceLocator.Current.GetInstance<IWmtService>();
            }
        }

        #region Properties

        private WmtResult _wmtResult = null;

        /// <summary>
        /// Sets and gets the WmtResult property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public WmtResult WmtResult
        {
            get
            {
                return _wmtResult;
            }
            set
            {
                Set(() => WmtResult, ref _wmtResult, value);
            }
        }

        #endregion

        #region Commands

        private RelayCommand _setNextSubtestCommand;

        public RelayCommand SetNextSubtestCommand
        {
            get
            {
                return _setNextSubtestCommand
                    ?? (_setNextSubtestCommand = new RelayCommand(ExecuteSetNextSubtestCommand));
            }
        }

        #endregion

        protected virtual void ExecuteSetNextSubtestCommand()
        {
        }

        public DesignTestViewModel()
        {
            // Writes the field directly, so no PropertyChanged is raised. Derived constructors
            // that assign the property later replace this value.
            _wmtResult = VALRELIO.Contracts.Model.WmtResultInstance.Instance.WmtResult;
        }
    }
}
