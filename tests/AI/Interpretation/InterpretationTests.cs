/*
 * Opens the interpretation window with made-up score rows and checks what it builds: which tabs
 * stay, which flowchart boxes turn red, the detail texts, the graph curves, custom-group selection
 * and weighting, the MCI reports and printing. Private fields and handlers are reached by
 * reflection through Field and Call, so these tests rest on the form's member names. The
 * constructor copies the shipped RTF_Files folder into the fixture folder the first time. Each
 * test keeps its window in _mdi so that Dispose closes it even after a failed assertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AI;
using Xunit;
using Tests;
using Shared;

namespace Tests.AI.InterpretationWindow
{
    /// <summary>
    /// The interpretation window as MainForm's Interpret opens it: MDI_Interpret with the
    /// patient's chosen rows, its Interpretation child shown, each job run through the window's
    /// own handlers.
    /// </summary>
    [Collection("AI")]
    public class InterpretationTests : IDisposable
    {
        private readonly AIFixture _fixture;
        private MDI_Interpret _mdi;

        public InterpretationTests(AIFixture fixture)
        {
            _fixture = fixture;
            string rtf = Path.Combine(_fixture.Folder, "RTF_Files");
            // The fixture and its folder are shared by the whole collection, so only the first
            // test instance copies the files; later ones find the folder there.
            if (!Directory.Exists(rtf))
            {
                Directory.CreateDirectory(rtf);
                string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Interpretation).Assembly.CodeBase).LocalPath), "RTF_Files");
                foreach (string f in Directory.GetFiles(shipped))
                    File.Copy(f, Path.Combine(rtf, Path.GetFileName(f)));
            }
        }

        public void Dispose()
        {
            // _mdi stays null when a test fails before Open.
            if (_mdi != null)
                _mdi.Dispose();
        }

        /// <summary>Rows as MainForm's per-patient grids hand them on: named cells, one row.</summary>
        private static DataGridViewRow[] Rows(params object[] namesAndValues)
        {
            // With adding rows turned off, the grid holds just the one data row and no empty
            // new-row line.
            var grid = new DataGridView { AllowUserToAddRows = false };
            var values = new List<object>();
            // Arguments come in pairs, a column name then its value, so Rows("IR", 95.0) gives one
            // column IR whose cell reads "95".
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                grid.Columns.Add((string)namesAndValues[i], (string)namesAndValues[i]);
                // Cells hold text as the grids show it. A number becomes a current-culture string,
                // and "" stays empty, which is how a missing score is given.
                values.Add(Convert.ToString(namesAndValues[i + 1], System.Globalization.CultureInfo.CurrentCulture));
            }
            grid.Rows.Add(values.ToArray());
            return new[] { grid.Rows[0] };
        }

        private static DataGridViewRow[] Wmt(double ir, double dr, double cns, double mc, double pa, double fr)
        {
            // LDFR is fixed at 40 for every WMT row.
            return Rows("TestDate", "2022-03-14", "IR", ir, "DR", dr, "CNS", cns, "MC", mc, "PA", pa, "FR", fr, "LDFR", 40.0);
        }

        private static DataGridViewRow[] Msvt(double ir, double dr, double cns, double pa, double fr)
        {
            return Rows("TestDate", "2022-03-14", "IR", ir, "DR", dr, "CNS", cns, "PA", pa, "FR", fr, "Effort?", "Pass");
        }

        private static DataGridViewRow[] NvMsvt(double ir, double dr, double cns, double dra, double drv, double pa, double fr)
        {
            return Rows("TestDate", "2022-03-14", "IR", ir, "DR", dr, "CNS", cns, "DRA", dra, "DRV", drv, "PA", pa, "FR", fr, "Effort?", "Pass");
        }

        private static DataGridViewRow[] Mci()
        {
            var cells = new List<object> { "TestDate", "2022-03-14", "GMP", 50.0, "NIP", 40.0, "VSMP", 30.0, "VMP", 45.0, "PIM", 10.0, "MIW", 20.0, "IRM", 15.0, "ACB", 5.0, "AAB", 0.0 };
            // Answers Q1 to Q58 cycle through q % 3, so Q1 = 1, Q2 = 2, Q3 = 0.
            for (int q = 1; q <= 58; q++) { cells.Add("Q" + q); cells.Add(q % 3); }
            return Rows(cells.ToArray());
        }

        private Interpretation Open(DataGridViewRow[] mci, DataGridViewRow[] msvt, DataGridViewRow[] nvMsvt, DataGridViewRow[] wmt)
        {
            var patient = new Patient("Doe", "Jane");
            // The rows are passed in the order MCI, MSVT, NV-MSVT, WMT, and null marks a test that
            // was not given.
            _mdi = new MDI_Interpret(patient, mci, msvt, nvMsvt, wmt);
            _mdi.Show();
            // Lets pending window messages run so the Interpretation child is in place before it
            // is read.
            Application.DoEvents();
            return (Interpretation)_mdi.MdiChildren.Single();
        }

        private static object Call(object form, string method, params object[] args)
        {
            // The method is found by name alone, so an overloaded or renamed handler makes this
            // lookup fail.
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, args);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        private static string[] TabNames(Interpretation form)
        {
            return Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(t => t.Name).ToArray();
        }

        private static void Sql(AIFixture fixture, string sql)
        {
            // Rows go straight into the shared AI_Groups.sdf and stay there for later tests, which
            // is why callers use INSERT OR REPLACE, INSERT OR IGNORE or WHERE NOT EXISTS so a
            // second run does not fail.
            var conn = new System.Data.SqlServerCe.SqlCeConnection(string.Format("Data Source = {0}\\AI_Groups.sdf", fixture.Folder));
            conn.Open();
            new System.Data.SqlServerCe.SqlCeCommand(sql, conn).ExecuteNonQuery();
            conn.Close();
        }

        [Fact]
        public void OnlyTheTabsOfTheTestsGivenStay()
        {
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(null, Msvt(95, 95, 95, 80, 70), null, null);

                // Only MSVT was given, so its two tabs and the GMIP tab are all that remain.
                Assert.Equal(new[] { "tabMSVT", "tabMSVTGraph", "tabGMIP" }, TabNames(form));
                // The first tab left is shown, and its menu joins the window's menu bar.
                Assert.True(Field<TabPage>(form, "tabMSVT").Visible);
                // The ampersand marks the menu's access key.
                Assert.Contains(_mdi.menuStrip1.Items.Cast<ToolStripItem>(), i => i.Text == "&Interpretation");
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void DecisionPathsAreFoundAndHighlightedOnTheThreeFlowcharts()
        {
            using (var closer = new DialogCloser())
            {
                // The MSVT scores of 20 to 30 sit at chance level, while NV-MSVT and WMT are high,
                // with free recall of 80 and 60.
                Interpretation form = Open(null, Msvt(20, 25, 30, 40, 30), NvMsvt(95, 95, 95, 95, 95, 90, 80), Wmt(95, 95, 95, 80, 70, 60));

                // WMT passes chance and criterion A, then the easy subtests, with free recall of 40 or more.
                foreach (string box in new[] { "pnlWmt_CheckChance", "pnlWmt_CritA", "pnlWmt_PassEasy", "pnlWmt_FRGreater40", "pnlWmt_NormRange" })
                    Assert.True(Color.Red == Field<Panel>(form, box).BackColor, box);
                // Boxes off the decision path are checked through Enabled rather than colour.
                Assert.False(Field<Panel>(form, "pnlWmt_PoorEffort").Enabled);
                // MSVT at chance level: poor effort.
                Assert.Equal(Color.Red, Field<Panel>(form, "pnlMsvt_PoorEffort").BackColor);
                Assert.NotEqual(Color.Red, Field<Panel>(form, "pnlMsvt_PassEasy").BackColor);
                // NV-MSVT passes A1 and A2, then the easy subtests, with free recall of 70 or more.
                foreach (string box in new[] { "pnlNvMsvt_CheckChance", "pnlNvMsvt_A1", "pnlNvMsvt_A2", "pnlNvMsvt_PassEasy", "pnlNvMsvt_FRGreater70", "pnlNvMsvt_NormRange" })
                    Assert.True(Color.Red == Field<Panel>(form, box).BackColor, box);
                Assert.False(Field<Panel>(form, "pnlNvMsvt_FailA").Enabled);
                // The combined tab stays here with three tests given, where it was gone when MSVT
                // alone was given.
                Assert.Contains("tabCombo", TabNames(form));
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void AMissingFreeRecallReachesNoBoxAfterIt()
        {
            using (var closer = new DialogCloser())
            {
                // Both rows leave FR empty, and the WMT row also leaves LDFR empty. The WMT scores
                // of 70 fail the easy subtests, while the MSVT scores of 95 pass them.
                Interpretation form = Open(null,
                    Rows("TestDate", "2022-03-14", "IR", 95.0, "DR", 95.0, "CNS", 95.0, "PA", 80.0, "FR", "", "Effort?", "Pass"), null,
                    Rows("TestDate", "2022-03-14", "IR", 70.0, "DR", 70.0, "CNS", 70.0, "MC", 60.0, "PA", 50.0, "FR", "", "LDFR", ""));

                // WMT fails the easy subtests: criterion B is reached, the possible GMIP is not.
                Assert.Equal(Color.Red, Field<Panel>(form, "pnlWmt_CritB").BackColor);
                Assert.NotEqual(Color.Red, Field<Panel>(form, "pnlWmt_PossibleGmip").BackColor);
                // MSVT passes them: neither free-recall box is reached.
                Assert.Equal(Color.Red, Field<Panel>(form, "pnlMsvt_PassEasy").BackColor);
                Assert.NotEqual(Color.Red, Field<Panel>(form, "pnlMsvt_FRLess60").BackColor);
                Assert.NotEqual(Color.Red, Field<Panel>(form, "pnlMsvt_FRGreater60").BackColor);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void CriterionDetailsAndTheWmtSummaryWithTScores()
        {
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(null, Msvt(95, 95, 95, 70, 50), null, Wmt(95, 95, 95, 40, 40, 30));

                // The RTF text with the generated easy-hard difference in place of its marker.
                var critB = (Details)Call(form, "InitializeMsvtCritB");
                Assert.Equal(Util.To2DecimalPoints(form.MsvtScore.EasyHardDif), critB.rchTxtBox.Text.Trim());

                // The summary is built from these T-score settings, which must be set before it is
                // made; the age given shows up in its text.
                form.WmtTScore = new Wmt_TScore { Age = 40, Education = 12, Gender = 1 };
                var summary = (Details)Call(form, "InitializeWmtSummary");
                Assert.Contains("Selected age: 40", summary.rchTxtBox.Text);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void GraphsDrawThePatientCurveTheShadedAreaAndTheStandardGroups()
        {
            // Group 900 is an adult standard group, so it is among the curves drawn on the WMT
            // graph.
            Sql(_fixture, "INSERT OR REPLACE INTO WMT_Groups (Id, NodeText, NodeOrder, IsStandard, IsAdult, IR, IR_Dev, DR, DR_Dev, CNS, CNS_Dev, MC, MC_Dev, PA, PA_Dev, FR, FR_Dev, LDFR, LDFR_Dev) " +
                          "VALUES (900, 'Test standard group', 1, 'Y', 'Y', 90, 5, 90, 5, 90, 5, 80, 10, 70, 10, 50, 15, 50, 15)");
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(Mci(), Msvt(95, 95, 95, 70, 50), NvMsvt(95, 95, 95, 95, 95, 90, 80), Wmt(95, 95, 95, 80, 70, 60));

                var wmt = Field<ZedGraph.ZedGraphControl>(form, "zedGraphWmt").GraphPane.CurveList;
                // The patient's curve comes first.
                Assert.StartsWith("Patient: Doe, Jane", wmt[0].Label.Text);
                Assert.Contains(wmt, c => c.Label.Text == "Test standard group");
                // At least three curves: the patient, the shaded area and the inserted group.
                Assert.True(wmt.Count >= 3);
                foreach (string graph in new[] { "zedGraphMsvt", "zedGraphNvMsvt", "zedGraphCombo", "zedGraphMci" })
                    Assert.NotEmpty(Field<ZedGraph.ZedGraphControl>(form, graph).GraphPane.CurveList);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void CustomGroupsAreSelectedWeightedAndListed()
        {
            var db = new AICustomGroupsDB_NvMsvt();
            db.CreateDatabase();
            // Near group matches the patient's NV-MSVT scores exactly, and Far group is 45 to 50
            // points lower on each.
            db.InsertCustomGroup("NVMSVT", "Near group", new double[] { 95, 95, 95, 95, 95, 90, 80 }, new double[] { 5, 5, 5, 5, 5, 5, 5 }, true);
            db.InsertCustomGroup("NVMSVT", "Far group", new double[] { 50, 50, 50, 50, 50, 40, 30 }, new double[] { 5, 5, 5, 5, 5, 5, 5 }, true);
            // The groups are removed again in any case, since the custom-group file is shared with
            // later tests.
            try
            {
                using (var closer = new DialogCloser())
                {
                    Interpretation form = Open(null, null, NvMsvt(95, 95, 95, 95, 95, 90, 80), null);

                    // Sets the selection as Select Groups would, before the graph adds its curves.
                    form.CurrentNvMsvtNodeNames = db.GetGroups("NvMsvt", AISharedDB.AdultsOrChildren.Both, false);
                    Call(form, "AddCurvesToNvMsvtGraph");
                    var curves = Field<ZedGraph.ZedGraphControl>(form, "zedGraphNvMsvt").GraphPane.CurveList;
                    Assert.Contains(curves, c => c.Label.Text.Contains("Far group"));

                    // Best fit first: the list is sorted by weighted average.
                    var sorted = (List<CompGroup>)Call(form, "LoadAllGroups", "NVMSVT");
                    // Groups without a weighted average are skipped. Among the rest, Near group,
                    // being closest to the patient, must come first.
                    Assert.Equal("Near group", sorted.First(g => !double.IsNaN(g.WeightedAverage)).Title);

                    var list = new WeightedAvgList(form, "NVMSVT");
                    list.Show();
                    Application.DoEvents();
                    // At least the two custom groups are listed.
                    Assert.True(Field<DataGridView>(list, "dgvWAList").Rows.Count >= 2);
                    list.Close();
                    Assert.Empty(closer.Texts);
                }
            }
            finally
            {
                db.DeleteCustomGroup("NvMsvt", "Near group");
                db.DeleteCustomGroup("NvMsvt", "Far group");
            }
        }

        [Fact]
        public void ManageCustomGroupsAddsEditsAndDeletesAGroup()
        {
            // Makes sure the MSVT custom-group file exists before the dialogs use it.
            new AICustomGroupsDB_Msvt().CreateDatabase();
            Interpretation form = Open(null, Msvt(95, 95, 95, 70, 50), null, null);
            var chart = new ChartBuilder("MSVT", form.CurrentMsvtNodeNames); // as Comparison Groups -> Select Groups opens it
            var texts = new List<string>();
            var errors = new List<Exception>();
            var handled = new HashSet<Form>();
            int opened = 0;
            // Runs a handler by name with the form itself as sender, as a click would.
            Action<Form, string> click = (target, handler) => Call(target, handler, target, EventArgs.Empty);
            // Plays the user in each modal window as it opens (out of the timer's tick, so that the
            // windows it opens get theirs); message boxes are answered Yes.
            Action<Form> play = f =>
            {
                var tree = f is ManageCustomGroups ? Field<TreeView>(f, "treeGroups") : null;
                if (f is AddGroup)
                {
                    Field<TextBox>(f, "txtGroupName").Text = "Test group";
                    Field<RadioButton>(f, "rdoAdults").Checked = true;
                    foreach (DataGridViewCell c in Field<DataGridView>(f, "dgv").Rows[0].Cells) c.Value = "90";
                    foreach (DataGridViewCell c in Field<DataGridView>(f, "dgv").Rows[1].Cells) c.Value = "5";
                    click(f, "btnCreateGroup_Click");
                }
                else if (f is ManageCustomGroups && opened++ == 0)
                {
                    click(f, "btnAdd_Click");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single();
                    Field<DataGridView>(f, "dgv").Rows[0].Cells[0].Value = "80";
                    Field<RadioButton>(f, "rdoChildren").Checked = true;
                    click(f, "btnSave_Click");
                    Assert.Equal(80, ((CompGroup)tree.Nodes.Cast<TreeNode>().Single().Tag).Means[0]);
                }
                else if (f is ManageCustomGroups)
                {
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single();
                    Assert.False(((CompGroup)tree.SelectedNode.Tag).IsAdult);
                    click(f, "btnDelete_Click");
                    Assert.Empty(tree.Nodes);
                }
                else
                    texts.Add(f.Text);
            };
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // handled.Add gives false for a form already seen, so each modal window is
                    // played once. ToList copies the matches before playing opens or closes any
                    // form.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && handled.Add(f)).ToList())
                        f.BeginInvoke((Action)(() =>
                        {
                            try { play(f); }
                            catch (Exception ex) { errors.Add(ex); }
                            finally { f.DialogResult = DialogResult.Yes; }
                        }));
                };
                timer.Start();
                try
                {
                    // First opening: the group is added and edited, so the chart's tree then holds
                    // exactly that group.
                    click(chart, "btnManageCustomGroups_Click");
                    Assert.Empty(errors);
                    Assert.Equal("Test group", chart.CustomGroups.Nodes.Cast<TreeNode>().Single().Text);
                    // Second opening: the group is deleted, which empties the chart's tree.
                    click(chart, "btnManageCustomGroups_Click");
                }
                finally { new AICustomGroupsDB_Msvt().DeleteCustomGroup("Msvt", "Test group"); }
            }
            Assert.Empty(errors);
            Assert.Empty(chart.CustomGroups.Nodes);
            // The captions recorded are two successes, from creating and from saving, then the
            // delete confirmation answered Yes.
            Assert.Equal(new[] { "Success", "Success", "Delete Custom Group" }, texts);
            // Select Groups opened again with the deleted group still chosen.
            new ChartBuilder("MSVT", new List<CompGroup> { new CompGroupMsvt("Test group", new double[5], new double[5], CompGroup.DB_Name.CustomCompGroups) }).Dispose();
        }

        [Fact]
        public void MciReportCompleteAndCondensedBySection()
        {
            // Each named MCI group is added once, as a non-standard adult group with all means 30
            // and SDs 10.
            foreach (string name in McIGroupNames)
                Sql(_fixture, "INSERT INTO MCI_Groups (NodeText, NodeOrder, IsStandard, IsAdult, GMP, GMP_Dev, NIP, NIP_Dev, VSMP, VSMP_Dev, VMP, VMP_Dev, PIM, PIM_Dev, MIW, MIW_Dev, IRM, IRM_Dev, ACB, ACB_Dev, AAB, AAB_Dev) " +
                              "SELECT '" + name + "', 1, 'N', 'Y', 30, 10, 30, 10, 30, 10, 30, 10, 30, 10, 30, 10, 30, 10, 30, 10, 30, 10 WHERE NOT EXISTS (SELECT 1 FROM MCI_Groups WHERE NodeText = '" + name + "')");
            // Items 1 to 58 spread over scales 1 to 9 by 1 + q % 9, so item 1 goes to scale 2 and
            // item 9 to scale 1.
            for (int q = 1; q <= 58; q++)
                Sql(_fixture, "INSERT OR IGNORE INTO Mci_Items (ItemNumber, ScaleId, ItemText) VALUES (" + q + ", " + (1 + q % 9) + ", 'Item " + q + "')");
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(Mci(), null, null, null);
                var report = Field<RichTextBox>(form, "rchTxtMciReport");

                // Complete report for all sections: no section marker or placeholder may be left
                // in the text.
                Field<CheckBox>(form, "chkMci_All").Checked = true;
                Field<RadioButton>(form, "rdoCompleteReport").Checked = true;
                Call(form, "btnMciShowReport_Click", form, EventArgs.Empty);
                string complete = report.Text;
                Assert.Contains("Doe", complete);
                Assert.DoesNotContain("[SECTION", complete);
                Assert.DoesNotContain("[HealthyAdults_MeanPlausible]", complete);

                // Condensed report for the overall section, which must give a different text.
                Field<CheckBox>(form, "chkMci_Overall").Checked = true;
                Field<RadioButton>(form, "rdoCondensedReport").Checked = true;
                Call(form, "btnMciShowReport_Click", form, EventArgs.Empty);
                Assert.NotEqual(complete, report.Text);
                Assert.Empty(closer.Texts);
            }
        }

        private static readonly string[] McIGroupNames =
        {
            "136 women who failed WMT effort subtests (Dr. Halvorsen)", "16 men, major depression, failed WMT (Dr. Halvorsen)",
            "17 men, neurological diseases, failed WMT (Dr. Halvorsen)", "17 women, neurological diseases, failed WMT (Dr. Halvorsen)",
            "21 severe TBI, mean GCS 5, abnormal CT scan, 12 years education, pass WMT (Dr. Halvorsen)", "26 women, major depression, failed WMT (Dr. Halvorsen)",
            "275 men who failed WMT effort subtests (Dr. Halvorsen)", "32 men, major depression, passed WMT (Dr. Halvorsen)",
            "362 women who passed WMT effort subtests (Dr. Halvorsen)", "42 Healthy adult volunteers, mean age 45, mean years of education 15 (non-psychologists)",
            "43 women, neurological diseases, passed WMT (Dr. Halvorsen)", "54 men, neurological diseases, passed WMT (Dr. Halvorsen)",
            "553 men who passed WMT effort subtests (Dr. Halvorsen)", "60 women, major depression, passed WMT (Dr. Halvorsen)",
            "9 severe TBI, mean GCS 5, abnormal CT scan, 10.5 years education, fail WMT (Dr. Halvorsen)"
        };

        [Fact]
        public void GmipPageAndMesWesInformationOpen()
        {
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(null, null, null, Wmt(95, 95, 95, 80, 70, 60));
                Assert.Empty(closer.Texts); // GMIP.rtf loaded without an error box

                // The one text the closer records names the patient, last name first.
                Call(form, "btnMesWesInfo_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "Doe, Jane - Mes_Wes" }, closer.Texts);
            }
        }

        [Fact]
        public void FlowchartAndTextPagesPrint()
        {
            using (var closer = new DialogCloser())
            {
                Interpretation form = Open(null, null, null, Wmt(95, 95, 95, 80, 70, 60));
                Application.DoEvents();

                // The flowchart is captured to an image in the program's folder, which the print
                // page then draws.
                Directory.CreateDirectory(Util.AIDefaultDirectory);
                var doc = new PrintDocument();
                // The method takes the document and the page handler and returns the captured
                // image as an open stream.
                using (FileStream image = form.WmtPreparePrintImage(doc, (s, e) => Call(form, "printDoc_PrintPage", s, e)))
                {
                    Assert.True(image.Length > 0);
                    // The panel's own coordinates are used in the image, which takes the captured
                    // image to match the form's layout pixel for pixel.
                    Color highlighted = PixelOf(form, image, "pnlWmt_PassEasy"); // red, through JPEG
                    // Loose bounds leave room for JPEG drift: R above 200, G and B below 60.
                    Assert.True(highlighted.R > 200 && highlighted.G < 60 && highlighted.B < 60, highlighted.ToString());
                }

                // Each print or preview prepares the image again; the form's document still draws
                // each page once.
                var printDoc = Field<PrintDocument>(form, "printDoc");
                var printPage = (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), form, "printDoc_PrintPage");
                form.WmtPreparePrintImage(printDoc, printPage).Close();
                form.WmtPreparePrintImage(printDoc, printPage).Close();
                // Reads the delegate field named PrintPage; after two prepares it must still hold
                // a single handler.
                Assert.Single(Field<PrintPageEventHandler>(printDoc, "PrintPage").GetInvocationList());

                // GMIP text: pages until the text has been drawn.
                var gmip = Field<RichTextBox>(form, "rchTextGmip");
                // 300 lines are enough to spill over one page.
                gmip.Text = string.Join("\n", Enumerable.Repeat("GMIP line", 300));
                using (var page = new Bitmap(850, 1100))
                using (Graphics g = Graphics.FromImage(page))
                {
                    int pages = 0;
                    // Margins of 650 by 900 inside an 850 by 1100 page.
                    var args = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), new PageSettings());
                    // BeginPrint starts the text from its beginning.
                    Call(form, "printDocGmip_BeginPrint", form, new PrintEventArgs());
                    // The cap of 100 stops a page loop that never ends. A count from 2 to 99 shows
                    // that the text spilled over onto further pages and then ended.
                    do { Call(form, "printDocGmip_PrintPage", form, args); pages++; } while (args.HasMorePages && pages < 100);
                    Assert.InRange(pages, 2, 99);
                }

                // The same for the MSVT and NV-MSVT flowcharts.
                _mdi.Dispose();
                form = Open(null, Msvt(95, 95, 95, 80, 70), NvMsvt(95, 95, 95, 95, 95, 80, 70), null);
                printDoc = Field<PrintDocument>(form, "printDoc");
                // These two prepare methods take no arguments and register on the form's own
                // printDoc.
                foreach (string prepare in new[] { "MsvtPreparePrintImage", "NvMsvtPreparePrintImage" })
                {
                    ((Stream)Call(form, prepare)).Close();
                    ((Stream)Call(form, prepare)).Close();
                    Assert.Single(Field<PrintPageEventHandler>(printDoc, "PrintPage").GetInvocationList());
                }
                Assert.Empty(closer.Texts);
            }
        }

        private static Color PixelOf(Interpretation form, Stream image, string box)
        {
            // Samples one pixel in from the panel's left edge, at half its height.
            var panel = Field<Panel>(form, box);
            using (var bmp = new Bitmap(image))
                return bmp.GetPixel(panel.Left + 1, panel.Top + panel.Height / 2);
        }
    }
}
