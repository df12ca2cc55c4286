/*
 * Runs main-window jobs against a mocked IWmtService, served by a locator that knows only that
 * service. The jobs are oral WMT entry and its validation, importing a backup file named after a
 * test, the import-folder preferences, adding a language's images, and refusing advanced
 * interpretation without a licence. Each test gets a new instance, so the constructor installs the
 * locator before every test. Dispose puts back the earlier locator and deletes the MCI folder
 * value from the registry when none was there before. Tests that change static paths, program
 * settings or messenger subscriptions restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using Licensing.Model;
using Licensing.Services;
using Microsoft.Win32;
using Moq;
using Tests.Licensing;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using VALRELIO.Model;
using VALRELIO.ViewModel;
using VALRELIO.WinForms;
using Xunit;

namespace Tests.VALRELIO
{
    /// <summary>
    /// The main window's jobs that run without WPF: oral WMT entry, importing a backup file, and
    /// the licence's refusal of AI interpretation.
    /// </summary>
    [Collection("Licence files")]
    public class JobsTests : IDisposable
    {
        /// <summary>
        /// Captured in the field initialiser, before the constructor replaces the provider; null
        /// when no provider was set, and then nothing is restored.
        /// </summary>
        private readonly IServiceLocator _locator = ServiceLocator.IsLocationProviderSet ? ServiceLocator.Current : null;
        private readonly Mock<IWmtService> _wmtService = new Mock<IWmtService>();
        // The imports write MCI's default folder to the registry where it has none: taken out afterwards.
        private const string MciKey = @"SOFTWARE\Green and Zalnevex\MCI\Settings";
        /// <summary>
        /// Read before the test runs; null means Dispose deletes the value afterwards.
        /// </summary>
        private readonly object _mciFolder = Registry.CurrentUser.OpenSubKey(MciKey)?.GetValue(ImportTest.REG_KEY_NAME);

        public JobsTests()
        {
            ServiceLocator.SetLocatorProvider(() => new WmtServiceOnly(_wmtService.Object));
        }

        public void Dispose()
        {
            if (_locator != null)
                ServiceLocator.SetLocatorProvider(() => _locator);
            // DeleteValue is told not to throw when the value is missing, and the null check skips
            // a missing key.
            if (_mciFolder == null)
                using (var key = Registry.CurrentUser.OpenSubKey(MciKey, true))
                    key?.DeleteValue(ImportTest.REG_KEY_NAME, false);
        }

        private OralWmtViewModel OralEntry(params decimal?[] scores)
        {
            // The selected year, month and day become the saved result's test date.
            var vm = new OralWmtViewModel(_wmtService.Object, null)
            {
                Patient = new Patient { FirstName = "Ann", LastName = "Lee", WmtResults = new List<WmtResult>() },
                SelectedYear = 2024,
                SelectedMonth = Month.Mar,
                SelectedDay = 5
            };
            // Seven subtests in entry order; the scores fill them in this order, and any left over
            // stay null.
            var names = new[] { WmtSubtestNames.IR, WmtSubtestNames.DR, WmtSubtestNames.CNS, WmtSubtestNames.MC, WmtSubtestNames.PA, WmtSubtestNames.FR, WmtSubtestNames.LDFR };
            // The second argument is 2.5 for indexes 0–2 and 5–6 (IR, DR, CNS, FR, LDFR) and 5 for
            // indexes 3–4 (MC, PA), which lines up with the "multiple of 5" message for MC below.
            vm.Scores = new ObservableCollection<WmtOralSubtestScore>(names.Select((n, i) =>
                new WmtOralSubtestScore(new WmtSubtest(n), i < 3 || i > 4 ? 2.5m : 5) { Score = i < scores.Length ? scores[i] : null }));
            return vm;
        }

        [Fact]
        public void OralWmt_ValidScoresAreSavedAndTheNextSubtestFollowsTheLastOneGiven()
        {
            // AddResult returns the result it was given, so the saved object is the one the view
            // model built.
            _wmtService.Setup(s => s.AddResult(It.IsAny<WmtResult>())).Returns((WmtResult r) => r);
            WmtResult announced = null;
            var recipient = new object();
            // Subscribes to the static messenger; the finally block unregisters, so later tests do
            // not receive these messages.
            Messenger.Default.Register<AddedOralResultMessage>(recipient, m => announced = m.Result);
            try
            {
                // IR, DR, CNS and MC are given, while PA, FR and LDFR stay null.
                var vm = OralEntry(100, 95, 92.5m, 85);
                Assert.Empty(vm.Validate());

                WmtResult saved = vm.SaveResult();
                Assert.Same(announced, saved);
                Assert.Equal(new DateTime(2024, 3, 5), saved.TestDate);
                // The CNS score of 92.5 is stored as the ratio 0.925; PA, which was not given, has
                // no ratio.
                Assert.Equal(0.925m, saved.CNSScoreRatio);
                Assert.Null(saved.PAScoreRatio);
                // MC was the last subtest given, so PA is the next one and MC counts as completed.
                Assert.Equal(WmtSubtestNames.PA, saved.NextSubtest);
                Assert.True(saved.IsMCCompleted);
                Assert.False(saved.IsPACompleted);
                Assert.Contains(saved, vm.Patient.WmtResults);
                // The result is added exactly once and also appears in the patient's list.
                _wmtService.Verify(s => s.AddResult(saved), Times.Once);
            }
            finally
            {
                Messenger.Default.Unregister<AddedOralResultMessage>(recipient);
            }
        }

        [Fact]
        public void OralWmt_SubtestsMustBeGivenInOrderWithADate()
        {
            // Each case yields exactly one message: no IR at all; CNS given without DR; PA given
            // with MC missing before it; and an MC of 22.5, which is not a multiple of 5.
            Assert.Equal(new[] { OralWmtViewModel.MissingIR }, OralEntry().Validate());
            Assert.Equal(new[] { OralWmtViewModel.MustHaveDR }, OralEntry(40, null, 35).Validate());
            Assert.Equal(new[] { OralWmtViewModel.MissingBeforePA }, OralEntry(40, 37.5m, 35, null, 20).Validate());
            Assert.Equal(new[] { "The MC score must be a multiple of 5 from 0 to 100" }, OralEntry(40, 37.5m, 35, 22.5m).Validate());

            var noDate = OralEntry(40);
            // Clearing the day alone is enough to make the date invalid.
            noDate.SelectedDay = null;
            Assert.Equal(new[] { OralWmtViewModel.InvalidDate }, noDate.Validate());
        }

        [Fact]
        public void ImportFromBackup_ReadsTheResultsOfTheTestTheFileIsNamedAfter()
        {
            string folder = Path.Combine(Path.GetTempPath(), "import-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                // The file is named with the MSVT prefix; the last call uses a WMT-named path that
                // was never written and gets null.
                string path = Path.Combine(folder, "MSVT240101.bak");
                // A header and three rows: one for a patient already known, one for a new patient,
                // and one for that new patient with every score empty.
                File.WriteAllLines(path, new[]
                {
                    "Last Name,First Name,Gender,Date Of Birth,Education,Diagnosis,Subcategory,Specify Other,Test Type,Test Date/Time,IR,DR,CNS,PA,FR,Effort?",
                    "Lee,Ann,Female,,,,,,MSVT,2024-01-01 10:00,100,95,95,90,60,Good",
                    "Ray,Bob,Male,,,,,,MSVT,2024-01-02 10:00,55,50,45,40,30,Poor",
                    "Ray,Bob,Male,,,,,,MSVT,2024-01-03 10:00,,,,,,"
                });
                var ann = new Patient { FirstName = "Ann", LastName = "Lee" };
                var existing = new List<Patient> { ann };

                var imports = new ImportViewModel();
                Assert.NotNull(imports.ImportFile(path, existing));

                // The three rows give two results, and the new patient ends up with one result.
                Assert.Equal(2, imports.ImportMsvt.Results.Count);
                // The matching existing patient receives the result directly, without being added
                // as new.
                Assert.Equal(100m, ann.MsvtResults.Single().IR);
                // The unknown name becomes a single new patient, marked read-only.
                Patient bob = imports.NewPatients.Single();
                Assert.Equal("Bob", bob.FirstName);
                Assert.True(bob.IsReadOnly);
                Assert.Equal("Poor", bob.MsvtResults.Single().Effort);
                // Nothing is imported for the NV test.
                Assert.Empty(imports.ImportNv.Results);

                Assert.Null(imports.ImportFile(Path.Combine(folder, "WMT240101.bak"), existing));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ImportLocations_TheFolderChosenInPreferencesIsWhereResultsAreImportedFrom()
        {
            string folder = Path.Combine(Path.GetTempPath(), "import-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The program's settings (internal to it), put back afterwards.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(ImportTest).Assembly
                .GetType("VALRELIO.Properties.Settings").GetProperty("Default").GetValue(null);
            // Nine settings, three for each of the three tests, are saved before the test changes
            // them.
            var saved = new[] { "Msvt", "Nv", "Mci" }.SelectMany(t => new[] { t + "ImportLocation", t + "ImportType", t + "IsImportMaster" })
                                                    .ToDictionary(k => k, k => settings[k]);
            try
            {
                File.WriteAllLines(Path.Combine(folder, "MSVT240101.bak"), new[]
                {
                    "Last Name,First Name,Gender,Date Of Birth,Education,Diagnosis,Subcategory,Specify Other,Test Type,Test Date/Time,IR,DR,CNS,PA,FR,Effort?",
                    "Lee,Ann,Female,,,,,,MSVT,2024-01-01 10:00,100,95,95,90,60,Good"
                });
                var preferences = new ImportAILocationViewModel(null);
                // Load fills Locations, whose rows are then checked by hand below.
                preferences.Load();
                // The MSVT location is set to a specific folder, and every other location to no
                // import.
                foreach (var location in preferences.Locations)
                {
                    bool isMsvt = location.ImportTest.TestName is MsvtTestName;
                    foreach (var row in location.AIImportLocationRows)
                        row.IsRadioChecked = row.ImportType == (isMsvt ? AIImportTypes.SpecificFolder : AIImportTypes.DoNotImport);
                }
                // Index 0 is taken as the MSVT location, and Single requires exactly one checked
                // row there.
                var msvtFolder = preferences.Locations[0].AIImportLocationRows.Single(r => r.IsRadioChecked);

                // A folder that does not exist gives one validation error and marks the row as
                // invalid.
                msvtFolder.SelectedPath = Path.Combine(folder, "missing");
                Assert.Single(preferences.Validate());
                Assert.False(msvtFolder.HasValidData);

                msvtFolder.SelectedPath = folder;
                Assert.Empty(preferences.Validate());
                // Save persists the chosen folder, which ImportAll below reads.
                preferences.Save();

                var ann = new Patient { FirstName = "Ann", LastName = "Lee" };
                // ImportAll runs twice with the same patient, yet the file's one row leaves a
                // single result in each place checked.
                var imports = new ImportViewModel().ImportAll(new List<Patient> { ann });
                imports.ImportAll(new List<Patient> { ann });
                Assert.Single(ann.MsvtResults);
                Assert.Single(imports.ImportMsvt.Results);
                Assert.False(imports.ImportNv.IsImportMaster);
            }
            finally
            {
                foreach (var pair in saved)
                    settings[pair.Key] = pair.Value;
                // The nine original values are written back and saved, because Save above
                // persisted the test's values.
                settings.Save();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AddLanguages_CopiesTheImagesAndChecksTheLanguageHasThemAll()
        {
            string folder = Path.Combine(Path.GetTempPath(), "language-test-" + Guid.NewGuid().ToString("N"));
            // The static images path is redirected into the temp folder and restored in the
            // finally block.
            string images = StringConstants.BaseWmtAppDataImagesPath;
            StringConstants.BaseWmtAppDataImagesPath = Path.Combine(folder, "Images");
            // The service returns an empty question list.
            _wmtService.Setup(s => s.GetQsSortedByQNum()).Returns(new ObservableCollection<WmtQ>());
            try
            {
                string source = Path.Combine(folder, "Source");
                // Five subtest folders, all of them empty.
                foreach (string subtest in new[] { "ListPresentation", "IRDR", "MC", "PA", "FR" })
                {
                    Directory.CreateDirectory(Path.Combine(source, subtest));
                }
                // A unique language name, so the target image folder starts out new.
                var language = new WmtLanguage("Testish" + Guid.NewGuid().ToString("N"));
                var vm = new AddLanguagesViewModel(_wmtService.Object, null);
                // With no Instructions folder, adding the images fails.
                Assert.False(vm.AddImages(language, source));

                string instructions = Path.Combine(source, "Instructions");
                Directory.CreateDirectory(instructions);
                // Eleven instruction images; once all of them are present, adding succeeds.
                foreach (string name in new[] { "DRInstructions", "FRInstructions", "IRDRInstructions", "IRInstructions", "LDFRInstructions",
                                                "ListPresentationInstructions", "ListPresentationInstructions2", "MCInstructions",
                                                "MCTestInstructions", "PAInstructions", "Password" })
                {
                    File.WriteAllText(Path.Combine(instructions, name + ".png"), "x");
                }
                Assert.True(vm.AddImages(language, source));
                // Images are copied under Images, then the language name, keeping each source
                // subfolder.
                Assert.True(File.Exists(Path.Combine(folder, "Images", language.Name, "Instructions", "Password.png")));
            }
            finally
            {
                StringConstants.BaseWmtAppDataImagesPath = images;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AdvancedInterpretation_WithoutAValidLicence_IsRefusedBeforeAnyResultOrCredit()
        {
            // The licence folders are empty, so no licence is valid, and the refusal box is closed
            // automatically.
            using (new LicenseFiles())
            using (var closer = new DialogCloser())
            {
                var patient = new Patient { FirstName = "Ann", LastName = "Lee" };
                ICheckRegistration checkReg = new CheckRegistration(LicenseVersion.Latest);
                // Open returns null, and exactly one box, titled Advanced Interpretation, is
                // shown.
                Assert.Null(AdvancedInterpretation.Open(patient, new WmtResult(patient), null, null, null, checkReg));
                Assert.Equal(new[] { "Advanced Interpretation" }, closer.Texts);
                // No interpretation form is left open.
                Assert.False(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Any(f => f is global::AI.MDI_Interpret));
            }
        }

        /// <summary>
        /// Hands out the mock for IWmtService, null for every other type, and an empty list for
        /// all-instances requests.
        /// </summary>
        private sealed class WmtServiceOnly : ServiceLocatorImplBase
        {
            private readonly IWmtService _wmtService;

            public WmtServiceOnly(IWmtService wmtService)
            {
                _wmtService = wmtService;
            }

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return serviceType == typeof(IWmtService) ? _wmtService : null;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new object[0];
            }
        }
    }
}
