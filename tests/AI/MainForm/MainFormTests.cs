/*
 * Drives the AI application's windows by calling their private event handlers and fields through
 * reflection rather than by clicking on screen. The constructor points the configuration, key and
 * default folders at the fixture folder and empties the shared patients tables, so each test
 * starts from the same state. OpenMainForm logs in through the password form, finds the MainForm
 * that login opened, points its four backup folders at the sample Backups tree beside this source
 * file, and runs Refresh. Most tests keep a DialogCloser open around the steps that raise dialogs
 * and then check its Texts for the expected titles or messages. One test runs the built executable
 * under mono with a separate HOME and watches its log.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using AI;
using Shared;
using Xunit;

namespace Tests.AI
{
    /// <summary>
    /// The main window's jobs, through its own handlers, behind the licence check (which has no
    /// licence here: no credits). The backup folders are the sample ones in Backups/.
    /// </summary>
    [Collection("AI")]
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Comes from the "AI" collection, which xUnit shares across that collection's classes and
        /// whose tests it runs one at a time. That matters here because the paths and the database
        /// below are static state.
        /// </summary>
        private readonly AIFixture _fixture;

        public MainFormTests(AIFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance for every test, so these static paths are set again
            // before each one. They must be set before any form is constructed, so that settings
            // and licence files are read from and written to the fixture folder.
            Util.AIDefaultDirectory = fixture.Folder;
            FileOperations.AIConfigFilePath = Path.Combine(fixture.Folder, "AI_Config.txt");
            FileOperations.AIEncryptKeyFilePath = Path.Combine(fixture.Folder, "AI_Config_Key.txt");
            Resources.InitializeImageList();
            // Dispose is called here as well as after the test, so leftover patients or
            // interpreted names from any earlier test cannot leak into this one.
            AIPatientsDB.CreateDatabase();
            Dispose();
        }

        /// <summary>
        /// The patients database is shared with the other AI tests: each test starts and ends with
        /// no patients and none interpreted.
        /// </summary>
        public void Dispose()
        {
            AIPatientsDB.ClearPatientsTable("PATIENTS");
            AIPatientsDB.ClearPatientsTable(AIPatientsDB.tableInterpretedName);
        }

        /// <summary>
        /// CallerFilePath fills in the compile-time path of this source file. Backups therefore
        /// resolves inside the source tree rather than the build output, so the sample folders must
        /// exist there when the tests run.
        /// </summary>
        private static string SourceDir([CallerFilePath] string sourceFile = "")
        {
            return Path.GetDirectoryName(sourceFile);
        }

        private static string Backups()
        {
            return Path.Combine(SourceDir(), "Backups");
        }

        internal static T Get<T>(object o, string name)
        {
            // This finds only fields declared on the object's own runtime type. If no field has
            // that name, f is null and GetValue throws, which fails the test with no clearer
            // message.
            var f = o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)f.GetValue(o);
        }

        internal static void Set(object o, string name, object value)
        {
            // Like Get, this throws if the field is missing. Giving a value of the wrong type
            // makes SetValue throw an ArgumentException.
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            // Static is included so static methods can be called the same way, and Invoke then
            // ignores o. An overloaded name makes GetMethod throw AmbiguousMatchException. An
            // exception inside the handler reaches the test wrapped in a
            // TargetInvocationException.
            var m = o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
            return m.Invoke(o, args);
        }

        private static void Click(object form, string handler)
        {
            // Passes the form itself as sender and EventArgs.Empty, which fits handlers with the
            // (object, EventArgs) shape.
            Call(form, handler, form, EventArgs.Empty);
        }

        /// <summary>
        /// Logs in (empty password, the first run's) and loads the sample backups with Refresh.
        /// </summary>
        private MainForm OpenMainForm(DialogCloser closer)
        {
            var frmPassword = new FrmPassword();
            // The password box is left empty, which matches the stored password as long as every
            // test that changes it sets it back to "".
            Click(frmPassword, "btnOk_Click");
            // Last picks the newest MainForm, because forms opened by earlier tests in the same
            // process can still be listed in OpenForms.
            var main = Application.OpenForms.OfType<MainForm>().Last();
            // Closing the form in a test must not end the test run.
            main.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), main, "MainForm_FormClosed");
            // The folders must be replaced before Refresh, which reads the newest backup from each
            // of them.
            Set(main, "WmtBackupDir", Path.Combine(Backups(), "WMT"));
            Set(main, "MsvtBackupDir", Path.Combine(Backups(), "MSVT"));
            Set(main, "NvMsvtBackupDir", Path.Combine(Backups(), "NV-MSVT"));
            Set(main, "MciBackupDir", Path.Combine(Backups(), "MCI"));
            Click(main, "btnRefresh_Click");
            return main;
        }

        private static void Select(MainForm main, string patient)
        {
            var list = Get<ListBox>(main, "listBoxPatients");
            // Setting SelectedItem raises the list's selection events, just as a user's pick
            // would. Single throws if the name is missing or listed twice, for example when a
            // filter has hidden it.
            list.SelectedItem = list.Items.Cast<Patient>().Single(p => p.ToString() == patient);
        }

        private static DataGridView Grid(MainForm main, string name)
        {
            return Get<DataGridView>(main, name);
        }

        private static int[] Ticks(DataGridView grid, string column)
        {
            // Any cell value that is not an int, such as null or a bool, counts as 0. So { 1, 0, 0
            // } means that only the first row holds the int 1.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value is int ? (int)r.Cells[column].Value : 0).ToArray();
        }

        [Fact]
        public void Start_MakesTheFoldersDatabasesAndFiles_ThenAsksForARegistrationCode()
        {
            // The process gets this folder as its HOME, so its per-user configuration folder is
            // created under the fixture instead of the real home.
            string home = Path.Combine(_fixture.Folder, "home");
            string aiFolder = Path.Combine(home, ".config", "VALRELIO", "AI");
            // The path climbs from this source file to the Debug build of the application. AI.exe
            // must therefore be built before this test runs.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(SourceDir(), "..", "..", "..", "001_AI", "bin", "Debug", "net48", "AI.exe") + "\"")
            {
                UseShellExecute = false
            };
            start.EnvironmentVariables["HOME"] = home;
            // MONO_IOMAP=all tells Mono to match file paths without regard to case or separator
            // style.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process ai = Process.Start(start))
            {
                string log = Path.Combine(aiFolder, "AI_Log.txt");
                // Polls up to 300 times at 100 ms, about 30 seconds, until the registration window
                // reports that it has loaded. The loop also ends early once the line appears.
                for (int i = 0; i < 300 && !(File.Exists(log) && ReadShared(log).Contains("RegistrationCode_Load DONE")); i++)
                    Thread.Sleep(100);
                // The process is killed before the assertion, so it is ended whether or not the
                // log line ever came. If the log file was never created, ReadShared throws on the
                // next line and the test fails.
                ai.Kill();
                Assert.Contains("RegistrationCode_Load DONE", ReadShared(log));
            }

            Assert.True(File.Exists(Path.Combine(aiFolder, "AI_Patients.sdf")));
            Assert.True(Directory.Exists(Path.Combine(home, "MCI")));
            // The common folder is the machine's (CommonApplicationData).
            string common = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Northwind Assessment Suite", "AI");
            Assert.True(File.Exists(Path.Combine(common, "AI_CustomGroups.sdf")));
            Assert.True(File.Exists(Path.Combine(common, "AI_Groups.sdf")));
            Assert.True(File.Exists(Path.Combine(common, "RTF_Files", "Mci_Report.rtf")));
            // Only the registration prompt was reached, so no licence configuration may exist yet.
            Assert.False(File.Exists(Path.Combine(aiFolder, "AI_Config.txt")));
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the log be read while the running application still holds
            // it open for writing. FileMode.Open throws if the file is absent.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }

        [Fact]
        public void Registration_RefusesAWrongCode_AndWritesNoLicence()
        {
            using (var closer = new DialogCloser())
            {
                var frm = new RegistrationCode();
                Get<TextBox>(frm, "txtPsychName").Text = "Dr Sample";
                Get<TextBox>(frm, "txtSessionID").Text = "12345";
                // All four code boxes get the same invalid group, so validation must fail.
                foreach (string box in new[] { "txtRegCode1", "txtRegCode2", "txtRegCode3", "txtRegCode4" })
                    Get<TextBox>(frm, box).Text = "0A1B";
                Click(frm, "btnGenerate_Click");

                Assert.Contains("Error", closer.Texts);
                Assert.False(File.Exists(FileOperations.AIConfigFilePath));
                // No password window may be showing, because a refused code must not let the flow
                // move on to login.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FrmPassword && f.Visible);
                frm.Dispose();
            }
        }

        [Fact]
        public void Password_WrongIsRefused_TheSavedOneOpensTheMainWindow()
        {
            using (var closer = new DialogCloser())
            {
                new ApplicationSettings { Password = "secret" };
                var frm = new FrmPassword();
                var textBox = Get<TextBox>(frm, "txtPassword");
                // Other tests may have left MainForms open, so the check compares counts rather
                // than expecting exactly one.
                int before = Application.OpenForms.OfType<MainForm>().Count();

                textBox.Text = "wrong";
                Click(frm, "btnOk_Click");
                Assert.Contains("Error", closer.Texts);
                Assert.Equal(before, Application.OpenForms.OfType<MainForm>().Count());

                textBox.Text = "secret";
                Click(frm, "btnOk_Click");
                Assert.Equal(before + 1, Application.OpenForms.OfType<MainForm>().Count());
                new ApplicationSettings { Password = "" };
            }
        }

        [Fact]
        public void ChangePassword_NeedsTheCurrentOneAndAMatchingConfirmation()
        {
            using (var closer = new DialogCloser())
            {
                var frm = new ChangePassword();
                // First attempt: the old password is wrong. Second attempt: the old one is right
                // (empty) but the confirmation differs. Third attempt: both are right. A fresh
                // settings object is read after each attempt.
                Get<TextBox>(frm, "txtOldPassword").Text = "not it";
                Get<TextBox>(frm, "txtNewPassword").Text = "new one";
                Get<TextBox>(frm, "txtConfirmPassword").Text = "new one";
                Click(frm, "btnOK_Click");
                Assert.Equal("", new ApplicationSettings().Password);

                Get<TextBox>(frm, "txtOldPassword").Text = "";
                Get<TextBox>(frm, "txtConfirmPassword").Text = "new 1";
                Click(frm, "btnOK_Click");
                Assert.Equal("", new ApplicationSettings().Password);

                Get<TextBox>(frm, "txtConfirmPassword").Text = "new one";
                Click(frm, "btnOK_Click");
                Assert.Equal("new one", new ApplicationSettings().Password);
                new ApplicationSettings { Password = "" };
            }
        }

        [Fact]
        public void Splash_ClosesAtTheFirstMousePress_WhichItUsesUp()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                var splash = Get<SplashScreen>(main, "_frmSplashScreen");
                // Opening the main window starts the splash timer, and the mouse press is expected
                // to stop it.
                Assert.True(Get<System.Windows.Forms.Timer>(main, "timerSplashScreen").Enabled);

                var press = new MouseKeyboardActivityMonitor.MouseEventExtArgs(MouseButtons.Left, 1, 10, 10, 0);
                // The sender is null, and the listener must mark the event Handled so that this
                // first press does not reach other controls.
                Call(main, "MouseListener_MouseDownExt", null, press);

                Assert.True(press.Handled);
                Assert.True(splash.IsDisposed);
                Assert.False(Get<System.Windows.Forms.Timer>(main, "timerSplashScreen").Enabled);
                main.Close();
            }
        }

        [Fact]
        public void Refresh_LoadsTheNewestBackupOfEachTest_IntoTheGridsAndThePatientsList()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);

                // The patients list holds each patient once, in last-name then first-name order.
                Assert.Equal(new[] { "Doe, Jane", "Doe, John", "Roe, Rick" },
                             Get<ListBox>(main, "listBoxPatients").Items.Cast<Patient>().Select(p => p.ToString()));
                Assert.Equal(3, Grid(main, "dgvWMT").Rows.Count);
                Assert.Equal(2, Grid(main, "dgvMSVT").Rows.Count);
                Assert.Equal(1, Grid(main, "dgvNVMSVT").Rows.Count);
                // MCI subscores are shown as percentages: GMP 14 of 28.
                Assert.Equal("50", Grid(main, "dgvMCI").Rows[0].Cells["GMP"].Value.ToString());
                Assert.Equal("Data File: March 14, '22", Get<Label>(main, "statusLabelWMT").Text);
                // Refresh places a copy of the newest WMT backup in the default folder under a
                // .csv name.
                Assert.True(File.Exists(Path.Combine(_fixture.Folder, "WMT220314.csv")));
                main.Close();
            }
        }

        [Fact]
        public void ImportByHand_LoadsAnMciFileAsPercentages_AndRefusesOtherFiles()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                // Loading writes a schema.ini beside the file: import copies in a folder of their own.
                string folder = Path.Combine(_fixture.Folder, "import");
                Directory.CreateDirectory(folder);
                File.Copy(Path.Combine(Backups(), "MCI", "MCI220314.csv"), Path.Combine(folder, "MCI_Export.csv"), true);
                // A WMT backup renamed to .csv serves as a file that the MCI loader must refuse.
                File.Copy(Path.Combine(Backups(), "WMT", "WMT220314.bak"), Path.Combine(folder, "WMT220314.csv"), true);

                // The loader takes the folder and the array of chosen files.
                Call(main, "LoadCSVFiles", folder, new[] { Path.Combine(folder, "WMT220314.csv") });
                Assert.Contains("Error Loading MCI Data File", closer.Texts);

                // The grid's source is cleared so that the row read below can only come from the
                // second load.
                Grid(main, "dgvMCI").DataSource = null;
                Call(main, "LoadCSVFiles", folder, new[] { Path.Combine(folder, "MCI_Export.csv") });
                DataGridViewRow row = Grid(main, "dgvMCI").Rows[0];
                Assert.Equal("50", row.Cells["GMP"].Value.ToString());
                // The ACB subscore also comes out as a whole percentage.
                Assert.Equal("25", row.Cells["ACB"].Value.ToString());
                main.Close();
            }
        }

        [Fact]
        public void FilterAndSelect_ShowOnePatientsResults_WithTheFirstOfEachTestTicked()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                // Setting Text raises the filter's change handler. The upper-case text still
                // matches, so the filter ignores case.
                Get<TextBox>(main, "txtFilter").Text = "ROE";
                Assert.Equal(new[] { "Roe, Rick" }, Get<ListBox>(main, "listBoxPatients").Items.Cast<Patient>().Select(p => p.ToString()));

                Select(main, "Roe, Rick");
                Assert.Equal("Roe, Rick", Get<Label>(main, "lblCurrPatient").Text);
                Assert.Equal("Roe, Rick", main.CurrentPatient.ToString());
                // This patient has one MSVT result, ticked, and no WMT results.
                Assert.Equal(new[] { 1 }, Ticks(Grid(main, "dgvPatientMSVT"), "dgvMsvt_CheckBoxes"));
                Assert.Equal(0, Grid(main, "dgvPatientWMT").Rows.Count);
                main.Close();
            }
        }

        [Fact]
        public void SameLastName_CheckedPatientsResultsAreCombined()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                Select(main, "Doe, Jane");
                var sameLastName = Get<CheckedListBox>(main, "chkdListBox");
                // The checked list holds the other patients with the selected one's last name,
                // without the selected patient.
                Assert.Equal(new[] { "Doe, John" }, sameLastName.Items.Cast<Patient>().Select(p => p.ToString()));
                Assert.Equal(2, Grid(main, "dgvPatientWMT").Rows.Count);

                sameLastName.SetItemChecked(0, true);
                // SetItemChecked raises ItemCheck but not SelectedIndexChanged, so the handler
                // that merges results is called by hand.
                Click(main, "chkdListBox_SelectedIndexChanged");

                // The two rows of the selected patient plus the one of the checked patient make
                // three. Only the first row stays ticked.
                Assert.Equal(3, Grid(main, "dgvPatientWMT").Rows.Count);
                Assert.Equal(new[] { 1, 0, 0 }, Ticks(Grid(main, "dgvPatientWMT"), "dgvWmt_CheckBoxes"));
                // The combined rows carry what Interpret checks (the MSVT's test type, the MCI items).
                Click(main, "btnInterpret_Click");
                // With no credits, the combined selection reaches the credit check rather than
                // failing earlier on missing data.
                Assert.Contains("AI: Remaining Test Credits", closer.Texts);
                main.Close();
            }
        }

        [Fact]
        public void PickingAResult_UnticksTheOthersOfThatTest()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                Select(main, "Doe, Jane");
                DataGridView grid = Grid(main, "dgvPatientWMT");

                // Simulates a click on the tick box of the second row, index 1.
                Call(main, "dgvPatientWMT_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["dgvWmt_CheckBoxes"].Index, 1));

                Assert.Equal(new[] { 0, 1 }, Ticks(grid, "dgvWmt_CheckBoxes"));
                // FormattedValue shows that the int 1 in the cell is displayed as a checked box.
                Assert.Equal(true, grid.Rows[1].Cells["dgvWmt_CheckBoxes"].FormattedValue);
                main.Close();
            }
        }

        [Fact]
        public void Interpret_WithNoCreditsANewNameIsRefused_AnInterpretedNameIsFree_AStealthMsvtIsNot()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                Select(main, "Doe, Jane");
                Click(main, "btnInterpret_Click");

                Assert.Contains("AI: Remaining Test Credits", closer.Texts);
                var conn = AIPatientsDB.OpenConnection();
                // A refused interpretation must not record the name as interpreted.
                Assert.False(AIPatientsDB.IsNameInDB("Jane", "Doe", "INTERPRETED", conn));
                conn.Close();

                // Once the name is recorded, Interpret opens the interpretation window without
                // asking about credits.
                AIPatientsDB.AddPatientInterpreted("Jane", "Doe", AIPatientsDB.tableInterpretedName);
                closer.Texts.Clear();
                Click(main, "btnInterpret_Click");
                Assert.DoesNotContain("AI: Remaining Test Credits", closer.Texts);
                MDI_Interpret window = Application.OpenForms.OfType<MDI_Interpret>().Single();
                Assert.Equal("Doe, Jane - Advanced Interpretation", window.Text);
                window.Close();

                closer.Texts.Clear();
                Select(main, "Roe, Rick");
                Click(main, "btnInterpret_Click");
                // The selected patient's MSVT was run in stealth mode. Only this message is
                // raised, with no credit prompt.
                Assert.Equal(new[] { "MSVT Error: Stealth Mode Cannot Be Interpreted" }, closer.Texts);
                main.Close();
            }
        }

        [Fact]
        public void Credits_WithoutALicenceAnErrorIsShown()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                closer.Texts.Clear();
                // Called straight away, since no licence exists in the fixture folder.
                Call(main, "GetAndShowCreditsRemaining");
                Assert.Equal(new[] { "Error" }, closer.Texts);
                main.Close();
            }
        }

        [Fact]
        public void AddTestCredits_RefusesAWrongCode()
        {
            using (var closer = new DialogCloser())
            {
                var frm = new AddTestCredits();
                Get<TextBox>(frm, "txtPsychName").Text = "Dr Sample";
                foreach (string box in new[] { "txtRegCode1", "txtRegCode2", "txtRegCode3", "txtRegCode4" })
                    Get<TextBox>(frm, box).Text = "FFFF";
                Click(frm, "btnSubmit_Click");

                Assert.Equal(new[] { "Error" }, closer.Texts);
                // DialogResult stays None, so the form does not close, and the use count in
                // RegCode.Instance stays at -1.
                Assert.Equal(DialogResult.None, frm.DialogResult);
                Assert.Equal(-1, RegCode.Instance.NumUses);
                frm.Dispose();
            }
        }

        [Fact]
        public void AdministrativeInfo_ShowsTheNewestBackupOfEachTest_AndMarksAMissingOneRed()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                string backups = Backups();
                // The MCI folder passed in does not exist, so there is no backup to show for MCI.
                var frm = new AdministrativeInfo(main, null, Path.Combine(backups, "none"), null, Path.Combine(backups, "MSVT"),
                                                 null, Path.Combine(backups, "NV-MSVT"), null, Path.Combine(backups, "WMT"));
                frm.Show();

                Assert.Equal(Path.Combine(backups, "WMT", "WMT220314.bak"), Get<TextBox>(frm, "txtWmtPath").Text);
                Assert.Equal(System.Drawing.Color.Red, Get<TextBox>(frm, "txtMciPath").BackColor);
                // Backslashes are swapped so the path compares equal whichever separator the form
                // uses.
                Assert.Equal(Path.Combine(_fixture.Folder, "AI_Settings.config"), Get<TextBox>(frm, "txtSettingsPath").Text.Replace('\\', '/'));
                frm.Close();
                main.Close();
            }
        }

        [Fact]
        public void Statistics_ShowThePatientsTests()
        {
            // The four flags are expected to appear as the Yes and No lines asserted below.
            var frm = new Statistics(new Patient("Doe", "Jane", true, false, true, false));
            string text = Get<TextBox>(frm, "txtStats").Text;
            Assert.Contains("WMT: Yes", text);
            Assert.Contains("MSVT: No", text);
            Assert.Contains("NV-MSVT: Yes", text);
            Assert.Contains("Interpreted before: No", text);
            frm.Dispose();
        }

        [Fact]
        public void ExportAllData_WritesEveryPatientsResultsSideBySide_InTheSpssColumns()
        {
            string file = Path.Combine(_fixture.Folder, "export.csv");
            MainForm main;
            // The DialogCloser is disposed before the export runs, so the save dialog is answered
            // by SaveDialogFiller alone.
            using (var closer = new DialogCloser())
            {
                main = OpenMainForm(closer);
            }
            using (new SaveDialogFiller(file))
            {
                Click(main, "mnuExportAllData_Click");
            }
            main.Close();

            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("name,wmtir,wmtdr,consistc,", lines[0]);
            // A header line followed by four data lines.
            Assert.Equal(5, lines.Length);
            Assert.StartsWith("\"Jane Doe\",\"100\",\"97.5\"", lines[1]);
            // A patient without the first results leaves seven empty quoted fields before the next
            // value.
            Assert.Contains("\"Rick Roe\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"90\"", lines[4]);

            // A quote inside a value is doubled, so the field stays whole.
            var table = new DataTable();
            table.Columns.Add("name");
            table.Rows.Add("Jane \"JJ\" Doe");
            CSVFile.CreateCSVFile(table, file);
            Assert.Equal("\"Jane \"\"JJ\"\" Doe\"", File.ReadAllLines(file)[1]);
        }

        [Fact]
        public void About_OpensTheAboutBox()
        {
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                Click(main, "aboutLanveNexToolStripMenuItem_Click");
                Assert.Contains("About AI", closer.Texts);
                main.Close();
            }
        }

        [Fact]
        public void Exit_WritesTheUninstallCode()
        {
            // The file is deleted first, so the one read afterwards must have come from this run.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "AI_UninstallCode.txt");
            File.Delete(file);
            using (var closer = new DialogCloser())
            {
                MainForm main = OpenMainForm(closer);
                // The closing handler is invoked directly with a user-close reason before the form
                // is closed.
                Call(main, "MainForm_FormClosing", main, new FormClosingEventArgs(CloseReason.UserClosing, false));
                main.Close();
            }

            string code = File.ReadAllText(file).Trim();
            // The expected format is digits, an underscore, then upper-case hexadecimal.
            Assert.Matches("^[0-9]+_[0-9A-F]+$", code);
            // Decoding the written code must give back the current use count.
            Assert.Equal(RegCode.Instance.NumUses, RegCode.DecryptUninstallCodeToNumUses(code));
            File.Delete(file);
        }
    }

    /// <summary>
    /// Fills in Mono's save dialog (a managed form) with a file name and saves.
    /// </summary>
    internal sealed class SaveDialogFiller : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI thread only while messages are pumped, and the modal
        /// dialog's own message loop provides that.
        /// </summary>
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        public SaveDialogFiller(string fileName)
        {
            _timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot, because clicking Save closes a form while the list is
                // still being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.Modal && f.Text == "Save Patient Data")
                    {
                        // Stopped before filling in the dialog, so that later ticks cannot act on
                        // it a second time.
                        _timer.Stop();
                        Control[] all = Descendants(f).ToArray();
                        // The file name box is taken to be the first editable combo box in the
                        // dialog.
                        all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        // The ampersand that marks the keyboard shortcut is removed before the
                        // label is compared.
                        all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                    }
                }
            };
            _timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            // Walks the control tree depth-first, returning each control before its children.
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child))
                    yield return d;
            }
        }

        public void Dispose()
        {
            // Disposing also stops the timer if the dialog never appeared.
            _timer.Dispose();
        }
    }
}
