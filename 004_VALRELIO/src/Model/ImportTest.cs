/*
 * Provides the shared base for importing test data: a subclass supplies Initialize and Import,
 * while this base finds where import files live and reads patients from CSV rows. The constructor
 * that takes a test name reads the saved import type and location from application Settings, under
 * keys prefixed with the test's name, and from them sets ImportFilePath or ImportFolder. When
 * nothing usable is saved, it falls back to a per-test registry value or a Documents subfolder.
 * GetMostRecentBackupFilePath searches ImportFolder, then an optional second folder, for the
 * newest dated backup file. ReadCsvPatient builds a Patient from the current CSV row and records
 * it in both the caller's list and Patients.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CsvHelper;
using VALRELIO.Contracts.Services;
using VALRELIO.ViewModel;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Properties;

using log4net;

using CommonServiceLocator;
using Microsoft.Win32;

namespace VALRELIO.Model
{
    public abstract class ImportTest : BaseEntity
    {
        #region Reg Keys

        /// <summary>
        /// The {0} slot takes the test's acronym, and the resulting path is opened under
        /// RegKeyRoot.
        /// </summary>
        protected const string REG_KEY_PATH_FORMAT_STRING = @"SOFTWARE\Green and Zalnevex\{0}\Settings";
        public const string REG_KEY_NAME = @"BackupDir";
        /// <summary>
        /// These suffixes are appended to TestName.Name to form per-test Settings keys; a test
        /// named "Foo" stores its type under "FooImportType".
        /// </summary>
        const string IMPORT_LOCATION_STR = "ImportLocation";
        const string IMPORT_TYPE_STR = "ImportType";
        const string IS_IMPORT_MASTER_STR = "IsImportMaster";

        #endregion

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public abstract void Initialize();
        public abstract void Import(List<Patient> existingPatients);

        #region Public Properties

        public string ImportFolder { get; set; }
        public virtual string LastNameHeader { get; set; }
        public virtual string FirstNameHeader { get; set; }
        public virtual string DateOfBirthHeader { get; set; }
        public virtual string TestTypeHeader { get; set; }

        public RegistryKey RegKeyRoot { get; set; }
        public string RegKeyPath { get; }

        public TestName TestName { get; }

        public bool IsImportMaster
        {
            // The getter reads Settings on every access rather than the cached field, so it
            // reflects values written by SetAIImportType as well.
            get { return GetIsImportMasterFromSettings(); }
            set
            {
                // The cached field changes only after Settings accepts and saves the value; on
                // failure it keeps its old value and the error is logged.
                var isSuccessful = SetIsImportMasterInSettings(value);
                if (isSuccessful)
                    _isImportMaster = value;
                else
                    Log.Error("Error setting IsImportMaster in Settings");
            }
        }

        public AIImportTypes ImportType { get; set; }

        #endregion

        /// <summary>
        /// This is resolved as a field initializer, so the service locator must be configured
        /// before any ImportTest is constructed.
        /// </summary>
        private readonly IValrelioDialogService _dialogService = ServiceLocator.Current.GetInstance<IValrelioDialogService>();

        #region Constructors 

        /// <summary>
        /// Resolved again from the locator on each access.
        /// </summary>
        public IWmtService WmtService => ServiceLocator.Current.GetInstance<IWmtService>();

        public List<Patient> Patients { get; set; }

        /// <summary>
        /// Compared against lower-cased file names in GetBackupFilePath, so it must stay lower case
        /// and four characters long, dot included.
        /// </summary>
        private string _backupFileExtension = ".bak";

        protected System.Globalization.CultureInfo _cultureInfo =
            System.Globalization.CultureInfo.CurrentCulture;

        /// <summary>
        /// Starts as true, the same fallback GetIsImportMasterFromSettings uses.
        /// </summary>
        protected bool _isImportMaster = true;

        public ImportTest()
        {
            Patients = new List<Patient>();
            LastNameHeader = "Last Name";
            FirstNameHeader = "First Name";
            DateOfBirthHeader = "Date Of Birth";
            TestTypeHeader = "Test Type";
            // Initialize runs before a chained constructor assigns TestName, RegKeyPath or
            // ImportFilePath, so an override cannot rely on those values.
            Initialize();
        }

        public ImportTest(TestName testName, RegistryKey regKeyRoot, BackupFileExtensions backupFileExtension = BackupFileExtensions.Bak) : this()
        {
            TestName = testName;
            // Any extension value not covered by either case keeps the ".bak" default.
            switch (backupFileExtension)
            {
                case BackupFileExtensions.Bak:
                    _backupFileExtension = ".bak";
                    break;
                case BackupFileExtensions.Csv:
                    _backupFileExtension = ".csv";
                    break;
            }

            // RegKeyPath and RegKeyRoot must be set before GetDefaultImportFolder runs below, and
            // TestName before any Settings lookup, because those keys start with TestName.Name.
            RegKeyPath = string.Format(REG_KEY_PATH_FORMAT_STRING, testName.Acronym);
            RegKeyRoot = regKeyRoot;

            ImportType = GetImportTypeFromSettings();
            var importLocation = GetImportLocationFromSettings();
            if (ImportType == AIImportTypes.ImportFile) //If the saved selection was to "Import a file", then ImportFilePath was saved in the Settings, not the ImportFolder
            {
                // The ImportFilePath setter also sets ImportFolder to the file's directory.
                ImportFilePath = importLocation;
            }
            else if (ImportType == AIImportTypes.DefaultFolder)
            {
                ImportFolder = GetDefaultImportFolder();
            }
            else
            {
                // Any other type, such as DoNotImport, uses the saved location, or the default
                // folder when none was saved.
                ImportFolder = string.IsNullOrEmpty(importLocation) ? GetDefaultImportFolder() : importLocation;
            }
        }

        public AIImportTypes GetImportTypeFromSettings()
        {
            AIImportTypes importType;
            try
            {
                // A missing key or a null value throws and is caught below; an unparsable string
                // falls back to DefaultFolder. The string "Default Folder" written by
                // SetIsImportMasterInSettings does not parse, but it reaches the same
                // DefaultFolder result.
                if (!Enum.TryParse(Settings.Default[TestName.Name + IMPORT_TYPE_STR].ToString(),
                        out importType))
                        importType = AIImportTypes.DefaultFolder;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                importType = AIImportTypes.DefaultFolder;
            }
            return importType;
        }

        private string GetImportLocationFromSettings()
        {
            var importLocation = string.Empty;
            try
            {
                // Any failure to read leaves the empty string, which the constructor treats as "no
                // saved location".
                importLocation = Settings.Default[TestName.Name + IMPORT_LOCATION_STR].ToString();
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            return importLocation;
        }

        public bool GetIsImportMasterFromSettings()
        {
            try
            {
                var value = Settings.Default[TestName.Name + IS_IMPORT_MASTER_STR];
                // A missing key or a non-bool value makes the method return true.
                if (value is bool)
                    return (bool)value;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            return true;
        }

        internal string GetDefaultImportFolder()
        {
            // Reads the BackupDir value under this test's registry key. Only a non-empty result is
            // used.
            string backupDir =
                RegHelper.GetRegKeyValue(
                    RegKeyRoot,
                    RegKeyPath,
                    REG_KEY_NAME);
            // Fallback path; for acronym "ABC" this is the user's Documents folder plus "ABC".
            string defaultBackupDir = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                TestName.Acronym);
            if (string.IsNullOrEmpty(backupDir))
            {
                try
                {
                    // Writes the fallback back to the registry so later reads find it. A failure
                    // here is logged and ignored, and the fallback is still returned.
                    RegKeyRoot.CreateSubKey(RegKeyPath).SetValue(REG_KEY_NAME, defaultBackupDir);
                }
                catch (System.Security.SecurityException securityException)
                {
                    Log.Warn("Not a big deal - SecurityException", securityException);
                }
                catch (UnauthorizedAccessException exe)
                {
                    Log.Info("Not a big deal - UnauthorizedAccessException", exe);
                }
                catch (Exception exc)
                {
                    Log.Error("Error", exc);
                }
            }
            return (!string.IsNullOrEmpty(backupDir))
                ? backupDir
                : defaultBackupDir;
        }

        public bool SetAIImportLocation(string location)
        {
            try
            {
                // This only sets the in-memory value. It persists when Settings.Default.Save runs,
                // as SetIsImportMasterInSettings does.
                Settings.Default[TestName.Name + IMPORT_LOCATION_STR] = location;
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return false;
            }
        }

        public bool SetAIImportType(AIImportTypes importType)
        {
            try
            {
                Settings.Default[TestName.Name + IMPORT_TYPE_STR] = importType.ToString();
                // Choosing DoNotImport stores IsImportMaster as false; every other type stores
                // true.
                Settings.Default[TestName.Name + IS_IMPORT_MASTER_STR] = (importType != AIImportTypes.DoNotImport); //If user has selected an import option, they *always* want to import.
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return false;
            }
        }

        internal bool SetIsImportMasterInSettings(bool isChangingToImport)
        {
            try
            {
                var testName = TestName.Name;
                // A missing or null ImportType entry throws here, so the method returns false and
                // nothing is saved.
                var importTypeStr = Settings.Default[testName + IMPORT_TYPE_STR].ToString();
                var isValidAIImportType = Enum.TryParse(importTypeStr, out AIImportTypes importType);
                if (isChangingToImport)
                {
                    // An empty type, a value that parses as DoNotImport, or the literal "Do Not
                    // Import" counts as uninitialized. Turning import on then resets location and
                    // type to the default folder.
                    if (string.IsNullOrEmpty(importTypeStr) || ((isValidAIImportType
                                                                && importType == AIImportTypes.DoNotImport)
                                                                    || importTypeStr == "Do Not Import")) //If the import location or type were not yet initialized, then set the type to Default
                    {
                        Settings.Default[testName + IMPORT_LOCATION_STR] = PreferencesViewModel.GetDefaultImportFolder(this);
                        Settings.Default[testName + IMPORT_TYPE_STR] = "Default Folder";
                    }
                }
                // The flag is written whichever way it changes. Save also persists any values set
                // earlier through SetAIImportLocation or SetAIImportType.
                Settings.Default[TestName.Name + IS_IMPORT_MASTER_STR] = isChangingToImport;
                Settings.Default.Save();
                return true;
            }
            catch (Exception ex)
            {
                var msg = "Error";
                Log.Error(msg, ex);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// This path sets no TestName, registry root or registry path, so the Settings and registry
        /// helpers above need TestName assigned before they are used.
        /// </summary>
        public ImportTest(string importFilePath) : this()
        {
            ImportFilePath = importFilePath;
        }

        #region Private Methods

        private string _importFilePath = string.Empty;
        public string ImportFilePath
        {
            get { return _importFilePath; }
            set
            {
                Set(() => ImportFilePath, ref _importFilePath, value);
                // The folder follows the file; "C:\data\ABC200115.bak" gives "C:\data".
                ImportFolder = Path.GetDirectoryName(_importFilePath);
            }
        }

        protected bool ImportFilePathExists()
        {
            if (!string.IsNullOrEmpty(ImportFilePath))
            {
                // Only checked when a path is set. An empty path counts as missing and is logged
                // at debug level.
                return FileOperations.FileExistsFast(ImportFilePath);
            }
            else
            {
                Log.Debug("ImportFilePath is null or empty");
                return false;
            }
        }

        #region ReadCsvPatient

        /// <summary>
        /// Expects the reader to be on a data row after the header row has been read. A missing
        /// required column throws inside the try, and the method then returns null.
        /// </summary>
        public Patient ReadCsvPatient(CsvReader csv, List<Patient> existingPatients, bool setReadonly = true)
        {
            try
            {
                //Import patient

                string lastName  = csv.GetField<string>(LastNameHeader);
                string firstName = csv.GetField<string>(FirstNameHeader);
                Gender gender = csv.GetField<Gender>("Gender", new CsvGenderConverter());

                DateTime? dateOfBirth = csv.GetField<DateTime?>(DateOfBirthHeader, new CsvDateTimeConverter());
                Education education = csv.GetField<Education>("Education", new CsvEducationConverter());
                // Optional columns: when a header is absent, the out string stays null.
                csv.TryGetField("Diagnosis", out string diagnosisStr);
                csv.TryGetField("Subcategory", out string subDiagnosisStr);

                csv.TryGetField("Specify Other", out string specifyStr);
                
                // A row with an empty first or last name yields null and is added to neither list.
                if (!String.IsNullOrEmpty(firstName) && !String.IsNullOrEmpty(lastName))
                {
                    var pat = new Patient
                    {
                        FirstName = firstName,
                        LastName = lastName
                    };
                    var diagnosis = WmtService.GetDiagnosisByName(diagnosisStr);
                    SubDiagnosis subDiagnosis = null;
                    if (diagnosis != null)
                        subDiagnosis = diagnosis.SubDiagnoses.FirstOrDefault(s => s.Name.Equals(subDiagnosisStr));

                    pat.Gender = gender;

                    if (dateOfBirth.HasValue)
                    {
                        pat.DateOfBirth = new DateOfBirth(dateOfBirth.Value);
                    }

                    pat.Education = education;
                    if (diagnosis != null)
                        pat.Diagnosis = diagnosis;

                    if (subDiagnosis != null)
                    {
                        pat.SubDiagnosis = subDiagnosis;
                    }

                    if (!String.IsNullOrEmpty(specifyStr))
                    {
                        pat.Specify = specifyStr;
                    }

                    pat.IsReadOnly = setReadonly;

                    // Equality here uses Patient.Equals. A new patient goes into both the caller's
                    // list and this import's Patients list, so Patients holds only patients this
                    // import added.
                    if (!existingPatients.Contains(pat))
                    {
                        existingPatients.Add(pat);
                        Patients.Add(pat);
                    }

                    // For a duplicate row, the earlier matching instance is returned instead of
                    // the newly built one, so callers always work with the instance stored in the
                    // list.
                    return existingPatients.FirstOrDefault(p => p.Equals(pat)) ?? pat;
                }
            }
            catch (Exception exc)
            {
                Log.Error("Error importing Patient with CsvReader", exc);
            }
            return null;
        }

        #endregion 

        public string GetMostRecentBackupFilePath(string secondaryImportFolder = null)
        {
            Log.Info(" STARTED - " + ImportFolder + ", " + TestName.Acronym + ", " + _backupFileExtension);
            string resultPath  = null;

            Log.Debug("ImportFolder: " + ImportFolder);
            // GetBackupFilePath returns null when no file matches and an empty string on a blank
            // folder or an error. Both cases trigger the secondary search.
            resultPath = GetBackupFilePath(ImportFolder);

            //If no backup file was found in the backup directory and a resource directory was given
            if (string.IsNullOrEmpty(resultPath) && !string.IsNullOrEmpty(secondaryImportFolder))
            {
                Log.Debug("Checking secondaryImportFolder: " + secondaryImportFolder);
                resultPath = GetBackupFilePath(secondaryImportFolder);
            }

            //Return result path
            if (resultPath != null)
            {
                Log.Info(" DONE - " + resultPath);
                return resultPath; 
            }
            else
            {
                Log.Info(" DONE - null");
                return null;
            }
        }

        private string GetBackupFilePath(string importDir)
        {
            Log.Info("START");
            try
            {
                if (String.IsNullOrEmpty(importDir))
                {
                    Log.Warn("importDir is null or empty");
                    return String.Empty;
                }

                string resultPath = null;

                // Checks that the six characters after the acronym are digits; no anchors are
                // needed because exactly six characters are tested.
                var regEx = new Regex(@"\d{6}");

                if (FileOperations.DirExistsFast(importDir))
                {
                    Log.Debug("Dir Exists");
                    var files = Directory.GetFiles(importDir);
                    DateTime mostRecentDate = DateTime.MinValue;

                    foreach (string fullFilePath in files)
                    {
                        string fileNameWithoutPath = Path.GetFileName(fullFilePath);
                        Log.Debug(@"--fileNameWithoutPath: " + fileNameWithoutPath);

                        // For acronym "ABC", a match looks like "ABC200115.bak", which is 3 + 6 +
                        // 4 = 13 characters. The acronym prefix check is case-sensitive, while the
                        // extension check lower-cases the name first.
                        int expectedFileNameLength = TestName.Acronym.Length + 6 + 4; //Acronym (3) + 6 numbers + '.bak' or '.csv'
                        if (fileNameWithoutPath.StartsWith(TestName.Acronym)
                            && (fileNameWithoutPath.Length == expectedFileNameLength) //Acronym (3) + 6 numbers + ".bak"/".csv"
                            && regEx.Match(fileNameWithoutPath.Substring(TestName.Acronym.Length, 6)).Success
                            && fileNameWithoutPath.ToLower().EndsWith(_backupFileExtension))
                        {
                            //check the date
                            var year = 1;
                            var month = 1;
                            var day = 1;
                            try
                            {
                                // The digits are read as YYMMDD. If parsing fails, the affected
                                // parts stay at 1 and the error is logged.
                                year = int.Parse(fileNameWithoutPath.Substring(TestName.Acronym.Length, 2));
                                month = int.Parse(fileNameWithoutPath.Substring(TestName.Acronym.Length + 2, 2));
                                day = int.Parse(fileNameWithoutPath.Substring(TestName.Acronym.Length + 4, 2));
                            }
                            catch (Exception)
                            {
                                var msg = @"Unable to parse filename from the " + importDir + @" folder";
                                Log.Error(msg);
                            }

                            // Years 80–99 map to the 1900s and 00–79 to the 2000s, so "ABC991231"
                            // is 1999-12-31 and "ABC200115" is 2020-01-15.
                            if (year >= 80 && year <= 99)
                            {
                                year += 1900;
                            }
                            else
                            {
                                year += 2000;
                            }
                            // An impossible date such as month 13 makes this constructor throw.
                            // The outer catch then ends the whole scan and returns an empty
                            // string.
                            var fileDateTime = new DateTime(year, month, day);
                            // Only a strictly later date replaces the current pick. On equal dates
                            // the file seen first in Directory.GetFiles order wins.
                            if (DateTime.Compare(fileDateTime, mostRecentDate) > 0)
                            {
                                mostRecentDate = fileDateTime;
                                resultPath = fullFilePath;
                                Log.Debug(@"--resultPath for now: " + resultPath);
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(resultPath))
                {
                    Log.Warn("resultPath is Null or Empty");
                }
                return resultPath;
            }
            catch (Exception exc)
            {
                var msg = @"Error";
                // The error is written to the console helper and the log, then an empty string is
                // returned.
                ConsoleHelper.WriteLine(msg + Environment.NewLine + exc.Message);
                Log.Error(msg, exc);
                return string.Empty;
            }
        }

        #endregion
    }
}
