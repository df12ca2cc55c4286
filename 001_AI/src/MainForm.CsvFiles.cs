/*
 * Loads exported CSV test data into the form's grids and builds per-patient score tables from the
 * loaded data. importFiles_Click lets the user pick a file, checks that every chosen path shares
 * one folder, and passes them to LoadCSVFiles. LoadCSVFiles sends only the first name containing
 * "MCI" on to LoadMCI_CSV. Each Load*_CSV method reads a date from fixed positions in the file
 * name for its status label, fills its _ds* dataset through a loader object, and on success calls
 * its BindDgv*ToCSV partner to bind the grid, select the tab, store the path in appSettings and
 * add the patients to the shared list. The _ds* fields are set to null when a load is rejected,
 * and GetNVMSVT_PatientInfo and GetWMT_PatientInfo check for that before filtering rows by name;
 * closing the form writes a code built from the stored use count.
 */
namespace AI
{
    using System;
    using System.Data;
    using System.Reflection;
    using System.Windows.Forms;
    using GradientForms;
    using log4net;
    using RichTextBoxPrintCtrl;
    using Shared;
    using ZedGraph;
    using System.ComponentModel;
    using RichTextBoxPrintExtendedCtrl;
    using System.IO;

    /// <summary>
    /// Creates the Interface and Calls The View Forms
    /// </summary>
    public partial class MainForm : BaseFormGradient
    {
        #region Methods

        /// <summary>
        /// Returns Instance of NV-MSVT data
        /// </summary>
        /// <param name="firstNameKey">
        /// The first Name Key.
        /// </param>
        /// <param name="lastNameKey">
        /// The last Name Key.
        /// </param>
        /// <returns>
        /// returns a table of NV-MSVT data
        /// </returns>
        private DataTable GetNVMSVT_PatientInfo(string firstNameKey, string lastNameKey)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + firstNameKey + ", " + lastNameKey);

            // Builds the result table with fixed column names, and each column is string-typed
            // because Columns.Add(name) creates string columns, so even converted scores are
            // stored as text.
            DataTable dt = new DataTable("NVMSVT_Current_Patient_Table");
            dt.Columns.Add("TestDate");
            dt.Columns.Add("IR");
            dt.Columns.Add("DR");
            dt.Columns.Add("CNS");
            dt.Columns.Add("DRA");
            dt.Columns.Add("DRV");
            dt.Columns.Add("PA");
            dt.Columns.Add("FR");
            dt.Columns.Add("Effort?");

            // Read-only does not block the writes below, because values are set on rows from
            // NewRow while they are still detached; once a row is in dt.Rows, editing these cells
            // throws.
            foreach (DataColumn dc in dt.Columns)
            {
                dc.ReadOnly = true;
            }

