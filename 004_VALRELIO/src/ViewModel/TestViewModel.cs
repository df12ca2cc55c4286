/*
 * View model for the test window that holds the loaded test plug-ins and the window's full-screen
 * flag. It also exposes commands for the window's lifecycle events. Full-screen mode is the
 * opposite of the WMT service's FastMode, set in the constructor and set again when the window
 * loads. Refreshing plug-ins rebuilds both the bound collection and the plug-in host from the
 * Bootstrapper, with this view model passed along to each placement. Activation changes are
 * broadcast through the default Messenger, and closing calls AllowAll on the key/mouse hook
 * manager.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using log4net;
using CommonServiceLocator;

namespace VALRELIO.ViewModel
{
    // ReSharper disable MemberCanBePrivate.Global
    // ReSharper disable UnusedAutoPropertyAccessor.Global
    public class TestViewModel : ViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IFrameNavigationService _navigationService;
        private readonly IKeyMouseHookManager _keyHookManager;
        private readonly IWmtService _wmtService;
        private readonly IValrelioDialogService _dialogService;

        public const string IsFullScreenPropertyName = "IsFullScreen";

        /// <summary>
        /// Starts as true, but the constructor overwrites it straight away from FastMode.
        /// </summary>
        private bool _isFullScreen = true;

        public ObservableCollection<IPlugIn> TestPlugIns { get; private set; }

        #region Properties

        /// <summary>
        /// Sets and gets the IsFullScreen property.
        /// </summary>
        public bool IsFullScreen
        {
            get
            {
                return _isFullScreen;
            }

            set
            {
                // MvvmLight's Set stores the value and raises PropertyChanged only when the value
                // actually changes.
                Set(() => IsFullScreen, ref _isFullScreen, value);
            }
        }

        #endregion

        public TestViewModel(IFrameNavigationService navigationService, IKeyMouseHookManager keyHookManager, IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _navigationService = navigationService;
            _keyHookManager = keyHookManager;
            _wmtService = wmtService;
            _dialogService = dialogService;
            TestPlugIns = new ObservableCollection<IPlugIn>();
            // FastMode on means windowed and off means full screen; LoadedCommand applies the same
            // rule again in case FastMode has changed since construction.
            IsFullScreen = !_wmtService.FastMode;
        }

        private RelayCommand _refreshPlugInsCommand;

        public RelayCommand RefreshPlugInsCommand
        {
            get
            {
                return _refreshPlugInsCommand ?? (_refreshPlugInsCommand = new RelayCommand(() =>
                {
                    // Both the bound collection and the host are cleared before the refresh, so if
                    // the refresh fails, both stay empty rather than holding stale plug-ins.
                    TestPlugIns.Clear();
                    var plugInHost = ServiceLocator.Current.GetInstance<IPlugInHost>();
                    plugInHost.Clear();
                    var bstrapper = ServiceLocator.Current.GetInstance<Bootstrapper>();
                    try
                    {
                        bstrapper.Refresh();
                    }
                    catch (Exception e)
                    {
                        Log.Error("Error RefreshPlugInsCommand", e);
                        MessageBox.Show(e.Message);
                        // After a failed refresh, the error is logged and shown in a message box,
                        // and no plug-ins are added.
                        return;
                    }
                    foreach (var p in bstrapper.PlugIns)
                    {
                        TestPlugIns.Add(p);
                        // Each plug-in is added to the bound collection and placed through the
                        // host in the same order, with this view model passed to PlacePlugIn.
                        plugInHost.PlacePlugIn(p, this);
                    }
                }));
            }
        }

        private RelayCommand _activatedCommand;
        public RelayCommand ActivatedCommand
        {
            get
            {
                return _activatedCommand ?? (_activatedCommand = new RelayCommand(() =>
                {
                    // Sent through the application-wide default Messenger, so any registered
                    // recipient of TestWindowActivationMessage receives it.
                    Messenger.Default.Send<TestWindowActivationMessage>(new TestWindowActivationMessage(ActivationStates.Activated));
                }));
            }
        }

        private RelayCommand _deactivatedCommand;

        public RelayCommand DeactivatedCommand
        {
            get { return _deactivatedCommand ?? (_deactivatedCommand = new RelayCommand(() => Messenger.Default.Send(new TestWindowActivationMessage(ActivationStates.Deactivated)))); }
        }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get { return _loadedCommand ?? (_loadedCommand = new RelayCommand((() => IsFullScreen = !_wmtService.FastMode))); }
        }

        private RelayCommand _closingCommand;

        public RelayCommand ClosingCommand
        {
            get
            {
                return _closingCommand ?? (_closingCommand = new RelayCommand(() =>
                {
                    // Calls AllowAll on the key/mouse hook manager while the window is closing.
                    _keyHookManager.AllowAll();
                }));
            }
        }
    }
}
