/*
 * Displays up to four test results, one per grid (WMT, MSVT, NV, MCI), and checks whether each
 * supplied result is complete enough to interpret. Init runs the steps in order: it clears
 * HasAValidTestResult, builds and binds a table for each non-null result, rebinds the grids, and
 * then calls SetDgvRows. SetDgvRows runs each test's check and, when the check passes, stores that
 * grid's first row in the matching public dgv_ array for callers to read. Every failed check adds
 * a line to one shared StringBuilder, and the collected lines are shown in a single warning box.
 * SetDgvRows reads Rows[0] from the grids, so the grids must be filled before it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.WinForms;
using log4net;
using CommonServiceLocator;

namespace VALRELIO.Contracts.Helpers
{
    public class PrepForInterpretForm : Form
    {
        /// <summary>
        /// The logger is named after the declaring type, found by reflection, so log lines from
        /// this form carry this class name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private DataGridViewRow[] mciRows;
        private DataGridViewRow[] msvtRows;
        private DataGridViewRow[] nvRows;
        private DataGridViewRow[] wmtRows;

        private DataSet _dsWMT;
        private DataSet _dsMSVT;
        private DataSet _dsNVMSVT;
        private DataSet _dsMCI;

        /// <summary>
        /// A null result means that test was not supplied. LoadResultTables then skips its grid,
        /// and SetDgvRows skips its check and leaves its row array null.
        /// </summary>
        public WmtResult WmtResult { get; set; }
        public MsvtResult MsvtResult { get; set; }
        public NvResult NvResult { get; set; }
        public MciResult MciResult { get; set; }

        /// <summary>
        /// Holds the warning text for one SetDgvRows pass. SetDgvRows starts a new builder each
        /// time, and each failed check appends one line.
        /// </summary>
        private StringBuilder _missingSubtestsStringBuilder = new StringBuilder();

        /// <summary>
        /// The dialog service is fetched from the service locator on every read, so the locator
        /// must be configured before this property is used.
        /// </summary>
        public IValrelioDialogService ValrelioDialogService
        {
            get { return ServiceLocator.Current.GetInstance<IValrelioDialogService>(); }
        }

        /// <summary>
        /// Each check that passes sets this to true, and only Init sets it back to false. It is
        /// true when at least one result passed.
        /// </summary>
        public bool HasAValidTestResult { get; set; }

        /// <summary>
        /// Starts as an empty table. LoadResultTables replaces it with the table built from the WMT
        /// result, and the binding source then points at the new table.
        /// </summary>
        private DataTable wmtCurrTable = new DataTable();

        private DataTable msvtCurrTable = new DataTable();

        private DataTable nvCurrTable = new DataTable();

        private DataTable mciCurrTable = new DataTable();


        /// <summary>
        /// These binding sources last as long as the form. The grids are always bound through them,
        /// so Init can rebind a grid without rebuilding its table.
        /// </summary>
        private BindingSource bindSrc_WMT = new BindingSource();
        private BindingSource bindSrc_MSVT = new BindingSource();
        private BindingSource bindSrc_NV = new BindingSource();
        private BindingSource bindSrc_MCI = new BindingSource();
        

        #region "constructor"
        /// <summary>
        /// InitializeComponent has to run first because it creates the grids, which Init and
        /// LoadResultTables then fill.
        /// </summary>
        public PrepForInterpretForm(WmtResult wmtResult, MsvtResult msvtResult, NvResult nvResult, MciResult mciResult)
        {
            InitializeComponent();
            WmtResult = wmtResult;
            MsvtResult = msvtResult;
            NvResult = nvResult;
            MciResult = mciResult;
            Init();
        }
        #endregion "constructor"

        /// <summary>
        /// Loads each non-null result into a fresh table and rebinds its grid. Each load has its
        /// own try, so an exception in one loader (an incomplete result) is logged and leaves only
        /// its own grid unfilled.
        /// </summary>
        private void LoadResultTables()
        {
            try
            {
                if (WmtResult != null)
                {
                    // If the table builder throws, the catch below logs the error and the WMT grid
                    // stays unbound. The other three loads still run.
                    wmtCurrTable = InitForInterpretation.GetWMT_PatientInfo(WmtResult);
                    bindSrc_WMT.DataSource = wmtCurrTable;
                    dgvPatientWMT.DataSource = bindSrc_WMT;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error loading a result table", ex);
            }
            try
            {
                if (MsvtResult != null)
                {
                    msvtCurrTable = InitForInterpretation.GetMSVT_PatientInfo(MsvtResult);
                    bindSrc_MSVT.DataSource = msvtCurrTable;
                    dgvPatientMSVT.DataSource = bindSrc_MSVT;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error loading a result table", ex);
            }
            try
            {
                if (NvResult != null)
                {
                    nvCurrTable = InitForInterpretation.GetNV_PatientInfo(NvResult);
                    bindSrc_NV.DataSource = nvCurrTable;                    
                    dgvPatientNV.DataSource = bindSrc_NV;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error loading a result table", ex);
            }
            try
            {
                if (MciResult != null)
                {
                    mciCurrTable = InitForInterpretation.GetMCI_PatientInfo(MciResult);
                    bindSrc_MCI.DataSource = mciCurrTable;
                    dgvPatientMCI.DataSource = bindSrc_MCI;
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error loading a result table", ex);
            }
        }
        /// <summary>
        /// Each array holds at most one row: the first row of its grid. An array stays null when
        /// its result was not supplied or failed its check.
        /// </summary>
        public DataGridViewRow[] dgv_wmt;
        public DataGridViewRow[] dgv_msvt;
        public DataGridViewRow[] dgv_nv;
        public DataGridViewRow[] dgv_mci;

        /// <summary>
        /// A second call starts a new warning builder but does not clear the dgv_ arrays or
        /// HasAValidTestResult. Values from an earlier pass stay unless a later pass overwrites
        /// them.
        /// </summary>
        public void SetDgvRows()
        {
            _missingSubtestsStringBuilder = new StringBuilder();

            //WMT is selected
            if (WmtResult != null)
            {
                if (CheckWmtSubtests())
                {
                    var list = new ArrayList();
                    // Only the first grid row is taken. The grids must already be filled, so
                    // LoadResultTables has to run before this method.
                    list.Add(dgvPatientWMT.Rows[0]);
                    dgv_wmt = new DataGridViewRow[1];
                    // Passing a type to ArrayList.ToArray gives a typed array, so the cast to
                    // DataGridViewRow[] works. The result has length 1.
                    dgv_wmt = (DataGridViewRow[])list.ToArray(typeof(DataGridViewRow));

                    // A missing date (null, DBNull or empty) is only logged, and the row is still kept.
                    if (String.IsNullOrEmpty(Convert.ToString(dgv_wmt[0].Cells["TestDate"].Value)))
                    {
                        Log.Error("WMT is missing TestDate in PrepForInterpretForm");
                    }

                }
            }

            //MSVT is selected
            if (MsvtResult != null)
            {
                if (CheckMsvtSubtests())
                {
                    var list = new ArrayList();
                    list.Add(dgvPatientMSVT.Rows[0]);
                    dgv_msvt = new DataGridViewRow[1];
                    // Same one-row capture as WMT. A missing TestDate is only logged.
                    dgv_msvt = (DataGridViewRow[])list.ToArray(typeof(DataGridViewRow));

                    if (String.IsNullOrEmpty(Convert.ToString(dgv_msvt[0].Cells["TestDate"].Value)))
                    {
                        Log.Error("MSVT is missing TestDate in PrepForInterpretForm");
                    }

                }
            }

            //NV is selected
            if (NvResult != null)
            {
                if (CheckNvSubtests())
                {
                    var list = new ArrayList();
                    list.Add(dgvPatientNV.Rows[0]);
                    dgv_nv = new DataGridViewRow[1];
                    // Same one-row capture as WMT, taken from the NV grid.
                    dgv_nv = (DataGridViewRow[])list.ToArray(typeof(DataGridViewRow));

                    if (String.IsNullOrEmpty(Convert.ToString(dgv_nv[0].Cells["TestDate"].Value)))
                    {
                        Log.Error("NV is missing TestDate in PrepForInterpretForm");
                    }

                }
            }

            //MCI is selected
            if (MciResult != null)
            {
                if (CheckMciSubtests())
                {
                    var list = new ArrayList();
                    list.Add(dgvPatientMCI.Rows[0]);
                    dgv_mci = new DataGridViewRow[1];
                    // Same one-row capture as WMT, taken from the MCI grid.
                    dgv_mci = (DataGridViewRow[])list.ToArray(typeof(DataGridViewRow));

                    if (String.IsNullOrEmpty(Convert.ToString(dgv_mci[0].Cells["TestDate"].Value)))
                    {
                        Log.Error("MCI is missing TestDate in PrepForInterpretForm");
                    }
                }
            }

            // All failed checks share one box. For example, if WMT and MCI are both incomplete,
            // the box shows two lines.
            if (_missingSubtestsStringBuilder.Length > 0)
            {
                MessageBox.Show(_missingSubtestsStringBuilder.ToString(),
                    "Warning", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        }

        /// <summary>
        /// Passes only when all six ratios IR, DR, CNS, MC, PA and FR have values. LDFR is not
        /// checked. If any one of the six is null, for example FR, none of the nested ifs reach the
        /// return. Control falls through to the failure log, the warning line and false.
        /// </summary>
        private bool CheckWmtSubtests()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (WmtResult.IRScoreRatio.HasValue)
            {
                if (WmtResult.DRScoreRatio.HasValue)
                {
                    if (WmtResult.CNSScoreRatio.HasValue)
                    {
                        if (WmtResult.MCScoreRatio.HasValue)
                        {
                            if (WmtResult.PAScoreRatio.HasValue)
                            {
                                if (WmtResult.FRScoreRatio.HasValue)
                                {
                                    // On success the method returns here, before the DONE log line
                                    // below.
                                    HasAValidTestResult = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");


            _missingSubtestsStringBuilder.AppendLine(
                "WMT: IR, DR, CNS, MC, PA & FR are not all present.  A complete interpretation is not possible.  Please use the other options from the Reporting menu.");
            return false;
        }
        /// <summary>
        /// Two tests run in order. First, any subtest with a null score fails the check. Second, a
        /// TestType containing "STEALTH" in any letter case fails it. An incomplete Stealth result
        /// therefore gets only the missing-subtests message.
        /// </summary>
        private bool CheckMsvtSubtests()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (MsvtResult.Subtests.Any(s => s.Score == null))
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                _missingSubtestsStringBuilder.AppendLine("MSVT: IR, DR, CNS, PA & FR are not all present.  A complete interpretation is not possible.  Please consult the MSVT program for assistance with the interpretation.");
                return false; //not all subtests are present
            }
            if (MsvtResult.TestType.Contains("STEALTH", StringComparison.InvariantCultureIgnoreCase))
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                _missingSubtestsStringBuilder.AppendLine(
                    "The MSVT was administered in the Stealth mode.  This cannot be interpreted with the AI program. Please consult the MSVT program for assistance with the interpretation.");
                return false;
            }
            HasAValidTestResult = true;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
            return true; //complete, non-Stealth MSVT
        }
        /// <summary>
        /// Checks completeness only. Any() is false for an empty Subtests collection, so a result
        /// with no subtests passes.
        /// </summary>
        private bool CheckNvSubtests()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (NvResult.Subtests.Any(s => s.Score == null))
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                _missingSubtestsStringBuilder.AppendLine("NV-MSVT: IR, DR, CNS, DRA, DRV, PA & FR are not all present.  A complete interpretation is not possible.  Please consult the NV-MSVT program for assistance with the interpretation.");
                return false; //not all subtests are present
            }

            HasAValidTestResult = true;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
            return true;
        }
        /// <summary>
        /// Same completeness rule as NV. Any single null score among the MCI subtests fails the
        /// check.
        /// </summary>
        private bool CheckMciSubtests()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (MciResult.Subtests.Any(s => s.Score == null))
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
                _missingSubtestsStringBuilder.AppendLine("MCI: GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB & AAB are not all present.  A complete interpretation is not possible.  Please consult the MCI program for assistance with the interpretation.");
                return false; //not all subtests are present
            }
            HasAValidTestResult = true;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
            return true;
        }


        /// <summary>
        /// Called by both constructors after InitializeComponent. HasAValidTestResult is reset
        /// first so that only the checks run in this pass can set it.
        /// </summary>
        private void Init()
        {
            HasAValidTestResult = false;

            //call initial method so we don't have to click right away
            // (before the grids are bound again below: Mono's grid makes no columns when a bound
            // BindingSource gets its table later)
            LoadResultTables();

            //bind DGV to BindingSource of DataTable
            dgvPatientWMT.DataSource = null;
            // Clearing DataSource before assigning it forces the grid to bind again to the same
            // binding source.
            dgvPatientWMT.DataSource = bindSrc_WMT;

            dgvPatientMSVT.DataSource = null;
            dgvPatientMSVT.DataSource = bindSrc_MSVT;

            dgvPatientNV.DataSource = null;
            dgvPatientNV.DataSource = bindSrc_NV;

            dgvPatientMCI.DataSource = null;
            dgvPatientMCI.DataSource = bindSrc_MCI;

            //DataRows assignment
            SetDgvRows();
        }

        /// <summary>
        /// Builds one result of each type for a shared new Patient and then runs the same Init as
        /// the main constructor.
        /// </summary>
        public PrepForInterpretForm() 
        {
            // Used for all seven NV score arguments below.
            const int score = 70;
            InitializeComponent();
            var patient = new Patient();
            var englishTestLanguage = new WmtLanguage(1, "English", true, null, false);
            // All six ratios that CheckWmtSubtests requires are set here, so the WMT check passes
            // for this data.
            var wmtResult = new WmtResult(patient, englishTestLanguage)
            {
                IRScoreRatio = new decimal(0.9),
                DRScoreRatio = new decimal(0.9),
                CNSScoreRatio = new decimal(0.9),
                MCScoreRatio = new decimal(0.9),
                PAScoreRatio = new decimal(0.9),
                FRScoreRatio = new decimal(0.9),
                LDFRScoreRatio = new decimal(0.9)          
            };

            WmtResult = wmtResult;
            // Passes five scores of 80 and "Yes" to the MSVT constructor.
            MsvtResult = new MsvtResult(patient, DateTime.Now, new MsvtLanguage("English Standard"), 80, 80, 80, 80, 80, "Yes");
            NvResult = new NvResult(patient, DateTime.Now, score, score, score, score, score, score, score, "Yes");
            // Passes nine scores of 60 to the MCI constructor.
            MciResult = new MciResult(patient, DateTime.Now, new MciLanguage("Example Lang"), 60, 60, 60, 60, 60, 60, 60, 60, 60);
            Init();
        }

        /// <summary>
        /// Disposes the designer container when managed disposal is requested, then lets the base
        /// Form dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dgvPatientMCI = new DataGridView();
            dataGridViewCheckBoxColumn4 = new DataGridViewCheckBoxColumn();
            dgvPatientNV = new DataGridView();
            dataGridViewCheckBoxColumn3 = new DataGridViewCheckBoxColumn();
            dgvPatientMSVT = new DataGridView();
            dataGridViewCheckBoxColumn2 = new DataGridViewCheckBoxColumn();
            dgvPatientWMT = new DataGridView();
            dataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientMCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientNV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientWMT)).BeginInit();
            SuspendLayout();
            // 
            // dgvPatientMCI
            // 
            dgvPatientMCI.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPatientMCI.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewCheckBoxColumn4});
            dgvPatientMCI.Location = new Point(28, 335);
            dgvPatientMCI.Name = "dgvPatientMCI";
            dgvPatientMCI.Size = new Size(443, 81);
            dgvPatientMCI.TabIndex = 15;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            dataGridViewCheckBoxColumn4.HeaderText = "Select";
            dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            // 
            // dgvPatientNV
            // 
            dgvPatientNV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPatientNV.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewCheckBoxColumn3});
            dgvPatientNV.Location = new Point(28, 248);
            dgvPatientNV.Name = "dgvPatientNV";
            dgvPatientNV.Size = new Size(443, 81);
            dgvPatientNV.TabIndex = 14;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            dataGridViewCheckBoxColumn3.HeaderText = "Select";
            dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            // 
            // dgvPatientMSVT
            // 
            dgvPatientMSVT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPatientMSVT.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewCheckBoxColumn2});
            dgvPatientMSVT.Location = new Point(28, 161);
            dgvPatientMSVT.Name = "dgvPatientMSVT";
            dgvPatientMSVT.Size = new Size(443, 81);
            dgvPatientMSVT.TabIndex = 13;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            dataGridViewCheckBoxColumn2.HeaderText = "Select";
            dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            // 
            // dgvPatientWMT
            // 
            dgvPatientWMT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPatientWMT.Columns.AddRange(new DataGridViewColumn[] {
            dataGridViewCheckBoxColumn1});
            dgvPatientWMT.Location = new Point(28, 74);
            dgvPatientWMT.Name = "dgvPatientWMT";
            dgvPatientWMT.Size = new Size(443, 81);
            dgvPatientWMT.TabIndex = 12;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            dataGridViewCheckBoxColumn1.HeaderText = "Select";
            dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            // 
            // PrepForInterpretForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(498, 490);
            Controls.Add(dgvPatientMCI);
            Controls.Add(dgvPatientNV);
            Controls.Add(dgvPatientMSVT);
            Controls.Add(dgvPatientWMT);
            Name = "PrepForInterpretForm";
            Text = "PrepForInterpretForm";
            ((System.ComponentModel.ISupportInitialize)(dgvPatientMCI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientNV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dgvPatientWMT)).EndInit();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Nothing assigns this field, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each grid gets one "Select" checkbox column from InitializeComponent. When a table is
        /// bound, its data columns are generated beside that column.
        /// </summary>
        private DataGridView dgvPatientMCI;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private DataGridView dgvPatientNV;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private DataGridView dgvPatientMSVT;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private DataGridView dgvPatientWMT;
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
    }
}
