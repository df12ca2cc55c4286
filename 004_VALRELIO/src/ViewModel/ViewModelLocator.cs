/*
 * Sets up the application's dependency container and exposes each registered view model as a
 * property for XAML bindings. The static constructor points CommonServiceLocator at SimpleIoc's
 * default container. It then registers service interfaces with their implementations, the
 * navigation service, the bootstrapper and plug-in host, and finally the view models. It runs
 * once, before any getter or Cleanup can run. Each getter asks ServiceLocator.Current for its
 * type, so SimpleIoc builds the instance on first request, injecting registered services into its
 * constructor, and returns that same cached instance afterwards. Cleanup is static and releases
 * the keyboard and mouse hook manager at shutdown.
 */
using System;
using System.Reflection;
using GalaSoft.MvvmLight.Ioc;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using VALRELIO.Model;
using VALRELIO.Services;
using log4net;
using CommonServiceLocator;
using VALRELIO.Contracts;

namespace VALRELIO.ViewModel
{
    public class ViewModelLocator
    {
        /// <summary>
        /// GetCurrentMethod here is the static initializer, so DeclaringType is ViewModelLocator
        /// and the logger is named after this class.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        static ViewModelLocator()
        {
            try
            {
                // Must come first: every getter and Cleanup resolve through
                // ServiceLocator.Current, which now forwards to SimpleIoc.Default.
                ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

                // Interface-to-implementation pairs used to satisfy view model constructors.
                // Nothing is constructed here, so a missing dependency shows up only when a view
                // model needing it is first resolved. Registering the same interface twice makes
                // SimpleIoc throw, which lands in the catch below and skips every later
                // registration.
                SimpleIoc.Default.Register<IDummyNamesService<DummyName>, DummyNamesService>();
                SimpleIoc.Default.Register<IPatientsService, PatientsService>();
                SimpleIoc.Default.Register<IValrelioDialogService, DialogService>();
                SimpleIoc.Default.Register<ITestService, TestService>();
                SimpleIoc.Default.Register<IWmtService, WmtService>();
                SimpleIoc.Default.Register<IValrelioService, ValrelioService>();
                SimpleIoc.Default.Register<IAuthenticationService, AuthenticationService>();
                SimpleIoc.Default.Register<IKeyMouseHookManager, KeyMouseHookManager>();
                SimpleIoc.Default.Register<IImportService, ImportService>();
                SimpleIoc.Default.Register<IGroupsService, GroupsService>();
                SimpleIoc.Default.Register<IXpsService, XpsService>();
                SimpleIoc.Default.Register<IChartService, ChartService>();
                SimpleIoc.Default.Register<IDBVersionService, DBVersionService>();
                SimpleIoc.Default.Register<ISessionIdService, SessionIdService>();
                SimpleIoc.Default.Register<IAIImportLocationService, AIImportLocationService>();

                // Registers IFrameNavigationService before the view models. Because creation is
                // lazy, it only has to be registered before the first view model that takes it is
                // resolved.
                SetupNavigation();

                // Bootstrapper is registered by concrete class, and IPlugInHost maps to
                // PlugInHost; both are created on first request.
                SimpleIoc.Default.Register<Bootstrapper>();
                SimpleIoc.Default.Register<IPlugInHost, PlugInHost>();

                // false means MainViewModel is not built at registration; it is created on the
                // first read of Main. The other view models below use the same lazy default.
                SimpleIoc.Default.Register<MainViewModel>(false);
                // Registered by concrete class only. Each is a singleton in SimpleIoc, so every
                // binding to the same locator property shares one instance and whatever state it
                // holds.
                SimpleIoc.Default.Register<TestViewModel>();
                SimpleIoc.Default.Register<PatientsViewModel>();
                SimpleIoc.Default.Register<ModifyDummyNamesViewModel>();
                SimpleIoc.Default.Register<ExampleViewModel>();
                SimpleIoc.Default.Register<PasswordViewModel>();
                SimpleIoc.Default.Register<CountdownViewModel>();
                SimpleIoc.Default.Register<TimingInfoViewModel>();
                SimpleIoc.Default.Register<AboutViewModel>();
                SimpleIoc.Default.Register<NewPatientViewModel>();
                SimpleIoc.Default.Register<ChangePatientViewModel>();
                SimpleIoc.Default.Register<ChangeLanguageViewModel>();
                SimpleIoc.Default.Register<OralWmtViewModel>();
                SimpleIoc.Default.Register<CreatePasswordViewModel>();
                SimpleIoc.Default.Register<ChangePasswordViewModel>();
                SimpleIoc.Default.Register<PreferencesViewModel>();
                SimpleIoc.Default.Register<RegCodeViewModel>();
                SimpleIoc.Default.Register<PasswordResetViewModel>();
                SimpleIoc.Default.Register<AddLanguagesViewModel>();
                SimpleIoc.Default.Register<ImportViewModel>();
                SimpleIoc.Default.Register<ReportBuilderViewModel>();
                SimpleIoc.Default.Register<GroupsViewModel>();
                SimpleIoc.Default.Register<ReportViewModel>();
                SimpleIoc.Default.Register<PatientReportViewModel>();
                SimpleIoc.Default.Register<GroupsReportViewModel>();
                SimpleIoc.Default.Register<GroupsReportWAViewModel>();
                SimpleIoc.Default.Register<ChartBuilderViewModel>();
                SimpleIoc.Default.Register<ChartPreviewViewModel>();
                SimpleIoc.Default.Register<SelectBaseGroupViewModel>();
                SimpleIoc.Default.Register<ChartViewModel>();
                SimpleIoc.Default.Register<ChartCopyViewModel>();
                SimpleIoc.Default.Register<PerQuestionReportViewModel>();
                SimpleIoc.Default.Register<PerQuestionReportBuilderViewModel>();
                SimpleIoc.Default.Register<ScreenReportViewModel>();
                SimpleIoc.Default.Register<ScreenReportBuilderViewModel>();
                SimpleIoc.Default.Register<ImportAILocationViewModel>();
                // Also a singleton, so every request for ImportAILocationRow returns the same row
                // object rather than a new one.
                SimpleIoc.Default.Register<ImportAILocationRowViewModel>();
                SimpleIoc.Default.Register<AdminInfoViewModel>();
                SimpleIoc.Default.Register<BackupViewModel>();
                SimpleIoc.Default.Register<SampleAIViewModel>();
                // Last registration; a view model added to the getters below must also be
                // registered in this list to resolve.
                SimpleIoc.Default.Register<ImportInfoViewModel>();
            }
            catch (TargetInvocationException) { }
            catch (Exception e)
            {
                // Reached when any registration above throws; registrations after the failing line
                // are skipped. The error is logged rather than rethrown, so the type initializer
                // still completes and later requests for skipped types fail at resolution instead.
                // A TargetInvocationException is caught above and ignored without logging.
                string s = "ViewModelLocator.cs Exception: " + e.Message + "\r\n\r\n";
                Log.Error("ViewModelLocator.cs Exception", e);
            }
        }

