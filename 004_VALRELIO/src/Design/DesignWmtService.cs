/*
 * Implements IWmtService over an in-memory list of languages that the constructor fills, each
 * language with its own collection of dummy names. The language and dummy-name members read and
 * change that list directly, and they find a language by Id with Single, so a missing or repeated
 * Id throws. AddDummyName also renders the name onto a base image and writes a PNG before storing
 * it. Update does nothing, so changes exist only in the shared objects. FastMode and the patient,
 * result, screen-log, fingerprint, license and backup members throw NotSupportedException, as do
 * several other lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Design
{
    public class DesignWmtService : IWmtService
    {
        /// <summary>
        /// This is the only data the service works on. GetAll and GetAllWithDummyNames hand out
        /// this same instance, so a caller that adds to or removes from the result changes the
        /// service's state.
        /// </summary>
        public ObservableCollection<Language> Languages
        {
            get;
            set;
        }

        /// <summary>
        /// Both accessors throw NotSupportedException, so any read or write of FastMode through
        /// this class fails.
        /// </summary>
        public bool FastMode
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Appends without checking Ids. If two languages share an Id, every later lookup by that
        /// Id goes through Single and throws InvalidOperationException.
        /// </summary>
        public void Add(Language obj)
        {
            Languages.Add(obj);
        }

        /// <summary>
        /// The order matters. CreateImage runs first, setting IsUserCreated and writing the PNG, so
        /// if no language matches dummyName.Language.Id the file already exists when Single throws.
        /// The result is then looked up again by Id in the language's list, so a second entry with
        /// the same Id makes the final Single throw after the add has already happened.
        /// </summary>
        public DummyName AddDummyName(DummyName dummyName)
        {
            CreateImage(dummyName);
            var containingLanguage = Languages.Where(l => l.Id == dummyName.Language.Id).Single();
            containingLanguage.DummyNames.Add(dummyName);

            return containingLanguage.DummyNames.Where(d => d.Id == dummyName.Id).Single();
        }

        public void Delete(Language obj)
        {
            throw new NotSupportedException();
        }

        public IEnumerable<WmtResult> GetAllWmtResults()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Makes two Single lookups: first the language by dummyName.Language.Id, then the name by
        /// its own Id. Either one throws if it finds zero matches or more than one.
        /// </summary>
        public DummyName FindDummyName(DummyName dummyName)
        {
            return GetDummyNameLanguage(dummyName).DummyNames.Where(d => d.Id == dummyName.Id).Single();
        }

        public ObservableCollection<Language> GetAll()
        {
            return Languages;
        }

        /// <summary>
        /// Returns the same collection as GetAll, because each language here already carries its
        /// dummy names.
        /// </summary>
        public ObservableCollection<Language> GetAllWithDummyNames()
        {
            return Languages;
        }

        public Language GetById(int id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// A linear scan that returns the first language with IsDefault set, or null if none has
        /// it. The catch rethrows the exception unchanged.
        /// </summary>
        public Language GetDefaultLanguage()
        {
            try
            {
                foreach (var lang in Languages)
                {
                    if (lang.IsDefault)
                    {
                        return lang;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return null;
        }

        /// <summary>
        /// Returns the language's live DummyNames collection, not a copy, so changes to it show up
        /// in later calls. The language is matched by Id, not by reference.
        /// </summary>
        public ObservableCollection<DummyName> GetDummyNames(Language language)
        {
            return Languages.Where(l => l.Id == language.Id).Single().DummyNames;
        }

        public List<WmtResult> GetWmtResultsByPatient(Patient patient, bool sortByTestDate)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Remove matches using the element type's default equality and does nothing if the item is
        /// absent. The argument is returned either way, with no sign of whether anything was
        /// removed.
        /// </summary>
        public DummyName RemoveDummyName(DummyName dummyName)
        {
            GetDummyNameLanguage(dummyName).DummyNames.Remove(dummyName);
            return dummyName;
        }

        public void SaveChanges()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Needs a current default. If none exists, GetDefaultLanguage returns null and setting
        /// IsDefault throws NullReferenceException. The old default is cleared before the new one
        /// is set, so passing the current default leaves it set to true. The Update calls have no
        /// effect in this class.
        /// </summary>
        public Language SetDefaultLanguage(Language defaultLanguage)
        {
            var oldDefault = GetDefaultLanguage();
            oldDefault.IsDefault = false;
            this.Update(oldDefault);
            defaultLanguage.IsDefault = true;
            this.Update(defaultLanguage);
            return defaultLanguage;
        }

        /// <summary>
        /// The body is empty, so changes already made to a Language object are the only record of
        /// them.
        /// </summary>
        public void Update(Language obj)
        {

        }

        /// <summary>
        /// Draws the dummy name in bold Arial, black, left to right, using the invariant culture,
        /// and writes it centred onto the base image named by the pack URI.
        /// </summary>
        private static void CreateImage(DummyName dummyName)
        {
            const string source = "pack://application:,,,/VALRELIO.Contracts;component/Images/DummyNamesTransparentBase.png";

            // The flag is set before any drawing, so it stays set even if writing the image
            // throws.
            dummyName.IsUserCreated = true;

            double fontSize = 192.0;
            // Scales fontSize by the constant to get the size passed to FormattedText: 192 ×
            // 1.3333333730697632 ≈ 256.0000076.
            double fontSizeDip = fontSize * 1.3333333730697632;

            var text = new FormattedText(
                dummyName.Name,
                CultureInfo.InvariantCulture,
                FlowDirection.LeftToRight,
                new Typeface(new FontFamily("Arial Bold"),
                            FontStyles.Normal,
                            FontWeights.Bold,
                            FontStretches.Normal),
                fontSizeDip,
                Brushes.Black);

            try
            {
                // The output path is WmtCommonImagesPath, then the language's Name, then
                // DummyNames, then the dummy name followed by .png. The name is used unchanged as
                // the file name, and the catch below rethrows any failure as it is.
                VALRELIO.Contracts.Helpers.CreateImage.WriteTextToImage(
                    source,
                    Path.Combine(VALRELIO.Contracts.Resources.StringConstants.WmtCommonImagesPath, dummyName.Language.Name, "DummyNames", dummyName.Name + ".png"),
                    text,
                    HorizontalAlignment.Center,
                    VerticalAlignment.Center);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Shared by FindDummyName and RemoveDummyName. Throws InvalidOperationException if zero
        /// languages, or several, have the dummy name's language Id.
        /// </summary>
        private Language GetDummyNameLanguage(DummyName dummyName)
        {
            return Languages.Where(l => l.Id == dummyName.Language.Id).Single();
        }

        /// <summary>
        /// Seeds ten languages with Ids 1 to 10. English gets fourteen dummy names and every other
        /// language gets one. Only English is built with true as its third argument.
        /// </summary>
        public DesignWmtService()
        {
            this.Languages = new ObservableCollection<Language>();

            #region EnglishDummyNames
            this.Languages.Add(
            new WmtLanguage(1, "English", true,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("Beauchemin Learning Test"),
                    new WmtDummyName("Chicago Memory Battery"),
                    new WmtDummyName("Clinical Memory Battery"),
                    new WmtDummyName("Edmonton Memory Test"),
                    new WmtDummyName("Gerhardt Memory Test"),
                    new WmtDummyName("King Learning Test"),
                    new WmtDummyName("London Memory Battery"),
                    new WmtDummyName("Manchester Memory Test"),
                    new WmtDummyName("Munich Memory Test"),
                    new WmtDummyName("New York Learning Test"),
                    new WmtDummyName("Parker Memory Test"),
                    new WmtDummyName("Pelletier Memory Test"),
                    new WmtDummyName("Pendleton Memory Test"),
                    new WmtDummyName("Taylor Memory Battery")                    
                }
            , false));
            #endregion

            #region OtherLanguages
            // Languages 2 to 7 get "D.T.M." as their single dummy name, and languages 8 to 10 get
            // "DTM".
            this.Languages.Add(new WmtLanguage(2, "Dutch", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(3, "German", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(4, "Turkish", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(5, "Spanish", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(6, "French", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(7, "Danish", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("D.T.M.")
                }
            , false));

            this.Languages.Add(new WmtLanguage(8, "Hebrew", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("DTM")
                }
            , false));

            this.Languages.Add(new WmtLanguage(9, "Russian", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("DTM")
                }
            , false));

            this.Languages.Add(new WmtLanguage(10, "Portuguese", false,
                new ObservableCollection<DummyName>() 
                {
                    new WmtDummyName("DTM")
                }
            , false));
            #endregion            
        }


        /// <summary>
        /// Every member from here to the end of the class throws NotSupportedException. Code using
        /// this service can only rely on the language and dummy-name members above.
        /// </summary>
        public Patient AddPatient(Patient patient)
        {
            throw new NotSupportedException();
        }

        public void AddResponse(WmtResponse resp)
        {
            throw new NotSupportedException();
        }

        public WmtResult AddResult(WmtResult result)
        {
            throw new NotSupportedException();
        }

        public Patient DeletePatient(Patient pat)
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<Diagnosis> GetAllDiagnosesSortedById()
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<Patient> GetAllPatients()
        {
            throw new NotSupportedException();
        }

        public Patient GetCurrentPatient()
        {
            throw new NotSupportedException();
        }

        public Patient GetPatientFromDB(Patient patient)
        {
            throw new NotSupportedException();
        }

        public Patient GetPreviouslySelectedPatient()
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<WmtQItem> GetQItemsSortedByMC(WmtQ q)
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<WmtQ> GetQsSortedByQNum()
        {
            throw new NotSupportedException();
        }

        public List<WmtQ> GetQsSortedList()
        {
            throw new NotSupportedException();
        }

        public WmtResponse GetResponseByQ(WmtResult result, WmtQ q)
        {
            throw new NotSupportedException();
        }

        public WmtResult LoadSubtestScores(WmtResult result)
        {
            throw new NotSupportedException();
        }

        public Patient RevertToPreviouslySelectedPatient()
        {
            throw new NotSupportedException();
        }

        public void SetCurrentPatient(Patient patient)
        {
            throw new NotSupportedException();
        }

        public T UpdateEntity<T>(T entity) where T : class
        {
            throw new NotSupportedException();
        }

        public bool BackupDB(string backupFolder)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// An explicit implementation. Callers holding an IWmtService reach this int-returning
        /// SaveChanges, while callers holding a DesignWmtService reach the public void one; both
        /// throw.
        /// </summary>
        int IWmtService.SaveChanges()
        {
            throw new NotSupportedException();
        }

        public ObservableCollection<Language> GetAllLanguages()
        {
            throw new NotSupportedException();
        }

        public List<WmtResult> GetWmtResultsByPatient(Patient patient)
        {
            throw new NotSupportedException();
        }

        public List<WmtFRIntrusion> GetFRIntrusions(WmtResult result)
        {
            throw new NotSupportedException();
        }

        public List<WmtLDFRIntrusion> GetLDFRIntrusions(WmtResult result)
        {
            throw new NotSupportedException();
        }

       
        public VALRELIO.Contracts.Model.ScreenLogs.ScreenLog AddScreenLog(VALRELIO.Contracts.Model.ScreenLogs.ScreenLog log)
        {
            throw new NotSupportedException();
        }


        public List<VALRELIO.Contracts.Model.ScreenLogs.ScreenLog> GetScreenLogs(VALRELIO.Contracts.ViewModel.ValrelioViewModelBase vm, TestResult testResult)
        {
            throw new NotSupportedException();
        }


        public List<VALRELIO.Contracts.Model.ScreenLogs.ScreenLog> GetSortedScreenLogs(TestResult testResult)
        {
            throw new NotSupportedException();
        }


        public List<VALRELIO.Contracts.Model.ScreenLogs.ScreenLog> GetSortedScreenLogs(TestResult testResult, bool verifiedOnly)
        {
            throw new NotSupportedException();
        }


        public List<VALRELIO.Contracts.Model.ScreenLogs.ScreenLog> GetSortedScreenLogs(TestResult testResult, bool verifiedOnly, bool removeDuplicates)
        {
            throw new NotSupportedException();
        }


        public VALRELIO.Contracts.Model.FingerPrint AddFingerPrint(VALRELIO.Contracts.Model.FingerPrint fingerPrint)
        {
            throw new NotSupportedException();
        }


        public IEnumerable<VALRELIO.Contracts.Model.FingerPrint> GetRecentFingerPrints(int numRecordsToGet)
        {
            throw new NotSupportedException();
        }


        public VALRELIO.Contracts.Model.DbLicense AddDbLicense(VALRELIO.Contracts.Model.DbLicense dbLic)
        {
            throw new NotSupportedException();
        }


        public VALRELIO.Contracts.Model.DbLicense GetLatestDbLicense()
        {
            throw new NotSupportedException();
        }

        public VALRELIO.Contracts.Model.Diagnosis GetDiagnosisByName(string name)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This overload adds an includeDiagnoses flag and throws like the parameterless one.
        /// </summary>
        public ObservableCollection<Patient> GetAllPatients(bool includeDiagnoses)
        {
            throw new NotSupportedException();
        }
    }
}
