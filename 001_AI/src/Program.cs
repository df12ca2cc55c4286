/*
 * Entry point of the application. A "/u=value" argument only launches msiexec to uninstall that
 * value and then returns. Otherwise a named mutex keeps the application to a single instance, and
 * the environment is logged. Globals, visual styles, data directories, databases and copied
 * resource and config files are then set up, in that order. Last, CheckRegistration picks the form
 * to run with Application.Run: the password dialog when the license files exist and the use count
 * is valid, the registration form when there is nothing to carry over, or a conversion of an old
 * name key into a new registration code.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using VALRELIO.Contracts.Resources;
using Shared;
using System.Threading;
using System.Globalization;
using System.Reflection;
using log4net;
using log4net.Config;
using System.Security;


namespace AI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Culture objects rebuilt from the current, UI and invariant culture names; they are used
        /// only for the startup log lines.
        /// </summary>
        static readonly CultureInfo Cc = new CultureInfo(CultureInfo.CurrentCulture.ToString());
        static readonly CultureInfo Cuic = new CultureInfo(CultureInfo.CurrentUICulture.ToString());
        static readonly CultureInfo Ic = new CultureInfo(CultureInfo.InvariantCulture.ToString());
        
        /// <summary>
        /// Its database is created at the end of InitializeFiles, after the common data folders
        /// exist.
        /// </summary>
        private static readonly AICustomGroupsDB _aiCustomGroupsDB = new AICustomGroupsDB();      

        [STAThread]
        static void Main(string[] args)
        {
            // Set before XmlConfigurator.Configure runs, so a log4net configuration that refers to
            // the LogPath property can resolve it.
            log4net.GlobalContext.Properties["LogPath"] = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso AI");     

            foreach (string arg in args)
            {
                // "/u=code" splits into "/u" and "code", and only the part after the first '='
                // reaches msiexec. A bare "/u" with no '=' leaves one element, and argSplit[1]
                // throws IndexOutOfRangeException.
                var argSplit = arg.Split('=');
                if (argSplit[0] == "/u")
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo(Environment.GetFolderPath(Environment.SpecialFolder.System) + @"\msiexec.exe", "/x " + argSplit[1]);
                    // The uninstaller is started without waiting for it, and the application ends
                    // at once.
                    Process.Start(startInfo);                      
                    return;
                }
            }

            bool noError;
            // noError is false when another process already owns the "AI_mutex" name, and this
            // instance then exits silently.
            var mutex = new Mutex(true, "AI_mutex", out noError);
            if (!noError)
            {
                return;
            }

            String act_user = SystemInformation.UserName;
            String env_user = Environment.UserName;

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (identity != null)
            {
                var isAdmin = new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);

                try
                {
                    // Loads log4net configuration; log calls before this point are not written by
                    // a configured appender.
                    XmlConfigurator.Configure();

                    log.Info("AI Application Started");
                    log.Info("Current Culture: " + Cc.Name);
                    log.Info("Current UI Culture: " + Cuic.Name);
                    log.Info("Invariant Culture: " + Ic.Name);
                    log.Info("SystemInfo User: " + act_user);
                    log.Info("Environment User: " + env_user);
                    log.Info("Windows Identity: " + identity.Name);
                    log.Info("Has admin privileges?: " + isAdmin);
                    log.Info("AI Version: 5.0.0 - Feb 7 '14");

                    InitializeGlobals();
                    // EnableVisualStyles and SetCompatibleTextRenderingDefault must run before any
                    // window is created, which happens only later in CheckRegistration.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // 5/1/2012 -- Updated to create folders AND copy files if needed
                    InitializeFiles();

                    // Application.Run is called inside CheckRegistration, so this call blocks for
                    // the whole session and the end log line is written only after the forms
                    // close.
                    CheckRegistration();
                    // Keeps the mutex reachable until after the session, so it is not collected
                    // and released early, which would let a second instance start.
                    GC.KeepAlive(mutex);

                    log.Info("AI Application Ended");

                }
                catch (SecurityException securityException)
                {
                    log.Fatal("Security Exception encountered within the AI program.  May need to increase to partial or full trust if running from a network drive.", securityException);

                    ErrorMsg.ShowError("Security Exception encountered within the AI program.  May need to increase to partial or full trust if running from a network drive.  Please contact your network administrator for further assistance.\n\n" + securityException.Message, "Insufficient security permissions granted to AI");
                }
            }
        }

        /// <summary>
        /// Creates the default data directory and the common path, including any missing parents. A
        /// failure is logged and shown, and the loop moves on to the next folder instead of
        /// stopping.
        /// </summary>
        private static void CreateAIDataDirectories()
        {      
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var aiDefaultCommonDataLocation = Util.AIDefaultDirectory;;            
            var directoryNames = new [] { aiDefaultCommonDataLocation, StringConstants.AICommonPath };
           
              foreach (var t in directoryNames)
            {
                if (!Directory.Exists(t))
                {
                    try
                    {
                        Directory.CreateDirectory(t);
                    }
                    catch (Exception ex)
                    {                      
                        log.Error("Could not create folder: '" + t + "'", ex);
                        ErrorMsg.ShowError("Could not create folder: '" + t + "'" + "\n\n" + ex.Message, "Error");                       
                    }
                }
            }

            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Chooses the first form from the registration files. If either the config or the
        /// encryption key file is missing, it tries to carry over an old use count; otherwise it
        /// checks the stored use count and opens the password dialog.
        /// </summary>
        private static void CheckRegistration()
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            var regCode = RegCode.Instance;

            if (!File.Exists(FileOperations.AIConfigFilePath) || !File.Exists(FileOperations.AIEncryptKeyFilePath))
            {
                var regCode2 = new RegistrationCode();
                // A positive old count is converted into a new code, rather than sending the user
                // to the registration form.
                if (regCode2.NumOldUses > 0)	// if 0, can't simply copy what is currently in the file.  Need to generate null pass.
                {
                    // If the old name key file is absent, nothing is shown and the application
                    // simply ends.
                    if (File.Exists(FileOperations.Old_NameKey_FilePath))
                    {
                        var currentNameKey = FileOperations.ReadFileLine("Name_Key.txt");
                        var randomNum = -1;

                        // A name key of "0" or empty leaves randomNum at -1, which fails the range
                        // test below and reports an error.
                        if (currentNameKey != "0" && currentNameKey != string.Empty)
                        {
                            randomNum = RegCode.GetRandomSessionID();
                        }

                        // The session ID must have four or five digits (1000 to 99999) before it
                        // is used to build the code.
                        if (randomNum >= 1000 && randomNum <= 99999)
                        {
                            var regcode = RegCode.CreateBlakeRegCode(currentNameKey, randomNum.ToString(), regCode2.NumOldUses, 16);
                            // Decoding the new code with the same key, ID and length must give
                            // back the old count. Only after this round trip agrees is the code
                            // written to file.
                            var originalNumUses = RegCode.DecryptBlakeCodeToNumUses(regcode, currentNameKey, randomNum.ToString(), 16);

                            if (originalNumUses != regCode2.NumOldUses)
                            {
                                Shared.ErrorMsg.ShowAndLog("Error verifying registration information");
                                return;
                            }
                            else
                            {
                                var isRegCodeTxtFileOK = regCode.WriteRegCodeInfoToFile(regcode, currentNameKey, randomNum.ToString());
                                if (isRegCodeTxtFileOK)
                                {
                                    // Old config files are removed only after the new registration
                                    // data has been saved, so a failed save leaves them in place.
                                    FileOperations.DeleteOldConfigFiles();
                                    Application.Run(new FrmPassword());
                                    return;
                                }
                                else
                                {
                                    Shared.ErrorMsg.ShowAndLog("Error saving registration information");
                                    return;
                                }
                            }
                        }
                        else
                        {
                            Shared.ErrorMsg.ShowError("Error verifying remaining number of uses.", "Error");
                            log.Error("Error verifying remaining number of uses from old code (before code gen 2).  May want to check the blackhole_AI.txt file for an old uninstall code");
                            return;
                        }
                    }
                    return;
                }

                //if old code number is 0, this will display the registration screen.
                Application.Run(new RegistrationCode());
                return;
            }
            else
            {
                FileOperations.DeleteOldConfigFiles();
                // Both files exist here, and any count of zero or more is accepted; a negative
                // count is treated as a corrupt license.
                if (regCode.NumUses >= 0)
                {
                    Application.Run(new FrmPassword());
                    return;
                }
                else
                {
                    Shared.ErrorMsg.ShowAndLog("License File was corrupt.  Please try again.");
                    Application.Exit();
                    return;
                }
            }
        }

        /// <summary>
        /// Order matters: folders are created before the databases and copies that go into them.
        /// The patients table is emptied on each start.
        /// </summary>
        private static void InitializeFiles()
        {
            CreateAIDataDirectories();           
            AIPatientsDB.CreateDatabase();
            AIPatientsDB.ClearPatientsTable("PATIENTS");
                    

            // Resource folders, the groups database and msftedit.dll are overwritten from the
            // install folder on each run, so they always match the installed copy.
            Util.CopyFolder(Application.StartupPath + "\\RTF_Files", StringConstants.AICommonPath + "\\RTF_Files");
            Util.CopyFolder(Application.StartupPath + "\\PDF_Files", StringConstants.AICommonPath + "\\PDF_Files");
            Util.CopyFileOverwrite(Application.StartupPath + "\\AI_Groups.sdf", StringConstants.AICommonPath + "\\AI_Groups.sdf");
            Util.CopyFileOverwrite(Application.StartupPath + "\\msftedit.dll", StringConstants.AICommonPath + "\\msftedit.dll");

            // Config and key files are copied only when absent, so values already saved in the
            // default directory survive a restart.
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Config.txt", Util.AIDefaultDirectory + "\\Config.txt");
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Config2.txt", Util.AIDefaultDirectory + "\\Config2.txt");
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Config3.txt", Util.AIDefaultDirectory + "\\Config3.txt");
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Config4.txt", Util.AIDefaultDirectory + "\\Config4.txt");
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Config_Key.txt", Util.AIDefaultDirectory + "\\Config_Key.txt");
            Util.CopyFileNoOverwrite(Application.StartupPath + "\\Name_Key.txt", Util.AIDefaultDirectory + "\\Name_Key.txt");
            
            try
            {
                // Creating a folder that already exists does nothing. A failure here is only
                // logged, with no message shown, and startup continues.
                System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\MCI");
            }
            catch (Exception ex)
            {
                log.Error("Could not create MCI folder within MyDocuments.  Folderpath attempted: " + System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\MCI", ex);
            }

            _aiCustomGroupsDB.CreateDatabase();
        }

        /// <summary>
        /// Creates an empty Config_Key.txt in the default directory if it is missing, disposing the
        /// new file stream at once so the file is not left open. Either way it then sets the
        /// attributes to Hidden alone, which also clears attributes such as ReadOnly.
        /// </summary>
        private static void CreateConfigKeyFile()
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var filename = string.Format("{0}\\Config_Key.txt", Util.AIDefaultDirectory);    

            if (!File.Exists(filename))
            {
                using (File.Create(filename))
                {
                }
                File.SetAttributes(filename, FileAttributes.Hidden);
            }
            else
            {
                File.SetAttributes(filename, FileAttributes.Hidden);
            }

            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same as CreateConfigKeyFile, but for Name_Key.txt: creates an empty file if missing and
        /// sets Hidden as the only attribute.
        /// </summary>
        private static void CreateNameKeyFile()
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var filename = string.Format("{0}\\Name_Key.txt", Util.AIDefaultDirectory);
           
            if (!File.Exists(filename))
            {
                using (File.Create(filename))
                {
                }
                File.SetAttributes(filename, FileAttributes.Hidden);
            }
            else
            {
                File.SetAttributes(filename, FileAttributes.Hidden);
            }

            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private static void InitializeGlobals()
        {
            // Called from Main before visual styles are enabled and before any form is created.
            Resources.InitializeImageList();
        }
    }
}