            // The dataset is null when LoadNVMSVT_CSV has rejected a file, so this branch
            // separates "nothing loaded" from "loaded but no match".
            if (this._dsNVMSVT != null)
            {
                try
                {
                    // Brackets are needed because the column names contain spaces, and every
                    // single quote in a key is doubled so the filter literal stays closed, e.g.
                    // the key ab'c becomes 'ab''c'. Only rows matching both names exactly are
                    // returned, so a patient with no rows gives a table with all columns and zero
                    // rows. A missing table or column throws here and is handled by the catch
                    // below.
                    foreach (DataRow row in this._dsNVMSVT.Tables[0].Select("[Last Name] = '" + lastNameKey.Replace("'", "''") + "' AND [First Name] = '" + firstNameKey.Replace("'", "''") + "'"))
                    {
                        // One output row is built for each matched source row, so duplicate source
                        // rows for the same patient come out as duplicate output rows.
                        DataRow newRow = dt.NewRow();
                        // Missing cells stay DBNull in the output instead of being passed through
                        // the conversion, and every score column below follows the same pattern.
                        if (row["Test Date/Time"].Equals(DBNull.Value))
                        {
                            newRow["TestDate"] = DBNull.Value;
                        }
                        else
                        {
                            // The test date is trimmed and kept as text; it is not parsed into a
                            // date.
                            newRow["TestDate"] = row["Test Date/Time"].ToString().Trim();
                        }

                        if (row["IR"].Equals(DBNull.Value))
                        {
                            newRow["IR"] = DBNull.Value;
                        }
                        else
                        {
                            // Each score cell's text goes to Util.GetSubtestScore together with
                            // the test name and the subtest column, and whatever it returns is
                            // stored in the string column.
                            newRow["IR"] = Util.GetSubtestScore(row["IR"].ToString(), "NV-MSVT", "IR");
                        }

                        if (row["DR"].Equals(DBNull.Value))
                        {
                            newRow["DR"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["DR"] = Util.GetSubtestScore(row["DR"].ToString(), "NV-MSVT", "DR");
                        }

                        if (row["CNS"].Equals(DBNull.Value))
                        {
                            newRow["CNS"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["CNS"] = Util.GetSubtestScore(row["CNS"].ToString(), "NV-MSVT", "CNS");
                        }

                        if (row["DRA"].Equals(DBNull.Value))
                        {
                            newRow["DRA"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["DRA"] = Util.GetSubtestScore(row["DRA"].ToString(), "NV-MSVT", "DRA");
                        }

                        if (row["DRV"].Equals(DBNull.Value))
                        {
                            newRow["DRV"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["DRV"] = Util.GetSubtestScore(row["DRV"].ToString(), "NV-MSVT", "DRV");
                        }

                        if (row["PA"].Equals(DBNull.Value))
                        {
                            newRow["PA"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["PA"] = Util.GetSubtestScore(row["PA"].ToString(), "NV-MSVT", "PA");
                        }

                        if (row["FR"].Equals(DBNull.Value))
                        {
                            newRow["FR"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["FR"] = Util.GetSubtestScore(row["FR"].ToString(), "NV-MSVT", "FR");
                        }

                        if (row["Effort?"].Equals(DBNull.Value))
                        {
                            newRow["Effort?"] = DBNull.Value;
                        }
                        else
                        {
                            // The Effort? cell is copied as plain text with no score conversion,
                            // unlike the columns above.
                            newRow["Effort?"] = row["Effort?"].ToString();
                        }

                        dt.Rows.Add(newRow);
                    }
                    
                    // Reached on success even when the filter matched nothing, so callers get the
                    // named table with zero rows in that case.
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + dt.TableName);
                    return dt;
                }
                catch (Exception err)
                {
                    // Any failure while filtering or converting throws away the partial table; the
                    // user sees the message and gets a table named "Empty Table" with no columns
                    // at all.
                    Log.Error(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + "Empty Table", err);
                    ErrorMsg.ShowError(err, "Error parsing NV-MSVT current patient data", "Error");
                    return new DataTable("Empty Table");
                }
            }
            else
            {
                // Gives the same "Empty Table" result as the catch, but without an exception
                // object.
                Log.Error(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + "Empty Table");
                ErrorMsg.ShowError("Unable to parse NV-MSVT current patient data: dsNVMSVT is null", "Error");
                return new DataTable("Empty Table");
            }
        }

        /// <summary>
        /// Returns Instance of WMT data
        /// </summary>
        /// <param name="firstNameKey">
        /// The first Name Key.
        /// </param>
        /// <param name="lastNameKey">
        /// The last Name Key.
        /// </param>
        /// <returns>
        /// returns a table of WMT data
        /// </returns>
        private DataTable GetWMT_PatientInfo(string firstNameKey, string lastNameKey)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + firstNameKey + ", " + lastNameKey);

            // Follows the same steps as GetNVMSVT_PatientInfo, except that the columns are MC and
            // LDFR in place of DRA, DRV and Effort?, and every score column here goes through
            // GetSubtestScore.
            DataTable dt = new DataTable("WMT_Current_Patient_Table");
            dt.Columns.Add("TestDate");
            dt.Columns.Add("IR");
            dt.Columns.Add("DR");
            dt.Columns.Add("CNS");
            dt.Columns.Add("MC");
            dt.Columns.Add("PA");
            dt.Columns.Add("FR");
            dt.Columns.Add("LDFR");

            foreach (DataColumn dc in dt.Columns)
            {
                dc.ReadOnly = true;
            }

            // The dataset is null after LoadWMT_CSV rejects a file.
            if (this._dsWMT != null)
            {
                try
                {
                    // Uses the same quoting and exact two-name match as the NV-MSVT filter. A
                    // patient found in one dataset may give zero rows here.
                    foreach (DataRow row in this._dsWMT.Tables[0].Select("[Last Name] = '" + lastNameKey.Replace("'", "''") + "' AND [First Name] = '" + firstNameKey.Replace("'", "''") + "'"))
                    {
                        DataRow newRow = dt.NewRow();
                        if (row["Test Date/Time"].Equals(DBNull.Value))
                        {
                            newRow["TestDate"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["TestDate"] = row["Test Date/Time"].ToString().Trim();
                        }

                        if (row["IR"].Equals(DBNull.Value))
                        {
                            newRow["IR"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["IR"] = Util.GetSubtestScore(row["IR"].ToString(), "WMT", "IR");
                        }

                        if (row["DR"].Equals(DBNull.Value))
                        {
                            newRow["DR"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["DR"] = Util.GetSubtestScore(row["DR"].ToString(), "WMT", "DR");
                        }

                        if (row["CNS"].Equals(DBNull.Value))
                        {
                            newRow["CNS"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["CNS"] = Util.GetSubtestScore(row["CNS"].ToString(), "WMT", "CNS");
                        }

                        if (row["MC"].Equals(DBNull.Value))
                        {
                            newRow["MC"] = DBNull.Value;
                        }
                        else
                        {
                            // MC is converted with the "WMT" test name, in the same way as the
                            // other subtests.
                            newRow["MC"] = Util.GetSubtestScore(row["MC"].ToString(), "WMT", "MC");
                        }

                        if (row["PA"].Equals(DBNull.Value))
                        {
                            newRow["PA"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["PA"] = Util.GetSubtestScore(row["PA"].ToString(), "WMT", "PA");
                        }

                        if (row["FR"].Equals(DBNull.Value))
                        {
                            newRow["FR"] = DBNull.Value;
                        }
                        else
                        {
                            newRow["FR"] = Util.GetSubtestScore(row["FR"].ToString(), "WMT", "FR");
                        }

                        if (row["LDFR"].Equals(DBNull.Value))
                        {
                            newRow["LDFR"] = DBNull.Value;
                        }
                        else
                        {
                            // LDFR is converted too, so this table has no text-only column other
                            // than TestDate.
                            newRow["LDFR"] = Util.GetSubtestScore(row["LDFR"].ToString(), "WMT", "LDFR");
                        }

                        dt.Rows.Add(newRow);
                    }

                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + dt.TableName);
                    return dt;
                }
                catch (Exception err)
                {
                    // As in the NV-MSVT method, any exception returns a column-less table named
                    // "Empty Table" after the message is shown.
                    Log.Error(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + "Empty Table", err);
                    ErrorMsg.ShowError(err, "Unable to parse WMT current patient data", "Error");
                    return new DataTable("Empty Table");
                }
            }
            else
            {
                Log.Error(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + "Empty Table");
                ErrorMsg.ShowError("Unable to parse WMT current patient data: dsWMT is null", "Error");
                return new DataTable("Empty Table");
            }
        }

        /// <summary>
        /// The splitContainer 1_ splitter moved.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " );
            // Repaints the whole form after the splitter is dragged, so the panels on both sides
            // are redrawn at their new sizes.
            this.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " );
        }

        /// <summary>
        /// Handles the Click event of the aboutLanveNexToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void aboutLanveNexToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " );
            // ShowDialog is modal, so the DONE log line is written only after the About box is
            // closed.
            About about = new About();
            about.ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Handles the Click event of the exitToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " );
            // DONE is logged before Exit because Application.Exit starts closing the open forms;
            // that raises MainForm_FormClosing, which writes the uninstall code.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            Application.Exit();
        }

        /// <summary>
        /// Opens file dialog to select CSV files and loads them.
        /// </summary>
        private void importFiles_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // A new dialog is created on each click and kept in the field, so its settings are
            // always the ones set here.
            this._openFileDialogCsv = new OpenFileDialog();
            this._openFileDialogCsv.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
            // With Multiselect false, FileNames holds the single chosen path; the folder check
            // below compares each entry's folder with the first entry's folder.
            this._openFileDialogCsv.Multiselect = false;
            this._openFileDialogCsv.FilterIndex = 1;
            this._openFileDialogCsv.RestoreDirectory = true;
            this._openFileDialogCsv.Title = "Open Data File(s)";

            if (this._openFileDialogCsv.ShowDialog() == DialogResult.OK)
            {
                string[] files = this._openFileDialogCsv.FileNames;
                // The folder of the first file is taken as the reference folder and is passed on
                // as the folder of the whole import.
                string dirCSV = Path.GetDirectoryName(files[0]);

                foreach (var file in files)
                {
                    // If any file lies in a different folder, the whole import stops before
                    // anything is loaded.
                    if (!Path.GetDirectoryName(file).Equals(dirCSV))
                    {
                        ErrorMsg.ShowError("You can only import files from the same folder at any one time", "Error");
                        Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                        return;
                    }
                }
                this.LoadCSVFiles(dirCSV, files);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        /// <summary>
        /// Sends at most one MCI file per call to LoadMCI_CSV; every other file in the array only
        /// produces an error message.
        /// </summary>
        private void LoadCSVFiles(string foldername, string[] files)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + foldername + string.Join(",", files));

            // After the first MCI file loads, this flag sends any later name containing "MCI" to
            // the error branch, so the first one in array order wins.
            bool mciFileLoaded = false;

            foreach (var filePath in files)
            {   
                string fileNameExt = Path.GetFileName(filePath);

                // The test is case-insensitive and matches the text anywhere in the name; the
                // extension is not checked here.
                if (fileNameExt.ToUpper().Contains("MCI") && !mciFileLoaded)
                {
                    mciFileLoaded = true;
                    this.LoadMCI_CSV(filePath, new FileInfo(filePath), foldername, fileNameExt);
                }
                else
                {
                    // Each rejected file shows its own message and the loop goes on, so several
                    // rejected files show several dialogs in turn.
                    Log.Error("Please select an MCI Data file to load.\n\nThe file must be of type \".csv\" and it must have \"MCI\" in the filename");
                    ErrorMsg.ShowError("Please select an MCI Data file to load.\n\nThe file must be of type \".csv\" and it must have \"MCI\" in the filename", 
                                       "Error Loading MCI Data File");
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Maps 1 to 12 to English month names and any other value to "Month?", so a bad month
        /// digit pair still produces a label rather than an exception.
        /// </summary>
        private string GetMonth(int month)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + month.ToString());

            switch (month)
            {
                case 1: return "January";
                case 2: return "February";
                case 3: return "March";
                case 4: return "April";
                case 5: return "May";
                case 6: return "June";
                case 7: return "July";
                case 8: return "August";
                case 9: return "September";
                case 10: return "October";
                case 11: return "November";
                case 12: return "December";
                default: return "Month?";
            }
        }

        /// <summary>
        /// Loads a WMT file. The status label text, the dataset and the grid binding depend on what
        /// LoadCSV reports through its two flags.
        /// </summary>
        private void LoadWMT_CSV(string filePath, FileInfo fi, string dirCSV, string fileNameExt)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + filePath + ", " + fi.Name.ToString() + ", " + dirCSV + ", " + fileNameExt);

            try
            {
                // The name is read as day at characters 3-4, month at 5-6 and year at 7-8. For a
                // name such as "abc050307.csv" the label becomes "Data File: March 7, '05": the
                // year prints without padding because it was parsed as an int, while the day is
                // padded to two digits. A name that is too short or has non-digits there throws,
                // and the catch shows the full path instead.
                int day = Int32.Parse(fileNameExt.Substring(3, 2));
                string month = GetMonth(Int32.Parse(fileNameExt.Substring(5, 2)));
                int year = Int32.Parse(fileNameExt.Substring(7, 2));
                statusLabelWMT.Text = "Data File: " + month + " " + year.ToString() + ", '" + String.Format("{0:00}", day);
            }
            catch
            {
                statusLabelWMT.Text = filePath;
            }

            // Replaces any earlier loader, so only the most recent WMT file is held.
            this._wmt = new WMT(filePath, fi, dirCSV, fileNameExt);
            bool rowLimitExceeded = false;
            bool colLimitExceeded = false;
            // The table name is the file name with ".csv" or ".CSV" removed; BindDgvWmtToCSV
            // builds its DataMember with the same expression, so the two match even for other
            // letter cases such as ".Csv", which are not stripped.
            this._dsWMT = this._wmt.LoadCSV(-1, ref rowLimitExceeded, ref colLimitExceeded, fileNameExt.Replace(".csv", "").Replace(".CSV", ""), "WMT");

            // When LoadCSV sets neither flag, the file is treated as invalid: the dataset and grid
            // are cleared, the label shows the no-data text, and an error is logged and shown.
            if (!rowLimitExceeded && !colLimitExceeded)
            {
                this._dsWMT = null;
                this.dgvWMT.DataSource = null;
                this.dgvWMT.DataMember = null;
                this.statusLabelWMT.Text = "(No Data found from Harwick's WMT. Please go to Help -> Administrative Information from the menu above for more information.)";

                Log.Error("Not a valid WMT data file.  Please ensure column names have not been changed.");
                ErrorMsg.ShowError("Not a valid WMT data file.  Please ensure column names have not been changed.", "Error loading WMT data file");
            }
            else
            {
                // Binding happens only when the row flag is set and the column flag is not; if the
                // column flag is set, the data is cleared with the no-data label and no error
                // dialog.
                if (!colLimitExceeded)
                {
                    this.BindDgvWmtToCSV(fileNameExt, filePath);
                }
                else
                {
                    this._dsWMT = null;
                    this.dgvWMT.DataMember = null;
                    this.dgvWMT.DataSource = null;
                    this.statusLabelWMT.Text = "(No Data found from Harwick's WMT. Please go to Help -> Administrative Information from the menu above for more information.)";
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Binds the WMT grid to the loaded dataset, brings the first tab forward, stores the path
        /// in appSettings and adds the file's patients to the shared list.
        /// </summary>
        private void BindDgvWmtToCSV(string fileNameExt, string filePath)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + fileNameExt + ", " + filePath);

            this.dgvWMT.DataMember = null;
            this.dgvWMT.DataSource = null;
            // DataSource before DataMember: Mono clears the member when a shown grid gets a new source.
            this.dgvWMT.DataSource = this._dsWMT;
            this.dgvWMT.DataMember = fileNameExt.Replace(".csv", "").Replace(".CSV", "");
            // TabPages[0] is treated as the WMT tab; the other bind methods use indexes 1 to 3, so
            // reordering the tabs changes which page each load brings forward.
            this.tabControlData.SelectedTab = this.tabControlData.TabPages[0];
            this.appSettings.WmtFilePath = filePath;

            try
            {
                // Sorting is attempted by "Last Name"; if that column is missing, Columns returns
                // null and Sort throws, which is ignored, so the grid stays in file order.
                this.dgvWMT.Sort(this.dgvWMT.Columns["Last Name"], ListSortDirection.Ascending);
            }
            catch { }

            // The source label "WMT" goes with the dataset into the patient list.
            this.AddToPatientsList(this._dsWMT, "WMT");

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Loads an MSVT file in the same steps as LoadWMT_CSV, but the date offsets are shifted by
        /// one: day at 4-5, month at 6-7 and year at 8-9.
        /// </summary>
        private void LoadMSVT_CSV(string filePath, FileInfo fi, string dirCSV, string fileNameExt)
        {

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + filePath + ", " + fi.Name.ToString() + ", " + dirCSV + ", " + fileNameExt);

            try
            {
                // The same parse and fallback as in the WMT loader, so a name that does not fit
                // these positions shows the full path in the label.
                int day = Int32.Parse(fileNameExt.Substring(4, 2));
                string month = GetMonth(Int32.Parse(fileNameExt.Substring(6, 2)));
                int year = Int32.Parse(fileNameExt.Substring(8, 2));
                statusLabelMSVT.Text = "Data File: " + month + " " + year.ToString() + ", '" + String.Format("{0:00}", day);
            }
            catch
            {
                statusLabelMSVT.Text = filePath;
            }
            this._msvt = new MSVT(filePath, fi, dirCSV, fileNameExt);
            bool rowLimitExceeded = false;
            bool colLimitExceeded = false;
            this._dsMSVT = this._msvt.LoadCSV(-1, ref rowLimitExceeded, ref colLimitExceeded, fileNameExt.Replace(".csv", "").Replace(".CSV", ""), "MSVT");
            // The grid is bound to the new dataset before the flags are checked, and both failure
            // branches below unbind it again.
            this.dgvMSVT.DataSource = this._dsMSVT;

            // Neither flag set means the file is rejected with an error dialog, as in the WMT
            // loader.
            if (!rowLimitExceeded && !colLimitExceeded)
            {
                this._dsMSVT = null;
                this.dgvMSVT.DataSource = null;
                this.dgvMSVT.DataMember = null;
                this.statusLabelMSVT.Text = "(No Data found from Harwick's MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";

                Log.Error("Not a valid MSVT data file.  Please ensure column names have not been changed.");
                ErrorMsg.ShowError("Not a valid MSVT data file.  Please ensure column names have not been changed.", "Error loading MSVT data file");
            }
            else
            {
                if (!colLimitExceeded)
                {
                    this.BindDgvMsvtToCSV(fileNameExt, filePath);
                }
                else
                {
                    this._dsMSVT = null;
                    this.dgvMSVT.DataSource = null;
                    this.dgvMSVT.DataMember = null;
                    this.statusLabelMSVT.Text = "(No Data found from Harwick's MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Binds the MSVT grid, selects the second tab, stores the path as MsvtFilePath and adds
        /// the patients under the label "MSVT".
        /// </summary>
        private void BindDgvMsvtToCSV(string fileNameExt, string filePath)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + fileNameExt + ", " + filePath);

            this.dgvMSVT.DataMember = null;
            this.dgvMSVT.DataSource = null;
            // DataSource before DataMember: Mono clears the member when a shown grid gets a new source.
            this.dgvMSVT.DataSource = this._dsMSVT;
            this.dgvMSVT.DataMember = fileNameExt.Replace(".csv", "").Replace(".CSV", "");
            this.tabControlData.SelectedTab = this.tabControlData.TabPages[1];
            this.appSettings.MsvtFilePath = filePath;

            try
            {
                // As in the WMT binder, a failed sort by "Last Name" is ignored.
                this.dgvMSVT.Sort(this.dgvMSVT.Columns["Last Name"], ListSortDirection.Ascending);
            }
            catch { }

            this.AddToPatientsList(this._dsMSVT, "MSVT");

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Loads an NV-MSVT file; its date fields sit further in, with the day at 7-8, the month at
        /// 9-10 and the year at 11-12.
        /// </summary>
        private void LoadNVMSVT_CSV(string filePath, FileInfo fi, string dirCSV, string fileNameExt)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + filePath + ", " + fi.Name + ", " + dirCSV + ", " + fileNameExt);

            try
            {
                int day = Int32.Parse(fileNameExt.Substring(7, 2));
                string month = GetMonth(Int32.Parse(fileNameExt.Substring(9, 2)));
                int year = Int32.Parse(fileNameExt.Substring(11, 2));
                statusLabelNVMSVT.Text = "Data File: " + month + " " + year.ToString() + ", '" + String.Format("{0:00}", day);
            }
            catch
            {
                statusLabelNVMSVT.Text = filePath;
            }
            this._nvmsvt = new NVMSVT(filePath, fi, dirCSV, fileNameExt);
            bool rowLimitExceeded = false;
            bool colLimitExceeded = false;
            // LoadCSV gets the test name "NV-MSVT" with a hyphen, while BindDgvNvMsvtToCSV adds
            // the patients under "NVMSVT" without one, so code keyed on either label must use the
            // matching spelling.
            this._dsNVMSVT = this._nvmsvt.LoadCSV(-1, ref rowLimitExceeded, ref colLimitExceeded, fileNameExt.Replace(".csv", "").Replace(".CSV", ""), "NV-MSVT");
            // As in the MSVT loader, the grid is bound before validation and cleared again on
            // either failure branch.
            this.dgvNVMSVT.DataSource = this._dsNVMSVT;

            if (!rowLimitExceeded && !colLimitExceeded)
            {
                this._dsNVMSVT = null;
                this.dgvNVMSVT.DataSource = null;
                this.dgvNVMSVT.DataMember = null;
                this.statusLabelNVMSVT.Text = "(No Data found from Harwick's NV-MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";

                Log.Error("Not a valid NV-MSVT data file.  Please ensure column names have not been changed.");
                ErrorMsg.ShowError("Not a valid NV-MSVT data file.  Please ensure column names have not been changed.", "Error loading NV-MSVT data file");
            }
            else
            {
                if (!colLimitExceeded)
                {
                    this.BindDgvNvMsvtToCSV(fileNameExt, filePath);
                }
                else
                {
                    this._dsNVMSVT = null;
                    this.dgvNVMSVT.DataSource = null;
                    this.dgvNVMSVT.DataMember = null;
                    this.statusLabelNVMSVT.Text = "(No Data found from Harwick's NV-MSVT. Please go to Help -> Administrative Information from the menu above for more information.)";
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Binds the NV-MSVT grid, selects the third tab, stores NvMsvtFilePath and adds the
        /// patients under "NVMSVT". It clears DataSource before DataMember, the reverse of the WMT
        /// and MSVT binders.
        /// </summary>
        private void BindDgvNvMsvtToCSV(string fileNameExt, string filePath)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + fileNameExt + ", " + filePath);

            this.dgvNVMSVT.DataSource = null;
            this.dgvNVMSVT.DataMember = null;
            // DataSource before DataMember: Mono clears the member when a shown grid gets a new source.
            this.dgvNVMSVT.DataSource = this._dsNVMSVT;
            this.dgvNVMSVT.DataMember = fileNameExt.Replace(".csv", "").Replace(".CSV", "");
            this.tabControlData.SelectedTab = this.tabControlData.TabPages[2];
            this.appSettings.NvMsvtFilePath = filePath;

            try
            {
                // A missing "Last Name" column makes the sort throw; this is ignored and the grid
                // stays unsorted.
                this.dgvNVMSVT.Sort(this.dgvNVMSVT.Columns["Last Name"], ListSortDirection.Ascending);
                
            }
            catch { }

            this.AddToPatientsList(this._dsNVMSVT, "NVMSVT");

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Loads an MCI file with the same name offsets as WMT (day 3-4, month 5-6, year 7-8); on
        /// success it converts the raw values to percentages before binding.
        /// </summary>
        private void LoadMCI_CSV(string filePath, FileInfo fi, string dirCSV, string fileNameExt)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + filePath + ", " + fi.Name + ", " + dirCSV + ", " + fileNameExt);

             try
            {
                 int day = Int32.Parse(fileNameExt.Substring(3, 2));
                 string month = GetMonth(Int32.Parse(fileNameExt.Substring(5, 2)));
                 int year = Int32.Parse(fileNameExt.Substring(7, 2));
                 statusLabelMCI.Text = "Data File: " + month + " " + year.ToString() + ", '" + String.Format("{0:00}", day);
            }
             catch
             {
                 statusLabelMCI.Text = filePath;
             }
            this._mci = new MCI(filePath, fi, dirCSV, fileNameExt);
            bool rowLimitExceeded = false;
            bool colLimitExceeded = false;
            // The test name "MCI" and the table name built from the file name go to LoadCSV. The
            // table name must match the DataMember set in BindDgvMciToCSV.
            this._dsMCI = this._mci.LoadCSV(-1, ref rowLimitExceeded, ref colLimitExceeded, fileNameExt.Replace(".csv", "").Replace(".CSV", ""), "MCI");
            this.dgvMCI.DataSource = this._dsMCI;

            if (!rowLimitExceeded && !colLimitExceeded)
            {
                this._dsMCI = null;
                this.dgvMCI.DataSource = null;
                this.dgvMCI.DataMember = null;
                this.statusLabelMCI.Text = "(No Data found from Harwick's MCI. Please go to Help -> Administrative Information from the menu above for more information.)";

                Log.Error("Not a valid MCI data file.  Please ensure column names have not been changed.");
                ErrorMsg.ShowError("Not a valid MCI data file.  Please ensure column names have not been changed.", "Error loading MCI data file");
            }
            else
            {
                if (!colLimitExceeded)
                {
                    // The conversion runs once per load and before binding, so both the grid and
                    // AddToPatientsList get percentages, not raw values. Running it again on the
                    // same dataset would scale the values a second time.
                    this.ConvertMCIAllDataToPercent(this._dsMCI);
                    this.BindDgvMciToCSV(fileNameExt, filePath);
                }
                else
                {
                    this._dsMCI = null;
                    this.dgvMCI.DataSource = null;
                    this.dgvMCI.DataMember = null;
                    this.statusLabelMCI.Text = "(No Data found from Harwick's MCI. Please go to Help -> Administrative Information from the menu above for more information.)";
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Rewrites Tables[0] of the given dataset in place. Cells in the nine named columns become
        /// percentages of a fixed divisor: GMP 28, NIP 24, VSMP 20, VMP 20, PIM 12, MIW 20, IRM 36,
        /// ACB 48 and AAB 24. All other columns are left untouched.
        /// </summary>
        private void ConvertMCIAllDataToPercent(DataSet dsMCI)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            DataTable mciTable = dsMCI.Tables[0];

            // Only cell values are assigned inside the loops; no rows or columns are added or
            // removed, so iterating both collections while writing is allowed.
            foreach (DataRow dr in mciTable.Rows)
            {
                foreach (DataColumn dc in mciTable.Columns)
                {
                    var cellValue = dr[dc];
                    double? percent = (double?)-1;

                    switch (dc.ColumnName)
                    {
                        case "GMP":
                           // ConvertObjectToInt returns null for a cell it cannot read as an int,
                           // and that null then flows through as a null percent.
                           int? GMP = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            // The divisor is a double literal, so the division is done in floating
                            // point. For example, GMP 21 gives 21 / 28.0 * 100 = 75, and GMP 7
                            // gives 25; integer division would have given 0.
                            percent = GMP == null? (double?)null:(GMP.GetValueOrDefault() / 28.0) * 100;

                            // The converted value replaces the raw count in the same cell, and the
                            // result of To2DecimalPoints is what the grid shows.
                            dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "NIP":
                            int? NIP = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            // NIP 7 gives 7 / 24.0 * 100 = 29.1666..., which is then passed to
                            // To2DecimalPoints.
                            percent = NIP == null ? (double?)null : (NIP.GetValueOrDefault() / 24.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "VSMP":
                             int? VSMP = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            percent = VSMP == null ? (double?)null : (VSMP.GetValueOrDefault() / 20.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "VMP":
                            int? VMP = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            percent = VMP == null ? (double?)null : (VMP.GetValueOrDefault() / 20.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "PIM":
                            int? PIM = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            // PIM uses the smallest divisor, so each point is worth about 8.33
                            // percent: PIM 3 gives 25.
                            percent = PIM == null ? (double?)null : (PIM.GetValueOrDefault() / 12.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "MIW":
                            int? MIW = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            percent = MIW == null ? (double?)null : (MIW.GetValueOrDefault() / 20.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "IRM":
                             int? IRM = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            // IRM 9 gives 9 / 36.0 * 100 = 25.
                            percent = IRM == null ? (double?)null : (IRM.GetValueOrDefault() / 36.0) * 100;

                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "ACB":
                             int? ACB = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            // ACB uses the largest divisor: ACB 12 gives 12 / 48.0 * 100 = 25.
                            percent = ACB == null ? (double?)null : (ACB.GetValueOrDefault() / 48.0) * 100;
                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        case "AAB":
                           int? AAB = Shared.Util.ConvertObjectToInt(cellValue); 
                                                               
                            percent = AAB == null ? (double?)null : (AAB.GetValueOrDefault() / 24.0) * 100;
                             dr[dc] = Shared.Util.To2DecimalPoints(percent);
                            break;

                        // Columns not listed, such as the name columns, keep their loaded values.
                        default:
                            break;
                    }
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Binds the MCI grid, puts LastName and FirstName (no spaces, unlike the other tests) in
        /// the first two display positions, sorts by last name, selects the fourth tab, stores
        /// MciFilePath and adds the patients under "MCI".
        /// </summary>
        private void BindDgvMciToCSV(string fileNameExt, string filePath)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + fileNameExt + ", " + filePath);

            this.dgvMCI.DataSource = null;
            this.dgvMCI.DataMember = null;
            // DataSource before DataMember: Mono clears the member when a shown grid gets a new source.
            this.dgvMCI.DataSource = this._dsMCI;
            this.dgvMCI.DataMember = fileNameExt.Replace(".csv", "").Replace(".CSV", "");
            // Unlike the other binders, these column lookups and the sort are not wrapped in a
            // try, so without LastName or FirstName columns an exception reaches LoadMCI_CSV, and
            // the tab, path and patient list steps below are skipped.
            this.dgvMCI.Columns["LastName"].DisplayIndex = 0;
            this.dgvMCI.Columns["FirstName"].DisplayIndex = 1;
            this.dgvMCI.Sort(this.dgvMCI.Columns["LastName"], ListSortDirection.Ascending);
            this.tabControlData.SelectedTab = this.tabControlData.TabPages[3];
            this.appSettings.MciFilePath = filePath;

            this.AddToPatientsList(this._dsMCI, "MCI");

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Runs on every close, including the one started by Application.Exit; it never sets
        /// e.Cancel, so the form always closes after the code is written.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            this.CreateAndWriteUninstallCode();
            
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Builds a code of the form "&lt;random number&gt;_&lt;encrypted use count&gt;", checks
        /// that it decrypts back to the same count, writes it through WriteUninstallCode and logs
        /// it with the location that method returns.
        /// </summary>
        private void CreateAndWriteUninstallCode()
        {
            int numUses = this._regCode.NumUses;

            // The random session number appears in clear text as the prefix, so decryption can
            // rebuild the same hash key from the code itself.
            int randNumber = RegCode.GetRandomSessionID();
            // The hash key is made from a constant string joined with the random number, so each
            // session's code changes even when the use count does not.
            string sessionCode = RegCode.GetBlakeHashString("SESSION_KEY_PLACEHOLDER" + randNumber.ToString());
            string encryptedNumUses = RegCode.EncryptUsesIntoHash(Convert.ToInt32(numUses), sessionCode, 8);
            string completeCode = randNumber.ToString() + "_" + encryptedNumUses;

            // Decrypts the finished code and compares the result with the original count. A
            // mismatch shows and logs an error, but the code is still written and logged below.
            if (RegCode.DecryptUninstallCodeToNumUses(completeCode) != numUses)
            {
                ErrorMsg.ShowAndLog("Error verifying Uninstall Code.  Please contact (555) 010-0199");
            }
            string uninstallLocation = this.WriteUninstallCode(completeCode);

            // The complete code and where it was written are recorded in the log as well as in the
            // written location.
            Log.Info(string.Format("            UNINSTALL CODE: {0}\n\nThis Code has also been written to: {1}", completeCode, uninstallLocation));
        }
        #endregion Methods
    }
}
