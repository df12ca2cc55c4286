using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Media;
using CsvHelper.Configuration;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Model;
using VALRELIO.Properties;
using VALRELIO.Services;
using VALRELIO.ViewModel;

namespace VALRELIO.Design
{
    #region Design viewmodel

    /// <summary>
    /// Derives from ViewModelBase but uses none of its notification helpers; every value is either
    /// an auto-property or a computed getter.
    /// </summary>
    public class DesignMainViewModel : ViewModelBase
    {
        #region Members

        #region Settings

        public List<Patient> Patients { get; set; }

        /// <summary>
        /// Set by the constructor to the first patient, the same object that gets a result in its
        /// own WmtResults.
        /// </summary>
        public Patient SelectedPatient { get; set; }

        /// <summary>
        /// Never assigned in the constructor, so it stays null unless a caller sets it.
        /// </summary>
        public WmtResult SelectedTestResult { get; set; }

        /// <summary>
        /// Holds preformatted display text; nothing here parses it or links it to the brushes
        /// below.
        /// </summary>
        public string WmtLicenseStatusStr { get; set; }

        public string AiLicenseStatusStr { get; set; }

        public string PsychName { get; set; }



        #endregion

        #region static information
        /// <summary>
        /// Copyright text
        /// </summary>
        public string CopyrightText
        {
            get
            {
                return Settings.Default.CopyrightStartText +
                       DateTime.Now.Year.ToString();
            }
        }
        #endregion

        #region Results

        /// <summary>
        /// Each All…Results list is created in the constructor and then handed by reference to the
        /// matching property below, so adding to or removing from one list shows in both.
        /// </summary>
        public List<WmtResult> AllWmtResults
        {
            get;
            set;
        }

        public List<MsvtResult> AllMsvtResults
        {
            get;
            set;
        }
        public List<NvResult> AllNvResults
        {
            get;
            set;
        }
        public List<MciResult> AllMciResults
        {
            get;
            set;
        }
        
        /// <summary>
        /// This is the same instance as AllWmtResults after construction; replacing either property
        /// with a new list ends that sharing.
        /// </summary>
        public List<WmtResult> WmtResults
        {
            get;
            set;
        }
        public List<MsvtResult> MsvtResults
        {
            get;
            set;
        }
        public List<NvResult> NvResults
        {
            get;
            set;
        }
        public List<MciResult> MciResults
        {
            get;
            set;
        }
        #endregion

        #region Import

        // CSV imports

        public ImportMsvt<ImportMsvtMap> ImportMsvt
        {
            get;
            set;
        }

        public ImportNv<ImportNvMap> ImportNv
        {
            get;
            set;
        }

        public ImportMci<ImportMciMap> ImportMci
        {
            get;
            set;
        }

        #endregion

        #endregion 

        #region Bindings

        public Brush WmtLicenseStatusForeground
        {
            // Fixed to MainViewModel's expired colors whatever WmtLicenseStatusStr says, while the
            // AI pair below is fixed to the nearly-expired colors.
            get { return MainViewModel.ExpiredForeground; }           
        }

        public Brush WmtLicenseStatusBackground
        {
            get { return MainViewModel.ExpiredBackground; }            
        }

        public Brush AILicenseStatusBackground
        {
            get { return MainViewModel.NearlyExpiredBackground; }
        }

        public Brush AILicenseStatusForeground
        {
            get { return MainViewModel.NearlyExpiredForeground; }
        }
        #endregion

