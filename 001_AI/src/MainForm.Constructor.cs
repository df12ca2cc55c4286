/*
 * Builds the main window and fills it from the test programs' data files. The constructor applies
 * the gradient colours and saved settings, sets each test's backup folder under the user's
 * personal folder, shows the splash screen and starts the mouse listener and splash timer. It then
 * runs LoadAllFiles and shows the remaining credits, so the folders must be set before the load.
 * LoadAllFiles empties the PATIENTS table and the patient list, then copies and loads the newest
 * file of each test. AddToPatientsList merges a test's names into the PATIENTS table and rebuilds
 * the patient list from that table. CheckBoxCell makes the grids' tick boxes format and draw the
 * same on .NET and Mono.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GradientForms;
using log4net;
using Shared;

namespace AI
{
    public partial class MainForm : BaseFormGradient
    {
        /// <summary>
        /// One logger for the class, named after its declaring type.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // XOR key of EncryptDecrypt, the same as RegistrationCode's.
        private const int Key = 129;

        private readonly RegCode _regCode = RegCode.Instance;
        private readonly ApplicationSettings appSettings = new ApplicationSettings();

        /// <summary>
        /// One DataSet and one file object per test: WMT, MSVT, NV-MSVT and MCI.
        /// </summary>
        private DataSet _dsWMT;
        private DataSet _dsMSVT;
        private DataSet _dsNVMSVT;
        private DataSet _dsMCI;
        private WMT _wmt;
        private MSVT _msvt;
        private NVMSVT _nvmsvt;
        private MCI _mci;

        /// <summary>
        /// Rebuilt from the PATIENTS table each time AddToPatientsList finishes, so it lists the
        /// patients of every test loaded so far.
        /// </summary>
        private List<Patient> _patientsList = new List<Patient>();
        private Patient _currentPatient;
        private ArrayList sameLastNames = new ArrayList();
        private ArrayList selectedPatientsList = new ArrayList();

        private OpenFileDialog _openFileDialogCsv;
        private SplashScreen _frmSplashScreen;
        private MouseKeyboardActivityMonitor.MouseHookListener _mouseListener;

        // The test programs' backup folders, and the copies of their newest files in the AI folder.
        private string WmtBackupDir;
        private string MsvtBackupDir;
        private string NvMsvtBackupDir;
        private string MciBackupDir;
        private string AIWmtFilePath;
        private string AIMsvtFilePath;
        private string AINvMsvtFilePath;
        private string AIMciFilePath;

        /// <summary>
        /// Shows the splash screen, loads the newest data files from the backup folders and shows
        /// the remaining credits. The password form has hidden itself.
        /// </summary>
        public MainForm(FrmPassword frmPassword)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            InitializeComponent();

            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;

            appSettings.LoadAppSettings();
            // Each backup folder is a subfolder of the user's personal folder joined with a
            // backslash, for example Personal\NV-MSVT.
            string myDocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            WmtBackupDir = myDocs + "\\WMT";
            MsvtBackupDir = myDocs + "\\MSVT";
            NvMsvtBackupDir = myDocs + "\\NV-MSVT";
            MciBackupDir = myDocs + "\\MCI";

            // The splash is shown without blocking. The file load below runs in this constructor
            // on the UI thread, so the splash stays up while it runs.
            _frmSplashScreen = new SplashScreen();
            _frmSplashScreen.Show();
            ActivateMouseListener();
            timerSplashScreen.Start();

            // The files are loaded before the credits are shown.
            LoadAllFiles();
            GetAndShowCreditsRemaining();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        public Patient CurrentPatient
        {
            get { return _currentPatient; }
        }

        /// <summary>
        /// Copies the newest WMT, MSVT and NV-MSVT backup (.bak) and MCI export (.csv) from their
        /// folders into the AI folder and loads each into its grid and the patients list.
        /// </summary>
        private void LoadAllFiles()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // The wait cursor covers the synchronous copy and load of all four files and is set
            // back at the end.
            Cursor.Current = Cursors.WaitCursor;

            // The table is emptied first because AddToPatientsList updates rows that already
            // exist. Without this, a name would keep test flags from an earlier load.
            AIPatientsDB.ClearPatientsTable("PATIENTS");
            _patientsList.Clear();
            listBoxPatients.Items.Clear();
            SetNoPatientSelected();

            // A null path from the copy step means no file was found or copied. The test's status
            // label then shows a message instead of loading a grid. The last argument is true for
            // the three .bak tests.
            AIWmtFilePath = CopyDataFileToDefaultDirectory("WMT", GetMostRecentBAKorCSVFile(WmtBackupDir, "WMT", true));
            if (AIWmtFilePath != null)
                LoadWMT_CSV(AIWmtFilePath, new FileInfo(AIWmtFilePath), Util.AIDefaultDirectory, Path.GetFileName(AIWmtFilePath));
            else
                statusLabelWMT.Text = "(No Data found from Harwick's WMT. Please go to Help -> Administrative Information from the menu above for more information.)";

            AIMsvtFilePath = CopyDataFileToDefaultDirectory("MSVT", GetMostRecentBAKorCSVFile(MsvtBackupDir, "MSVT", true));
            if (AIMsvtFilePath != null)
                LoadMSVT_CSV(AIMsvtFilePath, new FileInfo(AIMsvtFilePath), Util.AIDefaultDirectory, Path.GetFileName(AIMsvtFilePath));
            else
                statusLabelMSVT.Text = "(No Data found from Harwick's MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";

            AINvMsvtFilePath = CopyDataFileToDefaultDirectory("NV-MSVT", GetMostRecentBAKorCSVFile(NvMsvtBackupDir, "NV-MSVT", true));
            if (AINvMsvtFilePath != null)
                LoadNVMSVT_CSV(AINvMsvtFilePath, new FileInfo(AINvMsvtFilePath), Util.AIDefaultDirectory, Path.GetFileName(AINvMsvtFilePath));
            else
                statusLabelNVMSVT.Text = "(No Data found from Harwick's NV-MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";

            // MCI passes false because its export is a .csv rather than a .bak backup.
            AIMciFilePath = CopyDataFileToDefaultDirectory("MCI", GetMostRecentBAKorCSVFile(MciBackupDir, "MCI", false));
            if (AIMciFilePath != null)
                LoadMCI_CSV(AIMciFilePath, new FileInfo(AIMciFilePath), Util.AIDefaultDirectory, Path.GetFileName(AIMciFilePath));
            else
                statusLabelMCI.Text = "(No Data found from Harwick's MCI. Please go to Help -> Administrative Information from the menu above for more information.)";

            Cursor.Current = Cursors.Default;
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Records each named row of a test's data in the PATIENTS table (one row per name, with a
        /// flag per test) and rebuilds the patients list from it.
        /// </summary>
        private void AddToPatientsList(DataSet ds, string whichTest)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + whichTest);
            if (ds == null || ds.Tables.Count == 0)
                return;

            // The MCI file's columns are named without spaces, as in the MCI column list, while
            // the other tests use "Last Name" and "First Name".
            string lastNameCol = whichTest == "MCI" ? "LastName" : "Last Name";
            string firstNameCol = whichTest == "MCI" ? "FirstName" : "First Name";

            // One connection serves the name lookups and the final reload. It is closed in
            // finally, even after an error.
            SqlCeConnection conn = AIPatientsDB.OpenConnection();
            try
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Only DBNull names are skipped. An empty-string name still gets a row.
                    if (row[lastNameCol] == DBNull.Value || row[firstNameCol] == DBNull.Value)
                        continue;
                    string lastName = row[lastNameCol].ToString();
                    string firstName = row[firstNameCol].ToString();

                    // Patients are matched by first plus last name, so two people with the same
                    // name share one row. A known name gets this test's flag updated, and any
                    // other name gets a new row.
                    if (AIPatientsDB.IsNameInDB(firstName, lastName, "PATIENTS", conn))
                        AIPatientsDB.UpdatePatient(firstName, lastName, whichTest, "PATIENTS");
                    else
                        AIPatientsDB.AddPatient(firstName, lastName, whichTest, "PATIENTS");
                }

                // The list is cleared and refilled from the table rather than appended to, so
                // names from several tests appear once. Each row's TypePatient column holds a
                // Patient object.
                _patientsList.Clear();
                foreach (DataRow row in AIPatientsDB.GetPatientNames("PATIENTS", conn).Rows)
                    _patientsList.Add((Patient)row["TypePatient"]);
            }
            catch (Exception ex)
            {
                // The loop stops at the failing row. The error is logged and shown, and the
                // finally block still closes the connection.
                Log.Error("Error adding the " + whichTest + " patients to the patients list", ex);
                ErrorMsg.ShowError(ex, "Error adding the " + whichTest + " patients to the patients list", "Error");
            }
            finally
            {
                conn.Close();
            }

            // Calls the filter handler directly, so the current filter text is applied again to
            // the rebuilt list.
            txtFilter_TextChanged(this, EventArgs.Empty);
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - " + _patientsList.Count);
        }

        /// <summary>
        /// The check box cell of the per-patient grids. The handlers tick a row with Value = 1 and
        /// read (Boolean)FormattedValue, as .NET formats a TrueValue or FalseValue; Mono's cell
        /// gives the raw value back (and draws it unticked), so it is formatted here.
        /// </summary>
        private class CheckBoxCell : DataGridViewCheckBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
                DataGridViewDataErrorContexts context)
            {
                // Returns true only when the value equals TrueValue or is boolean true. For
                // example, with TrueValue = 1 a cell holding 1 formats as true, while null or 0
                // formats as false.
                return value != null && (value.Equals(TrueValue) || value.Equals(true));
            }

            protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds,
                int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                // The base class paints the background, border and selection but not the content
                // foreground, so its own check box is left out and the box is drawn below instead.
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText,
                           cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
                if ((paintParts & DataGridViewPaintParts.ContentForeground) != 0)
                {
                    // Uses the same test as GetFormattedValue, so the drawn tick matches the value
                    // the handlers read.
                    bool isChecked = value != null && (value.Equals(TrueValue) || value.Equals(true));
                    // The 13 by 13 box is centred using integer division. For example, a 60 by 22
                    // cell at (0, 0) gives X = (60 - 13) / 2 = 23 and Y = (22 - 13) / 2 = 4.
                    var box = new System.Drawing.Rectangle(cellBounds.X + (cellBounds.Width - 13) / 2, cellBounds.Y + (cellBounds.Height - 13) / 2, 13, 13);
                    // The box is drawn flat, ticked when isChecked is true and empty otherwise.
                    ControlPaint.DrawCheckBox(graphics, box, (isChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
                }
            }
        }
    }
}
