using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.View;
using VALRELIO.Helpers;
using VALRELIO.Properties;
using VALRELIO.View;
using VALRELIO.ViewModel;
using GalaSoft.MvvmLight.Threading;
using Licensing.Model;
using Licensing.Services;
using log4net;
using CommonServiceLocator;
using WPFCustomMessageBox;

namespace VALRELIO
{
    public partial class App : Application
    {
        /// <summary>
        /// The static reference to the Splash Screen Object
        /// </summary>
        public static ISplashScreen SplashScreen;

        /// <summary>
        /// Log to be used in this class
        /// </summary>
        private static readonly ILog Log;

        /// <summary>
        /// The authentication service instance.
        /// </summary>
        private IAuthenticationService _authService;

        /// <summary>
        /// The splash screen, main window object
        /// </summary>
        private SplashScreenView _splashScreenView;


        /// <summary>
        /// The splash thred
        /// </summary>
        private Thread SplashThread;

        /// <summary>
        /// Set by the splash thread once SplashScreen is assigned (or its creation failed), so the
        /// main thread never reads SplashScreen before it is set.
        /// </summary>
        private readonly ManualResetEvent _splashReady = new ManualResetEvent(false);
        
        
        
        /// <summary>
        /// Initializes the <see cref="App" /> class.
        /// </summary>
        /// <exception cref="System.Exception">Error with DispatcherHelper.Initialize</exception>
        static App()
        {
            // DeclaringType resolves to App, so entries from this class are logged under its name.
            // The static constructor runs before any instance member, so Log is set before
            // Application_Startup uses it.
            Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
            try
            {
                // MVVM Light's DispatcherHelper captures the dispatcher of the thread that calls
                // it, which here is the thread creating App. A failure is only shown and is not
                // rethrown, so start-up continues.
                DispatcherHelper.Initialize();
            }
            catch (Exception ex)
            {
                StringBuilder s = new StringBuilder("Error with DispatcherHelper.Initialize");
                s.AppendLine(ex.Message);

                if (ex.InnerException != null)
                {
                    s.AppendLine("Inner Exception: " + ex.InnerException.Message);
                }
                // Nothing is logged on this path; the message box is the only report.
                CustomMessageBox.Show(s.ToString());     
            }   
        }

        /// <summary>
        /// Handles the DispatcherUnhandledException event of the Application control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DispatcherUnhandledExceptionEventArgs"/> instance containing the event data.</param>
        private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            try
            {
                // Process unhandled exception
                StringBuilder sb = new StringBuilder("An unhandled exception just occurred: " + e.Exception.Message);
                
                if (e.Exception.InnerException != null)
                {
                    sb.AppendLine("InnerException: " + e.Exception.InnerException.Message);
                }

                Log.Error(sb.ToString(), e.Exception);

                string sCaption = "Dispatcher Unhandled Exception.  This has been logged.";

                // Marking the exception handled keeps the application running after the message
                // instead of terminating.
                e.Handled = true;
                try
                {
                    // Input is released before the message box appears. This call has its own try
                    // so that a failure here cannot suppress the message.
                    ServiceLocator.Current.GetInstance<IKeyMouseHookManager>().AllowAll();
                }
                catch (Exception ex)
                {
                    Log.Error("Application_DispatherUnhandledException", ex);
                }
                

                CustomMessageBox.Show(sb.ToString(), sCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            catch (Exception error)
            {
                // This outer catch only writes to the console and log; it shows nothing further.
                string sMessage = "Error";

                ConsoleHelper.WriteLine(sMessage + Environment.NewLine + error.Message);
                Log.Error(sMessage, error);
            }
        }

        /// <summary>
        /// Handles the Startup event of the Application control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="StartupEventArgs"/> instance containing the event data.
        /// </param>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            try
            {
                //Setup the Custom IPrincipal object.  Must be done prior to showing the Main Window
                CustomPrincipal customPrincipal = new CustomPrincipal();
                // SetThreadPrincipal sets the default principal for threads in this domain. It can
                // be set only once per domain, and threads started afterwards (the splash thread,
                // the patient-loading task) receive it.
                AppDomain.CurrentDomain.SetThreadPrincipal(customPrincipal);

                //Setup the main window's culture to the host's culture.  These actions will set the 24 hour time format and dd/mm/yyyy when applicable to the host's culture [Important for Canada] - 9/19/2012
                FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new
                    FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag)));