        public DesignMainViewModel()
        {
            // Named integers reused as argument values below; each name matches its magnitude, for
            // example fours = 40 and hundreds = 100.
            int sevens = 70;
            int sixes = 60;
            int fives = 50;
            int fours = 40;
            int hundreds = 100;
            int tens = 10;
            int ones = 1;

            // Each import object is created and only its ImportFilePath is set, using long literal
            // strings of differing length.
            ImportMsvt = new ImportMsvt<ImportMsvtMap>();
            ImportMsvt.ImportFilePath = "awef waef waef awe wg wg  waef awe wg wg et  eth rth rthyj uj  u ui lo uiop oo  uj  u ui lo uiop oo ZZZZZZZZZZZ";

            ImportNv = new ImportNv<ImportNvMap>();
            ImportNv.ImportFilePath = "awef waef waef awe wg wg  waef awe wg wg et  eth rth rthyj uj  u ui lo uiop oo  uj  u ui lo uiop oihui ZZZZZZZZZZZ";

            ImportMci = new ImportMci<ImportMciMap>();
            ImportMci.ImportFilePath = "awef waef waef euiop oo ZZZZZZZZZZZ";

            // The first patient leaves Diagnosis, SubDiagnosis and Specify unset. The second sets
            // them and uses Education.NotSelected, so the two patients differ in whether those
            // fields are filled.
            Patient patient1 = new Patient
                                   {
                                       FirstName = "First 1",
                                       LastName = "Last 1",
                                       Gender = Gender.Male,
                                       DateOfBirth = new DateOfBirth(Month.May, 1, 1980),
                                       Education = Education.TwoYearsCollege
                                   };
            var patient2 = new Patient
                               {
                                   LastName = "Last 2",
                                   FirstName = "First 2",
                                   DateOfBirth = new DateOfBirth(Month.May, 1, 1980),
                                   Education = Education.NotSelected,
                                   Gender = Gender.Female,
                                   Diagnosis = new Diagnosis(1, "Diag1", "1", false),
                                   SubDiagnosis = new SubDiagnosis(1, "SubDiag", "1", false),
                                   Specify = "Specify"
                               };
            
            
            // Id 999 with one WmtDummyName. It is used only for the result attached to the first
            // patient; the AllWmtResults entries use a different language object.
            var language = new WmtLanguage(999, "English", true,
                                           new ObservableCollection<DummyName>
                                               {
                                                   new WmtDummyName("Example Dummy Name")
                                               }, false);
            var testResult = new WmtResult(patient1, language);
            // Goes into the first patient's own WmtResults; it is not among the eight
            // AllWmtResults entries, which are built separately.
            patient1.WmtResults.Add(testResult);
    
            // Patients holds the same objects built above, so SelectedPatient refers to an item
            // already in the list.
            Patients = new List<Patient> {patient1, patient2};
            SelectedPatient = patient1;

            // Setting status bar license information
            WmtLicenseStatusStr = "WMT: Expires August 12, 2018";
            AiLicenseStatusStr = "AI Credits: 5";  
            PsychName = "License Exclusively To DR ALEX-SAMPLE";

           
            // Results
            AllNvResults = new List<NvResult>
                        {
                            new NvResult(patient2, DateTime.Now, 12.5m, 12.5m, tens, tens, tens, tens, tens, "Yes", ones, ones, ones, ones, ones, ones, ones, ones),
                            new NvResult(patient2, DateTime.Now.AddDays(-10), tens, tens, 12.5m, 12.5m, tens, tens, tens, "Yes"), 
                        };
            // One language object with id 1 and an empty dummy-name collection, shared by all
            // eight WmtResult entries below.
            Language wmtLanguage = new WmtLanguage(1, "weewf", true, new ObservableCollection<DummyName>(), false);


            // Eight results alternate in pairs between the patients: first, first, second, second,
            // then the same again. The first of each pair sets IRAvgRT, DRAvgRT and MCAvgRT to
            // 1.50, and the second leaves them at their defaults. Ratios lie between 0 and 1 and
            // fall within each run of four, for example IRScoreRatio 0.925, 0.725, 0.625, 0.525,
            // then 0.925, 0.75, 0.65, 0.55.
            AllWmtResults = new List<WmtResult>
                                {
                                    new WmtResult(patient1, wmtLanguage)
                                        {
                                            // 01m is decimal 1, the same value as the 1.0m used in
                                            // later entries. The ratios carry the m suffix for
                                            // decimal, while the AvgRT values are double literals.
                                            IRScoreRatio = 0.925m,
                                            DRScoreRatio = 0.925m,
                                            CNSScoreRatio = 0.925m,
                                            MCScoreRatio = 01m,
                                            PAScoreRatio = 0.0m,
                                            FRScoreRatio = 0.8m,
                                            IRAvgRT = 1.50,
                                            DRAvgRT = 1.50,
                                            MCAvgRT = 1.50
                                        },
                                    new WmtResult(patient1, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.725m,
                                            DRScoreRatio = 0.725m,
                                            CNSScoreRatio = 0.725m,
                                            MCScoreRatio = 01m,
                                            PAScoreRatio = 0.7m,
                                            FRScoreRatio = 0.7m
                                        },
                                    new WmtResult(patient2, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.625m,
                                            DRScoreRatio = 0.625m,
                                            CNSScoreRatio = 0.625m,
                                            MCScoreRatio = 1.0m,
                                            PAScoreRatio = 0.6m,
                                            FRScoreRatio = 0.6m,
                                            IRAvgRT = 1.50,
                                            DRAvgRT = 1.50,
                                            MCAvgRT = 1.50
                                        },
                                    new WmtResult(patient2, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.525m,
                                            DRScoreRatio = 0.525m,
                                            CNSScoreRatio = 0.525m,
                                            MCScoreRatio = 1.0m,
                                            PAScoreRatio = 0.5m,
                                            FRScoreRatio = 0.5m
                                        },
                                    new WmtResult(patient1, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.925m,
                                            DRScoreRatio = 0.925m,
                                            CNSScoreRatio = 0.925m,
                                            MCScoreRatio = 1.0m,
                                            PAScoreRatio = 0.8m,
                                            FRScoreRatio = 0.8m,
                                            IRAvgRT = 1.50,
                                            DRAvgRT = 1.50,
                                            MCAvgRT = 1.50
                                        },
                                    new WmtResult(patient1, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.75m,
                                            DRScoreRatio = 0.75m,
                                            CNSScoreRatio = 0.7m,
                                            MCScoreRatio = .7m,
                                            PAScoreRatio = 0.7m,
                                            FRScoreRatio = 0.7m,
                                        },
                                    new WmtResult(patient2, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.65m,
                                            DRScoreRatio = 0.65m,
                                            CNSScoreRatio = 0.6m,
                                            MCScoreRatio = .6m,
                                            PAScoreRatio = 0.6m,
                                            FRScoreRatio = 0.6m,
                                            IRAvgRT = 1.50,
                                            DRAvgRT = 1.50,
                                            MCAvgRT = 1.50
                                        },
                                    new WmtResult(patient2, wmtLanguage)
                                        {
                                            IRScoreRatio = 0.55m,
                                            DRScoreRatio = 0.55m,
                                            CNSScoreRatio = 0.5m,
                                            MCScoreRatio = .5m,
                                            PAScoreRatio = 0.5m,
                                            FRScoreRatio = 0.5m
                                        }
                                };

            // Shares the list instance rather than copying it.
            WmtResults = AllWmtResults;

            // Built from a name string only, unlike the WMT languages, which take an id, flags and
            // a dummy-name collection.
            MsvtLanguage msvtLanguage = new MsvtLanguage("English Standard");

            // Two results for the second patient, dated five and fifteen years before the current
            // time. Between them, the 100 and 0 in the second and third numeric positions swap,
            // and the next two values change from 10 to 20. Because the dates come from
            // DateTime.Now, they shift with the clock on every run.
            AllMsvtResults = new List<MsvtResult>
                                 {
                                     new MsvtResult(patient2, DateTime.Now.AddYears(-5), msvtLanguage, 82.5m, hundreds, 0m, tens, tens, "No"),
                                     new MsvtResult(patient2, DateTime.Now.AddYears(-15), msvtLanguage, 82.5m, 0m, hundreds, 20m, 20m, "Yes")
                                 };

            MsvtResults = AllMsvtResults;

            // Two results for the second patient, dated eight and twelve years back. Here new
            // decimal() is decimal zero, and it trades places with 100 between the two entries;
            // both then pass 40, 50, 60 and 70 followed by Yes or No.
            AllNvResults = new List<NvResult>{
                new NvResult(patient2,DateTime.Now.AddYears(-8),22.5m,new decimal(),hundreds,fours,fives, sixes,sevens,"Yes"),
                new NvResult(patient2,DateTime.Now.AddYears(-12),22.5m,hundreds,new decimal(),fours,fives, sixes,sevens,"No")
                };

            NvResults = AllNvResults;

            // Built from a name string only, like the MSVT language.
            MciLanguage mciLanguage = new MciLanguage("Ewefoje");

            // A single result for the second patient dated now, passing 100, zero, 12.5 and then
            // six values of 10; MciResults then shares this one-item list.
            AllMciResults = new List<MciResult>{
                new MciResult(patient2,DateTime.Now,mciLanguage,hundreds, new decimal(),12.5m,tens,tens,tens,tens,tens,tens)};

            MciResults = AllMciResults;
        }
    }
    #endregion
}
