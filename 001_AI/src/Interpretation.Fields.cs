/*
 * Holds the state of the Interpretation form. It has four public score objects (MCI, MSVT,
 * NV-MSVT, WMT) that can be assigned from outside, and references to the main form, its menu, the
 * print and report helpers and three group databases. It also keeps one ZedGraph pane and one
 * grid-row array per test, plus a combined pane, and a block of boolean flags grouped by test.
 * None of these fields carry logic here; they are shared by every method of the form instance.
 */
#region

using System.Data.SqlServerCe;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using ZedGraph;
using VALRELIO.Contracts.Resources;
using Shared;
using Point = System.Drawing.Point;
using log4net;

#endregion

namespace AI
{
    public partial class Interpretation : Form
    {
        /// <summary>
        /// Logger named after the declaring type, found by reflection once when the type is
        /// initialized, so it follows the class name if the class is renamed.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public MciScore MciScore { get; set; }
        public MsvtScore MsvtScore { get; set; }
        public NvScore NvMsvtScore { get; set; }
        public WmtScore WmtScore { get; set; }

        private Patient _currentPatient;
        private MainForm _frmMain;
        private MenuStrip _parentMdiMenu;
        private MasterPrint _masterPrint;
        private Wmt_TScore _wmtTScore;
        private MciReport _mciReport;
        private Stream _streamToPrint;
        private WeightedAvgList.WhichData _whichData;
        /// <summary>
        /// Initialized to Both, so it holds a definite choice before anything assigns it.
        /// </summary>
        private AISharedDB.AdultsOrChildren _adultOrChildSelected = AISharedDB.AdultsOrChildren.Both;
        private AIGroupsDB _aiGroupsDB;
        private AIArticleGroupsDB _aiArticleGroupsDB;
        private AICustomGroupsDB _aiCustomGroupsDB;
        private int _checkPrintGmip;
        private int _checkPrintMci;
        /// <summary>
        /// One ZedGraph pane per test plus a combined pane; the row arrays below follow the same
        /// test order.
        /// </summary>
        private GraphPane _wmtGraphPane;
        private GraphPane _msvtGraphPane;
        private GraphPane _nvMsvtGraphPane;
        private GraphPane _mciGraphPane;
        private GraphPane _comboGraphPane;
        private DataGridViewRow[] _wmtDgvRows;
        private DataGridViewRow[] _msvtDgvRows;
        private DataGridViewRow[] _nvMsvtDgvRows;
        private DataGridViewRow[] _mciDgvRows;

        // Decision-path flags: each is one arrow of a flowchart, set by *FindDecisionPath and
        // drawn red by the tab's Paint handler.
        private bool _msvtCheckChanceCritA;
        private bool _msvtCheckChancePoorEffort;
        private bool _msvtCritAFailEasy;
        private bool _msvtCritAPassEasy;
        private bool _msvtCritBPoorEffort;
        private bool _msvtCritBPossGMIP;
        private bool _msvtFRCouldBeValidInterpret;
        private bool _msvtFRGreater60NormRangeMem;
        private bool _msvtFRLess60WeakMem;
        private bool _msvtFailEasyCritB;
        private bool _msvtPassEasyFRGreater60;
        private bool _msvtPassEasyFRLess60;
        private bool _msvtPoorEffortFRProbInvalid;
        private bool _msvtPossGMIPFRCouldBeValid;
        private bool _nvMsvtA1A2;
        private bool _nvMsvtA1FailA;
        private bool _nvMsvtA2FailA;
        private bool _nvMsvtA2PassEasy;
        private bool _nvMsvtCheckChanceA1;
        private bool _nvMsvtCheckChancePoorEffort;
        private bool _nvMsvtFRGreater70NormRange;
        private bool _nvMsvtFRLess70WeakMem;
        private bool _nvMsvtFail0Analysis;
        private bool _nvMsvtFail1Analysis;
        private bool _nvMsvtFail2Analysis;
        private bool _nvMsvtFail3Analysis;
        private bool _nvMsvtFailA;
        private bool _nvMsvtFailAFail0;
        private bool _nvMsvtFailAFail1;
        private bool _nvMsvtFailAFail2;
        private bool _nvMsvtFailAFail3;
        private bool _nvMsvtPassEasyFRGreater70;
        private bool _nvMsvtPassEasyFRLess70;
        /// <summary>
        /// The WMT flags repeat the MSVT set name for name, with 40 in place of 60 in the FR
        /// branches, while the NV-MSVT set uses A1/A2 and Fail0 to Fail3 branches with 70.
        /// </summary>
        private bool _wmtCheckChanceCritA;
        private bool _wmtCheckChancePoorEffort;
        private bool _wmtCritAFailEasy;
        private bool _wmtCritAPassEasy;
        private bool _wmtCritBPoorEffort;
        private bool _wmtCritBPossGMIP;
        private bool _wmtFRCouldBeValidInterpret;
        private bool _wmtFRGreater40NormRangeMem;
        private bool _wmtFRLess40WeakMem;
        private bool _wmtFailEasyCritB;
        private bool _wmtPassEasyFRGreater40;
        private bool _wmtPassEasyFRLess40;
        private bool _wmtPoorEffortFRProbInvalid;
        private bool _wmtPossGMIPFRCouldBeValid;

        /// <summary>
        /// Same parameter list as PrintPageEventHandler, so any PrintPage handler method can be
        /// held in this delegate type.
        /// </summary>
        private delegate void PrintingEventHandler(object sender, PrintPageEventArgs e);
    }
}