                // Settings are migrated first, so later steps such as the backup-folder defaults
                // in CreateDirectories read the migrated values.
                LoadSettingsFromPreviousVersion();

                // This configures log4net from the AppData copy and sets DataDirectory. It must
                // precede anything that opens the database, such as LoadPatientsAsync and the
                // version query below.
                AppConfigure();

                // The splash runs on its own thread and message loop, so it stays responsive while
                // the rest of start-up blocks this thread.
                PrepareThenShowSplashScreen();

                Log.Info("VALRELIO Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString());
                
                // Directories must exist before MainWindow builds the view models (see the note
                // below).
                CreateDirectories();

                //[NOTE: if changing any order in the below initialization section, be sure Model wasn't initialized before changes to Directory.CreateDirectory]
                // ViewModelLocator and the Main Window's ViewModel are initialzied when the MainWindow is initialzied
                MainWindow mainWindow = new MainWindow();
                Log.Info("Created MainWindow");

                Application.Current.MainWindow = mainWindow;

                // Patients load on a background task that overlaps the licence check and login.
                // The task is stored on the view model so later code can wait on it.
                LoadPatientsAsync();

                try
                {
                    // The database version is only logged; a failure here does not stop start-up.
                    DBVersion dbVersion = ServiceLocator.Current.GetInstance<IDBVersionService>().GetDBVersion();
                    Log.Info("DBVer: " + (dbVersion != null ? dbVersion.ToString() : null));
                }
                catch (Exception ex)
                {
                    Log.Error("Error", ex);
                }

                //Check License
                ICheckRegistration checkReg = new CheckRegistration(LicenseVersion.Latest);

                // The version is read once; every branch below tests this initial value, even
                // after a conversion.
                LicenseVersion licenseExists = checkReg.GetLicenseVersion();
                Log.Info("License Version: " + licenseExists.ToString());

                if (licenseExists == LicenseVersion.ValrelioSharedCredits)
                {
                    //License exists in Shared Credits license file.  WMT and VALRELIO both were previously purchased.  WMT has used all of its credits and VALRELIO is the current application.  
                    //Therefore, show the Register Code view that will then move the Shared Credits license to VALRELIO individual license
                    //Since WMT and VALRELIO were both purchased we do not want to "WaitMyTurn" (trail for WMT) nor "DriveTimeProcessing" (Trial for VALRELIO).  We only want to move the VALRELIO 
                    //credits to the new location.  Therefore, show the registration view
                    ShowRegCodeView();
                }

                // WMT shared credits are first converted without a prompt; the registration view
                // appears only if that conversion returns false. The && operator means the
                // conversion is attempted only for this version.
                if (licenseExists == LicenseVersion.WmtSharedCredits && !checkReg.ConvertFromSharedCreditsLicense())
                {
                    ShowRegCodeView();
                }
                
                //If the license versions are old, convert them
                switch (licenseExists)
                {
                    case LicenseVersion.Old_WMT:
                    case LicenseVersion.Old_Combo:
                    case LicenseVersion.Old_VALRELIO:
                        //Lets see if we can use the old license and convert it
                        checkReg = new CheckRegistration(licenseExists);
                        checkReg.ConvertFromOldLicense(licenseExists);
                        checkReg = new CheckRegistration(LicenseVersion.Latest);
                        break;
                    default:
                        break;
                }
               
                //We should check the License now
                if (checkReg.HasValidCode())
                {
                    Log.Debug("Has Valid Code");
                    _authService = ServiceLocator.Current.GetInstance<IAuthenticationService>();

                    //see if any user accounts exist
                    ObservableCollection<User> users = _authService.GetAllUsers();

                    // Both a null list and an empty list lead to account creation.
                    if (users != null && users.Count > 0)
                    {
                        //If there are user accounts then show the login view
                        PasswordView passwordView = new PasswordView();

                        // The splash is hidden so the modal view is not covered. ShowDialog blocks
                        // start-up until the view closes.
                        SplashScreen?.HideSplash();

                        passwordView.ShowDialog();
                    }
                    else
                    {
                        //If there are no user accounts then show the account creation view
                        CreatePasswordView createPasswordView = new CreatePasswordView();

                        SplashScreen?.HideSplash();

                        createPasswordView.ShowDialog();
                    }

                    //if not exiting the app and still has a valid code then show the main window
                    if (!_authService.IsAppClosing && checkReg.HasValidCode())
                    {
                        try
                        {
                            // SplashScreen is assigned on the splash thread, so it stays null
                            // until that thread has created the view.
                            if(SplashScreen != null)
                                SplashScreen.ShowSplash();
                           
                            mainWindow.Show();
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Error showing main window", ex);
                            // Rethrown so the outer handler shows the error and shuts the
                            // application down.
                            throw;
                        }
                    }
                }
                else
                {
                    Log.Info("Renaming and moving license files since checkReg.HasValidCode() returned false");
                    Dictionary<TestNames, LicenseStatusBase> licenseStatusses = checkReg.GetLicenseStatussesFromFile(); 

                    //if license has been transferred then overwrite and delete the corresponding license files
                    if (licenseStatusses != null)
                    {
                        List<string> licFilesToDelete = new List<string>();
                        // Each file's content is replaced before it is deleted, so a file that
                        // survives a failed Delete no longer holds the licence.
                        string content = "License Transferred " + DateTime.UtcNow.ToString();
                        foreach (KeyValuePair<TestNames, LicenseStatusBase> kvp in licenseStatusses)
                        {
                            if (kvp.Value.Status == LicenseStatus.Transferred)
                            {
                                switch (kvp.Key)
                                {
                                    case TestNames.Valrelio:
                                        // A transferred Valrelio licence removes the individual licence
                                        // files and their key; a transferred shared-credits
                                        // licence removes the shared files and the shared key.
                                        licFilesToDelete = new List<string>()
                                        {
                                            License.EncryptedFilePath
                                            , License.TempEncryptedFilePath
                                            , License.EncryptKeyFilePath 
                                        };
                                        break;
                                    case TestNames.ValrelioSharedCredits:
                                        licFilesToDelete = new List<string>()
                                        {
                                            EncryptedFileInfo.SharedCreditsFile
                                            , EncryptedFileInfo.SharedCreditsTempFile
                                            , License.SharedEncryptKeyFilePath 
                                        };
                                        break; 
                                    default:
                                        break;
                                }

                                // Each file has its own try, so one failure does not stop the
                                // remaining deletions.
                                foreach (string licFile in licFilesToDelete)
                                {
                                    try
                                    {
                                        if (File.Exists(licFile))
                                        {
                                            File.WriteAllText(licFile, content);
                                            
                                            File.Delete(licFile);   
                                        }                                        
                                    }
                                    catch (Exception ex)
                                    {
                                        Log.Error("Error deleting file: " + licFile, ex);
                                    }
                                }
                            }
                        }
                    }

                    try
                    {
                        // Without a valid licence the application ends here, after any transferred
                        // files have been cleared.
                        Application.Current.Shutdown();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error shutting down", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                string message = "Error in Application_Startup.  Shutting Down.";

                Log.Error(message, ex);

                StringBuilder s = new StringBuilder(message);
                s.AppendLine(Environment.NewLine + ex.Message);

                if (ex.InnerException != null)
                {
                    s.AppendLine("Inner Exception: " + ex.InnerException.Message);
                }

                CustomMessageBox.Show(s.ToString());

                // Any start-up failure ends the application once the message box has been
                // dismissed.
                Application.Current.Shutdown();
            }       
        }

        /// <summary>
        /// Moves the lic files to temp dir.
        /// </summary>
        /// <param name="files">The files.</param>
        private static void MoveInvalidLicFilesToTempDir(List<string> files)
        {
            // Each existing file is moved into TempPath. On a name clash a number is filled into
            // the "({0})" pattern to make the name unique. If the move fails, the file is deleted
            // instead, so it stays at its source path only when the delete also fails.
            foreach (string licFile in files)
            {
                try
                {
                    if (File.Exists(licFile))
                    {
                        string fileName = Path.GetFileName(licFile);
                        string modFileName = Path.Combine(StringConstants.TempPath, fileName);

                        //If a file of the same name exists in the folder then rename the license file
                        if (File.Exists(modFileName))
                        {
                            //append (#) to the file name where # is the next available number
                            modFileName = FileOperations.AppendNextNumberToFileName(modFileName, "({0})");

                            File.Move(licFile, modFileName);
                        }
                        else
                        {
                            File.Move(licFile, modFileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Error Moving file to Temp folder. Deleting file", ex);

                    try
                    {
                        File.Delete(licFile);  
                    }
                    catch (Exception exDelete)
                    {
                        Log.Error("Error deleting file", exDelete);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the Reg Code view.
        /// </summary>
        private static void ShowRegCodeView()
        {
            Log.Info("License Files do not exist");

            RegCodeView regCodeView = new RegCodeView();

            Log.Info("Created and opening RegCodeV");

            // The splash is hidden so the modal registration view is visible. ShowDialog blocks
            // start-up until that view closes.
            SplashScreen?.HideSplash();

            regCodeView.ShowDialog();
        }

        public void PrepareThenShowSplashScreen()
        {
            Log.Info("START");
            ConsoleHelper.WriteLineWithTime("START");
            
            try
            {
                // WPF windows require an STA thread. As a background thread it does not keep the
                // process alive once the application exits.
                SplashThread = new Thread(ShowSplash);
                SplashThread.SetApartmentState(ApartmentState.STA);
                SplashThread.IsBackground = true;
                SplashThread.Name = "Splash Screen";
                SplashThread.Start();
                _splashReady.WaitOne();

                // DONE: the splash thread has set SplashScreen (or failed to create it).
                ConsoleHelper.WriteLineWithTimeLogDebug("DONE", Log);
            }
            catch (Exception ex)
            {
                string message = "Error";

                ConsoleHelper.WriteLine(message + Environment.NewLine + ex.Message);
                Log.Error(message, ex);
            }
        }

        /// <summary>
        /// shows the splash.
        /// </summary>
        private void ShowSplash()
        {
            Log.Info("START");
            ConsoleHelper.WriteLineWithTime("ShowSplash() - START");     
            
            try
            {
                _splashScreenView = new SplashScreenView();
                // Other threads read this static field; it is null until this line runs.
                SplashScreen = _splashScreenView;
                _splashScreenView.Show();
                _splashReady.Set();

                // This starts the message loop the splash window needs to render and respond. It
                // blocks this thread until its dispatcher shuts down, so DONE is written only
                // after that.
                Dispatcher.Run();
                
                ConsoleHelper.WriteLineWithTimeLogDebug("ShowSplash() - DONE", Log);
            }
            catch (Exception ex)
            {
                string message = "Error";

                ConsoleHelper.WriteLine(message + Environment.NewLine + ex.Message);
                Log.Error(message, ex);
                _splashReady.Set();
            }
        }

        /// <summary>
        /// Loads the patients async.
        /// </summary>
        public static void LoadPatientsAsync()
        {
            Log.Info("START");
            ConsoleHelper.WriteLine("App.Xaml: LoadPatientsAsync - START");
            MainViewModel mainVM = ServiceLocator.Current.GetInstance<MainViewModel>();
            // PopulatePatients runs on a thread-pool task, not on the UI thread.
            mainVM.PopulatePatientsTask = System.Threading.Tasks.Task.Factory.StartNew(mainVM.PopulatePatients);
            ConsoleHelper.WriteLine("App.Xaml: LoadPatientsAsync - END");
        }

        /// <summary>
        /// Loads the settings from previous version.
        /// </summary>
        private void LoadSettingsFromPreviousVersion()
        {
            Log.Info("START");
            //Migrate settings from old version
            if (Settings.Default.SettingsUpgradeRequired)
            {
                // The flag is cleared and saved immediately, so the copy from the previous
                // version's settings runs only while SettingsUpgradeRequired is still true.
                Settings.Default.Upgrade();
                Settings.Default.SettingsUpgradeRequired = false;
                Settings.Default.Save();
            }
        }

        

        /// <summary>
        /// Logs the OS info.
        /// </summary>
        private void LogOSInfo()
        {
            // The WMI query is skipped entirely unless debug logging is enabled.
            if (Log.IsDebugEnabled)
            {
                object caption = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem")
                            .Get()
                            .Cast<ManagementObject>()
                            .Select(x => x.GetPropertyValue("Caption"))
                            .FirstOrDefault();
                // FirstOrDefault yields null when WMI returns no rows, which is logged as
                // "Unknown".
                string os = caption != null ? caption.ToString() : "Unknown";

                Log.Debug("OS: " + os);
            }
        }

        

        /// <summary>
        /// Creates the directories.
        /// </summary>
        private void CreateDirectories()
        {
            try
            {
                Log.Debug("CreateDirectories - START");

                // An empty backup folder setting falls back to the documents path. The value is
                // stored in Settings for later readers but is not saved here.
                if (string.IsNullOrEmpty(Settings.Default.WmtBackupFolder))
                {
                    Settings.Default.WmtBackupFolder = StringConstants.WmtDocumentsPath;
                }
               
                if (string.IsNullOrEmpty(Settings.Default.ValrelioBackupFolder))
                {
                    Settings.Default.ValrelioBackupFolder = StringConstants.ValrelioDocumentsPath;                    
                }

                // The defaults above must be applied first, so the WMT subfolder is never combined
                // with an empty ValrelioBackupFolder.
                List<string> dirs = new List<string>
                {
                    Settings.Default.WmtBackupFolder
                    , Settings.Default.ValrelioBackupFolder
                    , Path.Combine(Settings.Default.ValrelioBackupFolder, VALRELIO.Resources.ValrelioResources.WmtAbbreviation)
                    , StringConstants.ValrelioAppDataPath
                    , StringConstants.WmtAppDataPath
                    , StringConstants.TempPath
                    , StringConstants.MciDocumentsPath
                    , StringConstants.ValrelioCommonPath
                    , StringConstants.WmtCommonPath
                    , StringConstants.WmtCommonImagesPath
                    , StringConstants.AIAppDataPath
                    , StringConstants.AICommonPath
                };

                
                foreach (string dir in dirs)
                {
                    try
                    {
                        // CreateDirectory does nothing for a folder that already exists. Each
                        // folder has its own try, so one bad path does not stop the others.
                        Directory.CreateDirectory(dir);             
                    }
                    catch (Exception ex)
                    {
                        string message = "Error creating directory";

                        if (dir != null)
                        {
                            message += ": " + dir;
                        }

                        Log.Error(message, ex);
                    }
                }

                // The access check also covers folders whose creation failed above.
                VerifyDirectoriesAccess(dirs);

                Log.Debug("CreateDirectories - END");
            }
            catch (Exception ex)
            {
                Log.Error("Error in CreateDirectories", ex);
            }
        }

        /// <summary>
        /// Verifies the directories access.
        /// </summary>
        /// <param name="dirs">The dirs.</param>
        /// <returns>bool</returns>
        private bool VerifyDirectoriesAccess(List<string> dirs)
        {
            Log.Debug("START");
            bool allValid = true;

            foreach (string dir in dirs)
            {
                try
                {
                    // Only UnauthorizedAccessException is caught here. Any other exception, such
                    // as for a missing folder, ends the loop and is caught in CreateDirectories.
                    Directory.GetAccessControl(dir);
                }
                catch (UnauthorizedAccessException ex)
                {
                    allValid = false;
                    string message = "You do not have read-write access to this folder: " + dir + "\r\n\r\nPlease talk to your IT administrator to ensure read-write access to this folder or the VALRELIO may not function correctly.";
                    Log.Error(message, ex);
                    ConsoleHelper.WriteLine(message);
                    // One message box is shown for each inaccessible folder.
                    CustomMessageBox.Show(message, "Error accessing folder", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            Log.Debug("END allValid:" + allValid);
            return allValid;
        }
        
        /// <summary>
        /// Configures the log4Net path and the database connection settings.
        /// </summary>
        private void AppConfigure()
        {
            try
            {
                //Copy log4net xml file to the correct location [Application data folder] if it doesn't already exist
                if (!File.Exists(Log4NetHelper.FULL_PATH))
                {
                    // File.Copy does not create parent folders, so the AppData folder is created
                    // first. An existing AppData copy is never overwritten, so edits to it survive
                    // reinstalls.
                    Directory.CreateDirectory(StringConstants.ValrelioAppDataPath);

                    string installLogPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "valrelio.log4net.config");

                    if (File.Exists(installLogPath))
                    {
                        File.Copy(installLogPath, Log4NetHelper.FULL_PATH);
                    }
                }
            }
            catch (Exception ex1)
            {
                string message = ex1.Message;

                if(ex1.InnerException != null)
                {
                    message += Environment.NewLine + Environment.NewLine + ex1.InnerException.Message;
                }

                CustomMessageBox.Show("Error copying valrelio.log4net.config from installation directory to AppData" + Environment.NewLine + Environment.NewLine  + message);
            }

            try
            {
                // LogPath is set before Configure because the configuration file is read during
                // that call.
                GlobalContext.Properties["LogPath"] = Log4NetHelper.FOLDER;
                log4net.Config.XmlConfigurator.Configure(new FileInfo(Log4NetHelper.FULL_PATH));

                Log.Debug("AppConfigure - START");

                // DataDirectory is the value substituted for |DataDirectory| in connection
                // strings.
                AppDomain.CurrentDomain.SetData("DataDirectory", StringConstants.ValrelioAppDataPath);

                string assemblyPath = Assembly.GetEntryAssembly().Location;
                Log.Debug("assemblyPath: " + assemblyPath);

                List<string> sectionNames = new List<string>()
                {
                    "connectionStrings"
                };

                // Encrypts the connectionStrings section of the config file that belongs to the
                // entry executable, named from its path.
                EncryptConfig.Instance.EncryptConfigSections(Path.GetFileName(assemblyPath), sectionNames);
            }
            catch (Exception ex)
            {
                string message = "Error setting database connection";

                Log.Error(message, ex);
                CustomMessageBox.Show(message);
            }

            Log.Debug("AppConfigure Finished");
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Application.Exit"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.Windows.ExitEventArgs"/> that contains the event data.</param>
        protected override void OnExit(ExitEventArgs e)
        {
            Log.Debug("START");         
            base.OnExit(e);

            try
            {
                // Both calls share one try, so a failure in AllowAll also skips LoadComplete.
                ServiceLocator.Current.GetInstance<IKeyMouseHookManager>().AllowAll();
                SplashScreen?.LoadComplete();
                Log.Debug("END");
            }
            catch (Exception ex)
            {
                Log.Error("Error allowing keyhook keys", ex);
            }

            Log.Debug("END");
        }
    }
}
