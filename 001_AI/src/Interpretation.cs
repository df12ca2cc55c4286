/*
 * Windows Forms form that holds a patient's scores from four tests (WMT, MSVT, NV-MSVT and MCI)
 * and the comparison groups used to interpret them. Most public members are thin properties over
 * private fields, and each MCI scale value starts as NaN. The constructor builds the controls,
 * loads the shared image list and fills the four row properties with one fixed row each. A caller
 * then passes the menu, the patient and a row array per test to Initialize. For each array that is
 * not null, Initialize hands the array to that test's own setup method and keeps it; a null array
 * instead gets a score object made of NaN values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace AI
{
    public partial class Interpretation : Form
    {
        public MasterPrint MasterPrint
        {
            get { return _masterPrint; }
            set { _masterPrint = value; }
        }

        public Wmt_TScore WmtTScore
        {
            get { return _wmtTScore; }
            set { _wmtTScore = value; }
        }

        public Patient CurrentPatient
        {
            get { return _currentPatient; }
            set { _currentPatient = value; }
        }

        /// <summary>
        /// Each Mci property reads and writes one backing field that starts as double.NaN, so a
        /// scale that was never assigned reads back as NaN rather than 0.
        /// </summary>
        public double MciGMP
        {
            get { return _mciGmp; }
            set { _mciGmp = value; }
        }

        public double MciNIP
        {
            get { return _mciNip; }
            set { _mciNip = value; }
        }

        public double MciVSMP
        {
            get { return _mciVsmp; }
            set { _mciVsmp = value; }
        }

        public double MciVMP
        {
            get { return _mciVmp; }
            set { _mciVmp = value; }
        }

        public double MciPIM
        {
            get { return _mciPim; }
            set { _mciPim = value; }
        }

        public double MciMIW
        {
            get { return _mciMiw; }
            set { _mciMiw = value; }
        }

        public double MciIRM
        {
            get { return _mciIrm; }
            set { _mciIrm = value; }
        }

        public double MciACB
        {
            get { return _mciAcb; }
            set { _mciAcb = value; }
        }

        public double MciAAB
        {
            get { return _mciAab; }
            set { _mciAab = value; }
        }

        /// <summary>
        /// Starts as "?", the same text Initialize passes to the MSVT, NV-MSVT and WMT score
        /// objects when a test has no rows.
        /// </summary>
        private string _mciTestDate = "?";

        private double _mciGmp = double.NaN;
        private double _mciNip = double.NaN;
        private double _mciVsmp = double.NaN;
        private double _mciVmp = double.NaN;
        private double _mciPim = double.NaN;
        private double _mciMiw = double.NaN;
        private double _mciIrm = double.NaN;
        private double _mciAcb = double.NaN;
        private double _mciAab = double.NaN;

        /// <summary>
        /// Keyed by question number, so iteration follows sorted key order; the capacity only
        /// presizes the list and is not a limit. Adding the same key twice throws, and int? lets an
        /// entry hold no score.
        /// </summary>
        private readonly SortedList<MciItem.ItemQNumber, int?> _mciPerQuestionScoresList =
            new SortedList<MciItem.ItemQNumber, int?>(MciScore.NUM_MCI_QUESTIONS);

        private bool _isFirstWmtPaint = true;
        private bool _isFirstMsvtPaint = true;
        private bool _isFirstNvMsvtPaint = true;

        public List<CompGroup> CurrentWmtNodeNames
        {
            get { return _currentWmtNodeNames; }
            set { _currentWmtNodeNames = value; }
        }

        public List<CompGroup> CurrentMsvtNodeNames
        {
            get { return _currentMsvtNodeNames; }
            set { _currentMsvtNodeNames = value; }
        }

        public List<CompGroup> CurrentNvMsvtNodeNames
        {
            get { return _currentNvMsvtNodeNames; }
            set { _currentNvMsvtNodeNames = value; }
        }

        public List<CompGroup> CurrentMciNodeNames
        {
            get { return _currentMciNodeNames; }
            set { _currentMciNodeNames = value; }
        }

        public List<CompGroupCategory> ListCategorizedGroups
        {
            get { return _listCategorizedGroups; }
            set { _listCategorizedGroups = value; }
        }

        public List<CompGroup> ListArticleGroups
        {
            get { return _listArticleGroups; }
            set { _listArticleGroups = value; }
        }

        public List<CompGroup> ListCustomGroups
        {
            get { return _listCustomGroups; }
            set { _listCustomGroups = value; }
        }

        /// <summary>
        /// This property has no setter, so callers can change the list's contents but cannot
        /// replace the list.
        /// </summary>
        public List<CompGroup> ListBestWorstFitGroups
        {
            get { return _listBestWorstFitGroups; }
        }

        public AISharedDB.AdultsOrChildren AdultOrChildSelected
        {
            get { return _adultOrChildSelected; }
        }

        public WeightedAvgList.WhichData WhichData
        {
            get { return _whichData; }
        }

        public Stream StreamToPrint
        {
            get { return _streamToPrint; }
        }

        /// <summary>
        /// SetupHardCodedData gives each of these four arrays one row. Initialize has parameters
        /// with the same names, so inside Initialize those names refer to the parameters, not to
        /// these properties.
        /// </summary>
        public DataGridViewRow[] wmtRows
        {
            get;
            set;
        }

        public DataGridViewRow[] msvtRows
        {
            get;
            set;
        }

        public DataGridViewRow[] nvRows
        {
            get;
            set;
        }

        public DataGridViewRow[] mciRows
        {
            get;
            set;
        }

        /// <summary>
        /// Built from the current culture's name when the form is created, so a later change to the
        /// thread's culture does not reach this instance.
        /// </summary>
        private readonly System.Globalization.CultureInfo ci =
           new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.ToString());

        private readonly Color colorMet = Color.Red;
        private readonly Color colorNotMet = Color.Green;

        private List<CompGroup> _currentWmtNodeNames = new List<CompGroup>();
        private List<CompGroup> _currentMsvtNodeNames = new List<CompGroup>();
        private List<CompGroup> _currentNvMsvtNodeNames = new List<CompGroup>();
        private List<CompGroup> _currentMciNodeNames = new List<CompGroup>();

        private List<CompGroupCategory> _listCategorizedGroups = new List<CompGroupCategory>();
        private List<CompGroup> _listArticleGroups = new List<CompGroup>();
        private List<CompGroup> _listCustomGroups = new List<CompGroup>();
        private List<CompGroup> _listBestWorstFitGroups = new List<CompGroup>();
        private List<CompGroupCategory> _listRootCategories = new List<CompGroupCategory>();

        /// <summary>
        /// The colour, symbol, dash-length and dash-space arrays each have five entries, so one
        /// index from 0 to 4 picks a matching style from all four.
        /// </summary>
        private readonly Color[] _curveColors =
           new[] {
                        Color.LimeGreen,
                        Color.Red,
                        Color.Purple,
                        Color.SaddleBrown,
                        Color.Orange
                     };

        private readonly ZedGraph.SymbolType[] _symbols =
                  new[] {
                        ZedGraph.SymbolType.Triangle,
                        ZedGraph.SymbolType.Square,
                        ZedGraph.SymbolType.XCross,
                        ZedGraph.SymbolType.Circle,
                        ZedGraph.SymbolType.TriangleDown};

        private readonly int[] _dashLengths = new[] { 2, 4, 6, 8, 10 };
        private readonly int[] _dashSpaces = new[] { 2, 4, 6, 8, 10 };

        private List<CompGroupCategory> _listWmtRootGroupCategories = new List<CompGroupCategory>();

        /// <summary>
        /// Sizes match the numeric columns of the rows built in SetupHardCodedData: WMT has cells
        /// 1–7 (7 values), MSVT cells 1–5 (5 values) and NV-MSVT cells 1–7 (7 values); cell 0 holds
        /// the date.
        /// </summary>
        private double[] _wmtScores = new double[7];
        private double[] _msvtScores = new double[5];
        private double[] _nvMsvtScores = new double[7];
        private double[] _mciScores = new double[MciScore.NUM_MCI_SCALES];

        public Interpretation()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            InitializeComponent();

            // Load the ImageList component with the Images required for this form.
            Resources.InitializeImageList();

            // Runs after InitializeComponent, so all four row properties hold a row before any
            // caller can read them. Initialize works on its own parameters and leaves these
            // properties unchanged.
            SetupHardCodedData();

            Patient patient = new Patient("Last", "First");
        }

        /// <summary>
        /// Builds one DataGridViewRow per test without attaching it to any grid. In each row, cell
        /// 0 holds DateTime.Now and the later cells hold one constant per test.
        /// </summary>
        private void SetupHardCodedData()
        {
            // ****************************** WMT ************************************
            DataGridViewRow eachRow = new DataGridViewRow();

            // i runs from 0 to 7, adding 8 cells: the date in cell 0 and seven scores in cells
            // 1–7.
            for (int i = 0; i <= 7; i++)
            {
                eachRow.Cells.Add(new DataGridViewTextBoxCell());
            }

            // Cells are set by index, so the loop above must have added at least index+1 cells;
            // otherwise the index access throws ArgumentOutOfRangeException.
            eachRow.Cells[0].Value = DateTime.Now;
            eachRow.Cells[1].Value = 90;
            eachRow.Cells[2].Value = 90;
            eachRow.Cells[3].Value = 90;
            eachRow.Cells[4].Value = 90;
            eachRow.Cells[5].Value = 90;
            eachRow.Cells[6].Value = 90;
            eachRow.Cells[7].Value = 90;

            wmtRows = new DataGridViewRow[1];

            wmtRows[0] = eachRow;

            // ******************************* MSVT **************************************
            eachRow = new DataGridViewRow();

            // Seven cells: the date, five numbers in cells 1–5, and the text "Yes" in cell 6.
            for (int i = 0; i <= 6; i++)
            {
                eachRow.Cells.Add(new DataGridViewTextBoxCell());
            }

            eachRow.Cells[0].Value = DateTime.Now;
            eachRow.Cells[1].Value = 50;
            eachRow.Cells[2].Value = 50;
            eachRow.Cells[3].Value = 50;
            eachRow.Cells[4].Value = 50;
            eachRow.Cells[5].Value = 50;
            eachRow.Cells[6].Value = ("Yes");

            msvtRows = new DataGridViewRow[1];

            msvtRows[0] = eachRow;


            // ********************** NV*MSVT *****************************

            eachRow = new DataGridViewRow();

            // Nine cells: the date, seven numbers in cells 1–7, and the text "Yes" in cell 8.
            for (int i = 0; i <= 8; i++)
            {
                eachRow.Cells.Add(new DataGridViewTextBoxCell());
            }

            eachRow.Cells[0].Value = DateTime.Now;
            eachRow.Cells[1].Value = 20;
            eachRow.Cells[2].Value = 20;
            eachRow.Cells[3].Value = 20;
            eachRow.Cells[4].Value = 20;
            eachRow.Cells[5].Value = 20;
            eachRow.Cells[6].Value = 20;
            eachRow.Cells[7].Value = 20;
            eachRow.Cells[8].Value = "Yes";

            nvRows = new DataGridViewRow[1];

            nvRows[0] = eachRow;

            // ******************** MCI ***********************************


            eachRow = new DataGridViewRow();

            // Ten cells: the date plus nine values in cells 1–9, the same count as the nine
            // arguments Initialize passes to MciScore when there are no MCI rows.
            for (int i = 0; i <= 9; i++)
            {
                eachRow.Cells.Add(new DataGridViewTextBoxCell());
            }

            eachRow.Cells[0].Value = DateTime.Now;
            eachRow.Cells[1].Value = 5;
            eachRow.Cells[2].Value = 5;
            eachRow.Cells[3].Value = 5;
            eachRow.Cells[4].Value = 5;
            eachRow.Cells[5].Value = 5;
            eachRow.Cells[6].Value = 5;
            eachRow.Cells[7].Value = 5;
            eachRow.Cells[8].Value = 5;
            eachRow.Cells[9].Value = 5;

            mciRows = new DataGridViewRow[1];

            mciRows[0] = eachRow;

        }

        /// <summary>
        /// Handles the four tests one after another, in this order: MCI, MSVT, NV-MSVT, WMT. Each
        /// branch either runs that test's setup with the given rows or builds a score object of NaN
        /// values, so every score property holds an object once this method returns.
        /// </summary>
        public void Initialize(MenuStrip parentMdiMenu, Patient pat, DataGridViewRow[] mciRows, DataGridViewRow[] msvtRows, DataGridViewRow[] nvMsvtRows, DataGridViewRow[] wmtRows)
        {
            _parentMdiMenu = parentMdiMenu;

            this.CurrentPatient = pat;

            // Only null takes the else branch. An empty array still goes to InitializeMci and is
            // then stored.
            if (mciRows != null)
            {
                Log.Info("MCI to be interpreted");
                // InitializeMci runs before _mciDgvRows is assigned, so during that call the field
                // still holds its earlier value. The same order applies to the other three tests.
                InitializeMci(mciRows);
                _mciDgvRows = mciRows;
            }
            else
            {
                // Nine NaN scale values with no date text, unlike the other three score objects,
                // which end with "?".
                this.MciScore = new MciScore(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN);
            }

            if (msvtRows != null)
            {
                Log.Info("MSVT to be interpreted");
                InitializeMsvt(msvtRows);
                _msvtDgvRows = msvtRows;
            }
            else
            {
                // Five NaN values followed by "?", matching the five numeric cells of an MSVT row.
                this.MsvtScore = new MsvtScore(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, "?");
            }

            if (nvMsvtRows != null)
            {
                Log.Info("NV-MSVT to be interpreted");
                InitializeNvMsvt(nvMsvtRows);
                _nvMsvtDgvRows = nvMsvtRows;
            }
            else
            {
                // Seven NaN values followed by "?", matching the seven numeric cells of an NV-MSVT
                // row.
                NvMsvtScore = new NvScore(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, "?");

            }

            if (wmtRows != null)
            {
                Log.Info("WMT to be interpreted");
                InitializeWmt(wmtRows);
                _wmtDgvRows = wmtRows;
            }
            else
            {
                // Seven NaN values followed by "?", matching the seven WMT scores.
                WmtScore = new WmtScore(double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, "?");

            }


            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
    }
}
