/*
 * Shows a dialog with the log file path, the settings file path and the data file read for each of
 * four sources. Each path has a copy-to-clipboard button and a help tooltip. The constructor only
 * stores the four backup directories and the main form, and the Load handler does the work by
 * asking the main form for the newest matching file in each directory. A found file is shown as it
 * is; otherwise the directory is shown in a red box and the tooltip explains how to set a valid
 * backup location. The copy handlers copy whatever text Load put in the boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using GradientForms;
using Shared;
using ZedGraph;
namespace AI
{
    public partial class AdministrativeInfo : BaseFormGradient
    {
        /// <summary>
        /// Class-wide logger; every handler here writes a STARTED line on entry and a DONE line on
        /// exit, both named from the running method.
        /// </summary>
        private static readonly log4net.ILog log =
         log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Directory searched for the newest MCI file when the form loads; if it is null and
        /// nothing is found, the path box is left empty.
        /// </summary>
        private string _mciBackupDir;
        private string _msvtBackupDir;
        private string _nvMsvtBackupDir;
        private string _wmtBackupDir;
        /// <summary>
        /// Supplies GetMostRecentBAKorCSVFile to the Load handler, so it must be set before the
        /// form is shown; the constructor does this.
        /// </summary>
        private MainForm _frmMain;

        public string MciBackupDir
        {
            get { return _mciBackupDir; }
            set { _mciBackupDir = value; }
        }
        public string MsvtBackupDir
        {
            get { return _msvtBackupDir; }
            set { _msvtBackupDir = value; }
        }
        public string NvMsvtBackupDir
        {
            get { return _nvMsvtBackupDir; }
            set { _nvMsvtBackupDir = value; }
        }
        public string WmtBackupDir
        {
            get { return _wmtBackupDir; }
            set { _wmtBackupDir = value; }
        }
        public MainForm FrmMain
        {
            get { return _frmMain; }
            set { _frmMain = value; }
        }


        #region Create a new instance of ApplicationSettings class.  Used to read/write config files.
        // The ApplicationSettings Class is used to help settings be found in right directory For live installation as well as developer machines.
        ApplicationSettings appSettings = new ApplicationSettings();
        #endregion

        /// <summary>
        /// Runs InitializeComponent first so the designer controls exist, then keeps the four
        /// backup directories and the main form for the Load handler; nothing is searched or
        /// displayed yet.
        /// </summary>
        public AdministrativeInfo(MainForm frmMain, string AI_mciDataPath, string mciBackupDir, string AI_msvtDataPath, string msvtBackupDir, string AI_nvMsvtDataPath, string nvMsvtBackupDir, string AI_wmtDataPath, string wmtBackupDir)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeComponent();

            this.MciBackupDir = mciBackupDir;
            this.MsvtBackupDir = msvtBackupDir;
            this.NvMsvtBackupDir = nvMsvtBackupDir;
            this.WmtBackupDir = wmtBackupDir;

            this.FrmMain = frmMain;
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }


        /// <summary>
        /// Applies the shared gradient colours and fills the log and settings paths. It then
        /// resolves each data source in turn and last builds the help tooltips, whose text depends
        /// on whether that source's file was found.
        /// </summary>
        private void AdministrativeInfo_Load(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            this.Color1 = Util.GradientColor1;
            this.Color2 = Util.GradientColor2;
            this.ColorAngle = (float)Util.GradientAngle;
            // Focus starts on the log copy button, which is also the form's AcceptButton, so
            // pressing Enter copies the log path.
            this.ActiveControl = btnLogCopy;
            
            // Both paths are built from the default directory and fixed file names and are shown
            // whether or not the files exist.
            txtLogPath.Text = Util.AIDefaultDirectory + "\\AI_Log.txt";
            txtSettingsPath.Text = Util.AIDefaultDirectory + "\\AI_Settings.config";

            string myDocsFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            // The how-to texts assume failure; each is replaced by a short confirmation only when
            // that source's file is found below.
            string wmtHowTo = "Could not find a WMT file named WMT######.bak in the specified folder\n\n" +
                              "Please select a valid backup location by going to Options -> Preferences in the WMT program\n\n" +
                              "The suggested backup location is: " + myDocsFolder + "\\WMT\\";
            string msvtHowTo = "Could not find a MSVT file named MSVT######.bak in the specified folder\n\n" +
                               "Please select a valid backup location by going to Options -> Preferences in the MSVT program\n\n" +
                               "The suggested backup location is: " + myDocsFolder + "\\MSVT\\";
            string nvMsvtHowTo = "Could not find a NV-MSVT file named NV-MSVT######.bak in the specified folder\n\n" +
                                 "Please select a valid backup location by going to Options -> Preferences in the NV-MSVT program\n\n" +
                                 "The suggested backup location is: " + myDocsFolder + "\\NV-MSVT\\";
            string mciHowTo = "Could not find a MCI file named MCI######.csv in the specified folder\n\n" +
                              "Please select a valid backup location by going to Options -> Automatic Backup in the MCI program\n\n" +
                              "The suggested backup location is: " + myDocsFolder + "\\MCI\\";

            // WMT:
            string wmtCompletePath = FrmMain.GetMostRecentBAKorCSVFile(WmtBackupDir, "WMT", true);
            // A null result means no matching file was found. The third argument is true for WMT,
            // MSVT and NV-MSVT, whose help texts name .bak files, and false for MCI, whose help
            // text names a .csv file.
            if (wmtCompletePath != null)
            {
                this.txtWmtPath.Text = wmtCompletePath;
                wmtHowTo = "WMT Data is retrieved from the path shown here.";
            }
            else
            {
                // Shows the searched directory with a trailing backslash instead, so C:\Backups
                // becomes C:\Backups\, or leaves the box empty when no directory was given.
                this.txtWmtPath.Text = WmtBackupDir == null ? "" : WmtBackupDir + "\\";
                // Red background, black text and a single border flag the missing file, and the
                // help tooltip keeps the how-to text.
                this.txtWmtPath.BackColor = System.Drawing.Color.Red;
                this.txtWmtPath.ForeColor = System.Drawing.Color.Black;
                this.txtWmtPath.BorderStyle = BorderStyle.FixedSingle;
            }

            // MSVT:
            string msvtCompletePath = FrmMain.GetMostRecentBAKorCSVFile(MsvtBackupDir, "MSVT", true);
            if (msvtCompletePath != null)
            {
                this.txtMsvtPath.Text = msvtCompletePath;
                msvtHowTo = "MSVT Data is retrieved from the path shown here.";
            }
            else
            {
                this.txtMsvtPath.Text = MsvtBackupDir == null ? "" : MsvtBackupDir + "\\";
                this.txtMsvtPath.BackColor = System.Drawing.Color.Red;
                this.txtMsvtPath.ForeColor = System.Drawing.Color.Black;
                this.txtMsvtPath.BorderStyle = BorderStyle.FixedSingle;
            }
            
            // NV-MSVT:
            string nvMsvtCompletePath = FrmMain.GetMostRecentBAKorCSVFile(NvMsvtBackupDir, "NV-MSVT", true);
            if (nvMsvtCompletePath != null)
            {
                this.txtNvMsvtPath.Text = nvMsvtCompletePath;
                nvMsvtHowTo = "NV-MSVT Data is retrieved from the path shown here.";
            }
            else
            {
                this.txtNvMsvtPath.Text = NvMsvtBackupDir == null ? "" : NvMsvtBackupDir + "\\";
                this.txtNvMsvtPath.BackColor = System.Drawing.Color.Red;
                this.txtNvMsvtPath.ForeColor = System.Drawing.Color.Black;
                this.txtNvMsvtPath.BorderStyle = BorderStyle.FixedSingle;
            }
            
            // MCI:
            string mciCompletePath = FrmMain.GetMostRecentBAKorCSVFile(MciBackupDir, "MCI", false);
            // Unlike the other three sources, this branch tests File.Exists, which is also false
            // for a null path. A null result and a returned path whose file does not exist both
            // take the else branch.
            if (File.Exists(mciCompletePath))
            {
                this.txtMciPath.Text = mciCompletePath;
                mciHowTo = "MCI Data is retrieved from the path shown here.";
            }
            else
            {
                this.txtMciPath.Text = MciBackupDir == null ? "" : MciBackupDir + "\\";
                this.txtMciPath.BackColor = System.Drawing.Color.Red;
                this.txtMciPath.ForeColor = System.Drawing.Color.Black;
                this.txtMciPath.BorderStyle = BorderStyle.FixedSingle;
            }

            // A local tooltip with a 100000 ms (100 second) display time and 1 ms delays, so the
            // long how-to messages appear at once and stay up long enough to read.
            ToolTip ToolTip1 = new ToolTip() { AutoPopDelay = 100000, InitialDelay = 1, ReshowDelay = 1, ShowAlways = true, IsBalloon = true };
            ToolTip1.SetToolTip(this.btnLogHelp, "The AI_Log.txt file keeps track of all events that occur during use of the AI program.");
            ToolTip1.SetToolTip(this.btnSettingsHelp, "The AI_Settings.config file maintains user-specific settings for the AI program.");
            // Each data help button shows either the confirmation or the how-to text chosen above.
            ToolTip1.SetToolTip(this.btnWmtHelp, wmtHowTo);
            ToolTip1.SetToolTip(this.btnMsvtHelp, msvtHowTo);
            ToolTip1.SetToolTip(this.btnNvMsvtHelp, nvMsvtHowTo);
            ToolTip1.SetToolTip(this.btnMciHelp, mciHowTo);

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }


        private void openFolder(String folderPath, String filename)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - " + folderPath + ", " + filename);
            System.IO.Directory.Exists(folderPath);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        // Copy Logs:
        private void btnLogCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // No empty check here, because Load always fills the log and settings boxes with a
            // non-empty path and Clipboard.SetText rejects null or empty text.
            Clipboard.SetText(this.txtLogPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        private void btnSettingsCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Clipboard.SetText(this.txtSettingsPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }


        // Copy Data:
        private void btnWmtCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // A data box can be empty when its backup directory was null, and Clipboard.SetText
            // throws on empty text, so an empty box copies nothing.
            if (!string.IsNullOrEmpty(this.txtWmtPath.Text))
                Clipboard.SetText(this.txtWmtPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        private void btnMsvtCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same empty-text guard as the WMT copy handler.
            if (!string.IsNullOrEmpty(this.txtMsvtPath.Text))
                Clipboard.SetText(this.txtMsvtPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        private void btnNvMsvtCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same empty-text guard as the WMT copy handler.
            if (!string.IsNullOrEmpty(this.txtNvMsvtPath.Text))
                Clipboard.SetText(this.txtNvMsvtPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        private void btnMciCopy_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same empty-text guard as the WMT copy handler.
            if (!string.IsNullOrEmpty(this.txtMciPath.Text))
                Clipboard.SetText(this.txtMciPath.Text);
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
    }
}