        /// <summary>
        /// Setups the navigation.
        /// </summary>
        private static void SetupNavigation()
        {
            // One instance is configured here and shared; the registration below hands back this
            // same object on every resolution.
            FrameNavigationService navigationService = new FrameNavigationService();

            // Each key is the string callers pass to navigate, mapped to a XAML page by a path
            // relative to the application. Five keys are configured on this instance.
            navigationService.Configure("PatientDetailsView", new Uri("../View/PatientDetailsView.xaml", UriKind.Relative));
            navigationService.Configure("PatientsView", new Uri("../View/PatientsView.xaml", UriKind.Relative));
            navigationService.Configure("ModifyDummyNamesView", new Uri("../View/ModifyDummyNamesView.xaml", UriKind.Relative));
            navigationService.Configure("TestView", new Uri("../View/TestView.xaml", UriKind.Relative));
            navigationService.Configure("ExampleView", new Uri("../View/ExampleView.xaml", UriKind.Relative));

            // Factory registration: SimpleIoc calls the lambda on first request, and the closure
            // returns the already configured navigationService.
            SimpleIoc.Default.Register<IFrameNavigationService>(() => navigationService);
        }

        /// <summary>
        /// Main is the only getter that catches resolution errors. On failure it logs and returns
        /// null, so a binding to Main receives null instead of an exception.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                try
                {
                    // The first access constructs MainViewModel, since it was registered with
                    // createInstanceImmediately set to false.
                    return ServiceLocator.Current.GetInstance<MainViewModel>();
                }
                catch (Exception e)
                {
                    string msg = "Error getting MainViewModel from ServiceLocator.  This error will occur during Remote Debugging if you don't rebuild the solution each time before you run it with F5";
                    Log.Error(msg, e);
                    return null;
                }
            }
        }

        /// <summary>
        /// This getter and the ones after it let resolution exceptions propagate to the caller,
        /// such as the XAML binding that reads them.
        /// </summary>
        public TestViewModel Test
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TestViewModel>();
            }
        }

        /// <summary>
        /// Resolved by interface, so callers get the PlugInHost registered in the static
        /// constructor.
        /// </summary>
        public IPlugInHost PlugInHost
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IPlugInHost>();
            }
        }

        /// <summary>
        /// The same PatientsViewModel instance is returned every time, so views bound to Patients
        /// see each other's changes.
        /// </summary>
        public PatientsViewModel Patients
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PatientsViewModel>();
            }
        }

        /// <summary>
        /// The property name DummyNames differs from its type ModifyDummyNamesViewModel; bindings
        /// use the property name.
        /// </summary>
        public ModifyDummyNamesViewModel DummyNames
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ModifyDummyNamesViewModel>();
            }
        }

        public ExampleViewModel Example
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ExampleViewModel>();
            }
        }

        public DialogViewModel Dialog
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DialogViewModel>();
            }
        }

        public PasswordViewModel Password
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PasswordViewModel>();
            }
        }

        /// <summary>
        /// The property is named DelayCountdown but returns the CountdownViewModel singleton.
        /// </summary>
        public CountdownViewModel DelayCountdown
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CountdownViewModel>();
            }
        }

        /// <summary>
        /// Returns the empty TimingInfoViewModel; it has no state to bind to beyond ViewModelBase's
        /// members.
        /// </summary>
        public TimingInfoViewModel TimingInfo
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TimingInfoViewModel>();
            }
        }

        public AboutViewModel About
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AboutViewModel>();
            }
        }

        /// <summary>
        /// Because NewPatientViewModel is a singleton, reopening the view that binds to NewPatient
        /// reuses the instance and any values left in it.
        /// </summary>
        public NewPatientViewModel NewPatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<NewPatientViewModel>();
            }
        }

        public ChangePatientViewModel ChangePatient
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangePatientViewModel>();
            }
        }

        public ChangeLanguageViewModel ChangeLanguage
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangeLanguageViewModel>();
            }
        }

        public OralWmtViewModel OralWmt
        {
            get
            {
                return ServiceLocator.Current.GetInstance<OralWmtViewModel>();
            }
        }

        public CreatePasswordViewModel CreatePassword
        {
            get
            {
                return ServiceLocator.Current.GetInstance<CreatePasswordViewModel>();
            }
        }

        public ChangePasswordViewModel ChangePassword
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChangePasswordViewModel>();
            }
        }

        public PreferencesViewModel Preferences
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PreferencesViewModel>();
            }
        }

        public RegCodeViewModel RegCode
        {
            get
            {
                return ServiceLocator.Current.GetInstance<RegCodeViewModel>();
            }
        }

        public PasswordResetViewModel PasswordReset
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PasswordResetViewModel>();
            }
        }

        public AddLanguagesViewModel AddLanguages
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AddLanguagesViewModel>();
            }
        }

        /// <summary>
        /// ImportViewModel's constructor dependencies, such as services registered above, are
        /// injected on the first read of Import.
        /// </summary>
        public ImportViewModel Import
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ImportViewModel>();
            }
        }

        public ReportBuilderViewModel ReportBuilder
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ReportBuilderViewModel>();
            }
        }

        public GroupsViewModel Groups
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GroupsViewModel>();
            }
        }

        public ReportViewModel Report
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ReportViewModel>();
            }
        }

        public PatientReportViewModel PatientReport
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PatientReportViewModel>();
            }
        }

        public GroupsReportViewModel GroupsReport
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GroupsReportViewModel>();
            }
        }

        /// <summary>
        /// GroupsReportWA returns GroupsReportWAViewModel, a type registered separately from
        /// GroupsReportViewModel, so the two hold independent state.
        /// </summary>
        public GroupsReportWAViewModel GroupsReportWA
        {
            get
            {
                return ServiceLocator.Current.GetInstance<GroupsReportWAViewModel>();
            }
        }

        public ChartBuilderViewModel ChartBuilder
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChartBuilderViewModel>();
            }
        }

        public ChartPreviewViewModel ChartPreview
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChartPreviewViewModel>();
            }
        }

        public SelectBaseGroupViewModel SelectBaseGroup
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SelectBaseGroupViewModel>();
            }
        }

        /// <summary>
        /// Chart and ChartCopy resolve two distinct types, each with its own single instance.
        /// </summary>
        public ChartViewModel Chart
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChartViewModel>();
            }
        }

        public ChartCopyViewModel ChartCopy
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ChartCopyViewModel>();
            }
        }

        public PerQuestionReportViewModel PerQuestionReport
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PerQuestionReportViewModel>();
            }
        }

        public PerQuestionReportBuilderViewModel PerQuestionReportBuilder
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PerQuestionReportBuilderViewModel>();
            }
        }

        public ScreenReportViewModel ScreenReport
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ScreenReportViewModel>();
            }
        }

        public ImportAILocationViewModel ImportAILocation
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ImportAILocationViewModel>();
            }
        }

        /// <summary>
        /// Returns the single shared ImportAILocationRowViewModel registered above, not a fresh row
        /// per call.
        /// </summary>
        public ImportAILocationRowViewModel ImportAILocationRow
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ImportAILocationRowViewModel>();
            }
        }

        /// <summary>
        /// Declared after the ImportAILocation properties, though registered before them;
        /// declaration order has no effect on resolution.
        /// </summary>
        public ScreenReportBuilderViewModel ScreenReportBuilder
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ScreenReportBuilderViewModel>();
            }
        }

        public AdminInfoViewModel AdminInfo
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AdminInfoViewModel>();
            }
        }

        public BackupViewModel Backup
        {
            get
            {
                return ServiceLocator.Current.GetInstance<BackupViewModel>();
            }
        }

        public SampleAIViewModel SampleAI
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SampleAIViewModel>();
            }
        }

        /// <summary>
        /// Last exposed view model. A new one needs both a getter here and a registration in the
        /// static constructor.
        /// </summary>
        public ImportInfoViewModel ImportInfo
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ImportInfoViewModel>();
            }
        }

        /// <summary>
        /// Static, so it is called on the type, not on a locator instance. It resolves the hook
        /// manager, creating it if nothing requested it yet, and calls AllowAll on it. Any
        /// exception, including a failed resolution, is swallowed so shutdown can continue.
        /// </summary>
        public static void Cleanup()
        {
            try
            {
                // should be done before closing the main Window.
                IKeyMouseHookManager manager = ServiceLocator.Current.GetInstance<IKeyMouseHookManager>();
                // AllowAll is called on the shared hook manager instance, the same one other
                // consumers received from the container.
                manager.AllowAll();
            }
            catch (Exception) { }
        }
    }
}
