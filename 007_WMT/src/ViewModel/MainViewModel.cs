using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using WMT.Helpers;
using WMT.IBusiness;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    /// <summary>
    /// Shows one test screen at a time: each NavigateSubtestMessage moves to the screen after the
    /// one that sent it, and a session resumes at the subtest WmtResult.NextSubtest names.
    /// Escape shows the examiner's abort screen over the current one.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private static MainViewModel _current;
        private int _listPresentationCount;

        private IWmtService WmtService
        {
            get { return ServiceLocator.Current.GetInstance<IWmtService>(); }
        }

        private IKeyMouseHookManager KeyHookManager
        {
            get { return ServiceLocator.Current.GetInstance<IKeyMouseHookManager>(); }
        }

        private ViewModelBase _currentViewModel;

        public ViewModelBase CurrentViewModel
        {
            get { return _currentViewModel; }
            set { Set(() => CurrentViewModel, ref _currentViewModel, value); }
        }

        private ViewModelBase _abortViewModel;

        /// <summary>
        /// The abort screen, shown over CurrentViewModel so the screen under it keeps its place.
        /// </summary>
        public ViewModelBase AbortViewModel
        {
            get { return _abortViewModel; }
            set { Set(() => AbortViewModel, ref _abortViewModel, value); }
        }

        private RelayCommand _beginOrResumeCommand;

        /// <summary>
        /// Resumes the shared result unless it is missing, completed or another patient's; then a
        /// new result is added for the current patient in the default language.
        /// </summary>
        public RelayCommand BeginOrResumeCommand
        {
            get
            {
                return _beginOrResumeCommand ?? (_beginOrResumeCommand = new RelayCommand(() =>
                {
                    var result = WmtResultInstance.Instance.WmtResult;
                    var patient = WmtService.GetCurrentPatient();
                    if (result == null || result.NextSubtest == WmtSubtestNames.Completed
                        || (patient != null && result.Patient != null && result.Patient.Id != patient.Id))
                    {
                        result = WmtService.AddResult(new WmtResult(patient, WmtService.GetDefaultLanguage()) { FastMode = WmtService.FastMode });
                        WmtResultInstance.Instance.WmtResult = result;
                    }
                    Show(GetScreen(result.NextSubtest));
                }));
            }
        }

        public MainViewModel()
        {
            if (_current != null)
            {
                _current.Cleanup();
            }
            _current = this;

            Messenger.Default.Register<NavigateSubtestMessage>(this, Navigate);
            Messenger.Default.Register<NavigateToPasswordMessage>(this, m =>
            {
                WmtResultInstance.Instance.HoldAbortViewFocus = true;
                AbortViewModel = new AbortTestAdminViewModel();
            });
            Messenger.Default.Register<CancelAbortMessage>(this, m =>
            {
                AbortViewModel = null;
                KeyHookManager.TrapKeys();
            });
        }

        /// <summary>
        /// The first screen of the subtest a session resumes at. A new result's NextSubtest is IR,
        /// and a session resumed before IR begins again with the dummy names and the list.
        /// </summary>
        private ViewModelBase GetScreen(WmtSubtestNames nextSubtest)
        {
            switch (nextSubtest)
            {
                case WmtSubtestNames.DR:
                    return new DRInstructionsViewModel();
                case WmtSubtestNames.MC:
                    return new MCInstructionsViewModel();
                case WmtSubtestNames.PA:
                    return new PAInstructionsViewModel();
                case WmtSubtestNames.FR:
                    return new FRInstructionsViewModel();
                case WmtSubtestNames.LDFR:
                    return new LDFRInstructionsViewModel();
                case WmtSubtestNames.Completed:
                    return null;
                default:
                    _listPresentationCount = 0;
                    return new DummyNamesViewModel();
            }
        }

        /// <summary>
        /// Dummy names, the list twice, IR, DR, MC, PA and FR, each after its instructions; the
        /// examiner's password follows IR and MC unless in fast mode. The session ends after FR
        /// (long-delay free recall is resumed later) and after LDFR.
        /// </summary>
        private void Navigate(NavigateSubtestMessage message)
        {
            object from = message.NavigatingFrom ?? (object)CurrentViewModel;
            var nextSubtest = WmtResultInstance.Instance.WmtResult.NextSubtest;
            ViewModelBase next;

            if (from is AbortTestAdminViewModel)
            {
                AbortViewModel = null;
                next = null;
            }
            else if (from is DummyNamesViewModel)
                next = new ListPresentationInstructionsViewModel();
            else if (from is ListPresentationInstructionsViewModel)
                next = new ListPresentationViewModel(ServiceLocator.Current.GetInstance<IWmtQRepo>(),
                                                     ServiceLocator.Current.GetInstance<IFrameNavigationService>());
            else if (from is ListPresentationViewModel)
                next = ++_listPresentationCount < 2 ? new ListPresentationInstructions2ViewModel() : (ViewModelBase)new IRInstructionsViewModel();
            else if (from is IRInstructionsViewModel || from is DRInstructionsViewModel)
                next = new IRDRViewModel();
            else if (from is MCInstructionsViewModel)
                next = new MCViewModel();
            else if (from is PAInstructionsViewModel)
                next = new PAViewModel();
            else if (from is LDFRInstructionsViewModel)
                next = new LDFRViewModel();
            else if (from is FRInstructionsViewModel)
                next = new FRViewModel();
            else if ((from is IRDRViewModel || from is MCViewModel) && nextSubtest != WmtSubtestNames.MC && !WmtService.FastMode)
                next = new PasswordViewModel();
            else if (from is FRViewModel)
                next = null;
            else
                next = GetScreen(nextSubtest);

            Show(next);
        }

        /// <summary>
        /// Keys and mouse are trapped on every test screen (each screen allows what it needs when
        /// loaded) and allowed again when the session ends. The key hook is released first, as
        /// each trap adds it once more.
        /// </summary>
        private void Show(ViewModelBase viewModel)
        {
            KeyHookManager.AllowAll();
            if (viewModel != null)
            {
                KeyHookManager.TrapKeys();
                KeyHookManager.TrapMouse();
            }
            CurrentViewModel = viewModel;
        }
    }
}
