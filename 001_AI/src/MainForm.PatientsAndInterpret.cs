/*
 * Handles two jobs on the main form: producing and saving an uninstall code, and the path from
 * choosing a patient to interpreting test results. GetUninstallCode turns an XOR-encoded use count
 * into a hex code with fixed arithmetic. WriteUninstallCode saves a code to the first existing
 * folder among My Documents, the Desktop and the current directory, then deletes the old code
 * file. Choosing a patient sets _currentPatient, fills the same-last-name list and binds each
 * completed test into one of four grids (MCI, MSVT, NV-MSVT, WMT), pre-checking the first row; the
 * BindCurrPatientsDgvs variants do the same for several patients by merging their rows.
 * btnInterpret_Click requires exactly one checked row in every non-empty grid and drops tests
 * whose subtest check fails; it charges a credit only for a patient not yet recorded as
 * interpreted, then opens the interpretation window.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Reflection;
using RichTextBoxPrintCtrl;
using GradientForms;
using ZedGraph;
using log4net;
using Shared;

namespace AI
{
    public partial class MainForm : BaseFormGradient
    {
        /// <summary>
        /// Writes the given code to AI_UninstallCode.txt in the first of My Documents, the Desktop
        /// and the current directory that exists, and returns that directory's path. It returns
        /// null when no candidate exists or when writing throws. Only the first existing folder is
        /// used; a write failure there is not retried in the next folder.
        /// </summary>
        private string WriteUninstallCode(string strUninstallCode)
        {
            //Check to see if the drive exists
            string strFile = "AI_UninstallCode.txt";
            string strMyDocsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string strDesktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string strMycomputerPath = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            // Environment.CurrentDirectory is the process working directory, which can differ from
            // the executable's folder.
            string strCurrDir = Environment.CurrentDirectory;
            // strPath is returned only after a branch has written the file; every failure path
            // returns null instead.
            string strPath = String.Empty;

            try
            {
                if (DirExists(strMyDocsPath))
                {
                    // A StreamWriter built from a path alone creates the file or overwrites an
                    // existing one, so the file holds only the latest code followed by a line
                    // break.
                    StreamWriter outFile = new StreamWriter(strMyDocsPath + "\\" + strFile);
                    outFile.WriteLine(strUninstallCode);
                    outFile.Close();
                    strPath = strMyDocsPath;
                }
                else if (DirExists(strDesktopPath))
                {
                    StreamWriter outFile = new StreamWriter(strDesktopPath + "\\" + strFile);
                    outFile.WriteLine(strUninstallCode);
                    outFile.Close();
                    strPath = strDesktopPath;
                }
                else if (DirExists(strCurrDir))
                {
                    StreamWriter outFile = new StreamWriter(strCurrDir + "\\" + strFile);
                    outFile.WriteLine(strUninstallCode);
                    outFile.Close();
                    strPath = strCurrDir;
                }
                else
                {
                    // Reached only when none of the three directories is reported as existing;
                    // nothing is written and the old code file is kept.
                    Log.Error("Error writing Uninstall Code to file.");
                    return null;
                }
            }
            catch (Exception err)
            {
                // Any exception from creating or writing the file ends here with null, and
                // DeleteOldUninstallCode is then not called.
                Log.Error("Error writing Uninstall Code to file.", err);
                return null;
            }

            // Runs only after a successful write, so the old-location file is removed only once
            // the new file exists.
            DeleteOldUninstallCode();
            return strPath;
        }

        /// <summary>
        /// Removes the file at FileOperations.Old_UninstallCode_FilePath if it is present. A failed
        /// delete is only logged, so WriteUninstallCode still returns its path.
        /// </summary>
        private void DeleteOldUninstallCode()
        {
            if (File.Exists(FileOperations.Old_UninstallCode_FilePath))
            {
                try
                {
                    File.Delete(FileOperations.Old_UninstallCode_FilePath);
                }
                catch (Exception ex)
                {
                    Log.Error("Error deleting old uninstall code file", ex);
                }
            }
        }

        /// <summary>
        /// Wraps Directory.Exists so that an exception while checking counts as a missing directory
        /// and WriteUninstallCode moves on to its next candidate.
        /// </summary>
        private static bool DirExists(string sDirName)
        {
            try
            {
                return Directory.Exists(sDirName);
            }
            catch (Exception)
            {
                return false;
            }
        }

        // Get The Uninstall Code from the Encrypted Number of Uses
        private string GetUninstallCode(string strEncryptedNumUses)
        {
            // The literal "0" is returned without decoding or arithmetic, so the code for this
            // case is "0" rather than a computed hex value.
            if (strEncryptedNumUses.Equals("0")) //Trial was not installed
            {
                return "0";
            }

            // Convert.ToInt32 throws FormatException when the decoded text is not an integer, and
            // nothing here catches it.
            int iNumUses = Convert.ToInt32(EncryptDecrypt(strEncryptedNumUses));
            // Worked example: a decoded count of 3 gives 3*50000 = 150000, plus 29 = 150029, times
            // 2 = 300058, minus 49 = 300009, returned as "493E9". Counts above 21474 push the
            // doubled value past int.MaxValue, which wraps in C#'s default unchecked context.
            iNumUses = iNumUses * 50000;
            iNumUses = iNumUses + 29;

            iNumUses = iNumUses * 2;

            iNumUses = iNumUses - 49;
            String strDecryptedNumUses = iNumUses.ToString();


            // The "X" format gives uppercase hexadecimal with no prefix or padding; a negative
            // result prints as eight hex digits in two's complement.
            strDecryptedNumUses = iNumUses.ToString("X");
            return strDecryptedNumUses;
        }

        /// <summary>
        /// XORs every character of the input with the Key field, so output length always equals
        /// input length. An empty string yields an empty string, and a null input throws when its
        /// Length is read.
        /// </summary>
        private static string EncryptDecrypt(string textToEncrypt)
        {
            // We are using an XOR operation which works by
            // switching bits around on a string, repeat once
            // to encrypt and again to decrypt.

            StringBuilder inSb = new StringBuilder(textToEncrypt);
            // Capacity is preset to the input length because exactly one character is appended per
            // input character.
            StringBuilder outSb = new StringBuilder(textToEncrypt.Length);



            for (int i = 0; i < textToEncrypt.Length; i++)
            {
                char c = inSb[i];
                // XOR acts on the 16-bit UTF-16 code unit, and the cast keeps the low 16 bits, so
                // the result can be a control or unprintable character.
                c = (char)(c ^ Key);  //Bitwise XOR Operator
                outSb.Append(c);

            }
            return outSb.ToString();
        }
        /// <summary>
        /// Rebuilds the detail grids for the newly selected patient. All four bindings are cleared
        /// first, so a grid for a test this patient has not completed shows no rows left from the
        /// previous patient. Only completed tests are then bound.
        /// </summary>
        private void listBoxPatients_SelectedIndexChanged(object sender, EventArgs e)
        {


            // Both lists are reset on every selection change, so earlier choices do not carry over
            // to the new patient.
            sameLastNames.Clear();

            selectedPatientsList.Clear();
            // The interpret button and menu item are enabled here on every change, before the null
            // check below.
            btnInterpret.Enabled = true;

            mnuInterpret.Enabled = true;
            bindSrc_MCI.DataSource = null;
            bindSrc_MSVT.DataSource = null;
            bindSrc_NVMSVT.DataSource = null;
            bindSrc_WMT.DataSource = null;

            dgvPatientMCI.DataSource = null;
            dgvPatientMSVT.DataSource = null;
            dgvPatientNVMSVT.DataSource = null;
            dgvPatientWMT.DataSource = null;
            // A null item means nothing is selected; SetNoPatientSelected handles that case and no
            // grid is rebound.
            Patient p = (Patient)listBoxPatients.SelectedItem;
            if (p == null)
            {
                SetNoPatientSelected();
                return;
            }
            lblCurrPatient.Text = p.ToString();

            // _currentPatient must be set before FillSameLastNameList, which queries with its
            // names. btnInterpret_Click later reads it for logging and for the interpreted-patient
            // lookup.
            _currentPatient = p;
            FillSameLastNameList();

            string lastN = p.LastName;
            string firstN = p.FirstName;


            // TestsCompleted is indexed by the TestCompleted enum value, one flag per test type,
            // and each flag gates one grid.
            if (p.TestsCompleted[(int)TestCompleted.MCI])
            {
                // Rows are fetched by the patient's first and last name and shown through the
                // binding source that the merge methods also use.
                DataTable dtMCI = this.GetMCI_PatientInfo(firstN, lastN);
                bindSrc_MCI.DataSource = dtMCI;
                dgvPatientMCI.DataSource = bindSrc_MCI;

                // The per-question Q columns stay in the bound table but are hidden from view.
                SetMciQuestionColumnsNotVisible();

                // Every column, including the grid's checkbox column, gets a 30-pixel minimum
                // width.
                foreach (DataGridViewColumn col in dgvPatientMCI.Columns)
                {
                    col.MinimumWidth = 30;

                }

                // Pre-checks the first row so btnInterpret_Click's exactly-one-selection rule is
                // met without the user ticking anything. The value 1 is read back there as a
                // checked formatted value, and the guard avoids indexing an empty grid.
                if (dgvPatientMCI.Rows.Count > 0)
                {
                    dgvPatientMCI.Rows[0].Cells["dgvMci_CheckBoxes"].Value = 1;
                }

            }

            if (p.TestsCompleted[(int)TestCompleted.MSVT])
            {


                DataTable dtMSVT = this.GetMSVT_PatientInfo(firstN, lastN);
                bindSrc_MSVT.DataSource = dtMSVT;
                dgvPatientMSVT.DataSource = bindSrc_MSVT;
                // "Test Type" is hidden only when the returned table has that column, so a table
                // without it does not throw here.
                if (dgvPatientMSVT.Columns.Contains("Test Type"))
                    dgvPatientMSVT.Columns["Test Type"].Visible = false;
                foreach (DataGridViewColumn col in dgvPatientMSVT.Columns)
                {
                    col.MinimumWidth = 30;
                }
                if (dgvPatientMSVT.Rows.Count > 0)
                {
                    dgvPatientMSVT.Rows[0].Cells["dgvMsvt_CheckBoxes"].Value = 1;
                }

            }
            // The NV-MSVT and WMT grids follow the same steps as MSVT but hide no columns.
            if (p.TestsCompleted[(int)TestCompleted.NVMSVT])
            {

                DataTable dtNVMSVT = this.GetNVMSVT_PatientInfo(firstN, lastN);
                bindSrc_NVMSVT.DataSource = dtNVMSVT;
                dgvPatientNVMSVT.DataSource = bindSrc_NVMSVT;

                foreach (DataGridViewColumn col in dgvPatientNVMSVT.Columns)
                {
                    col.MinimumWidth = 30;
                }
                if (dgvPatientNVMSVT.Rows.Count > 0)
                {
                    dgvPatientNVMSVT.Rows[0].Cells["dgvNvMsvt_CheckBoxes"].Value = 1;
                }


            }
            if (p.TestsCompleted[(int)TestCompleted.WMT])
            {

                DataTable dtWMT = this.GetWMT_PatientInfo(firstN, lastN);
                bindSrc_WMT.DataSource = dtWMT;
                dgvPatientWMT.DataSource = bindSrc_WMT;

                foreach (DataGridViewColumn col in dgvPatientWMT.Columns)
                {
                    col.MinimumWidth = 30;
                }
                if (dgvPatientWMT.Rows.Count > 0)
                {
                    dgvPatientWMT.Rows[0].Cells["dgvWmt_CheckBoxes"].Value = 1;
                }
            }



        }

        /// <summary>
        /// Hides the 58 per-question columns, Q1 through Q58, of the MCI grid. The name indexer
        /// returns null for a missing column, so the first absent name throws and leaves the later
        /// columns visible. Control then lands in the catch, which shows a dialog and logs. The
        /// method returns true in both outcomes, so callers cannot tell whether hiding finished.
        /// </summary>
        private bool SetMciQuestionColumnsNotVisible()
        {
            try
            {
                dgvPatientMCI.Columns["Q1"].Visible = false;
                dgvPatientMCI.Columns["Q2"].Visible = false;
                dgvPatientMCI.Columns["Q3"].Visible = false;
                dgvPatientMCI.Columns["Q4"].Visible = false;
                dgvPatientMCI.Columns["Q5"].Visible = false;

                dgvPatientMCI.Columns["Q6"].Visible = false;
                dgvPatientMCI.Columns["Q7"].Visible = false;
                dgvPatientMCI.Columns["Q8"].Visible = false;
                dgvPatientMCI.Columns["Q9"].Visible = false;
                dgvPatientMCI.Columns["Q10"].Visible = false;

                dgvPatientMCI.Columns["Q11"].Visible = false;
                dgvPatientMCI.Columns["Q12"].Visible = false;
                dgvPatientMCI.Columns["Q13"].Visible = false;
                dgvPatientMCI.Columns["Q14"].Visible = false;
                dgvPatientMCI.Columns["Q15"].Visible = false;

                dgvPatientMCI.Columns["Q16"].Visible = false;
                dgvPatientMCI.Columns["Q17"].Visible = false;
                dgvPatientMCI.Columns["Q18"].Visible = false;
                dgvPatientMCI.Columns["Q19"].Visible = false;
                dgvPatientMCI.Columns["Q20"].Visible = false;

                dgvPatientMCI.Columns["Q21"].Visible = false;
                dgvPatientMCI.Columns["Q22"].Visible = false;
                dgvPatientMCI.Columns["Q23"].Visible = false;
                dgvPatientMCI.Columns["Q24"].Visible = false;
                dgvPatientMCI.Columns["Q25"].Visible = false;

                dgvPatientMCI.Columns["Q26"].Visible = false;
                dgvPatientMCI.Columns["Q27"].Visible = false;
                dgvPatientMCI.Columns["Q28"].Visible = false;
                dgvPatientMCI.Columns["Q29"].Visible = false;
                dgvPatientMCI.Columns["Q30"].Visible = false;

                dgvPatientMCI.Columns["Q31"].Visible = false;
                dgvPatientMCI.Columns["Q32"].Visible = false;
                dgvPatientMCI.Columns["Q33"].Visible = false;
                dgvPatientMCI.Columns["Q34"].Visible = false;
                dgvPatientMCI.Columns["Q35"].Visible = false;

                dgvPatientMCI.Columns["Q36"].Visible = false;
                dgvPatientMCI.Columns["Q37"].Visible = false;
                dgvPatientMCI.Columns["Q38"].Visible = false;
                dgvPatientMCI.Columns["Q39"].Visible = false;
                dgvPatientMCI.Columns["Q40"].Visible = false;

                dgvPatientMCI.Columns["Q41"].Visible = false;
                dgvPatientMCI.Columns["Q42"].Visible = false;
                dgvPatientMCI.Columns["Q43"].Visible = false;
                dgvPatientMCI.Columns["Q44"].Visible = false;
                dgvPatientMCI.Columns["Q45"].Visible = false;

                dgvPatientMCI.Columns["Q46"].Visible = false;
                dgvPatientMCI.Columns["Q47"].Visible = false;
                dgvPatientMCI.Columns["Q48"].Visible = false;
                dgvPatientMCI.Columns["Q49"].Visible = false;
                dgvPatientMCI.Columns["Q50"].Visible = false;

                dgvPatientMCI.Columns["Q51"].Visible = false;
                dgvPatientMCI.Columns["Q52"].Visible = false;
                dgvPatientMCI.Columns["Q53"].Visible = false;
                dgvPatientMCI.Columns["Q54"].Visible = false;
                dgvPatientMCI.Columns["Q55"].Visible = false;

                dgvPatientMCI.Columns["Q56"].Visible = false;
                dgvPatientMCI.Columns["Q57"].Visible = false;
                dgvPatientMCI.Columns["Q58"].Visible = false;
            }
            catch (Exception e1)
            {
                // The dialog and the log entry both receive the exception; the dialog is shown
                // first and blocks until closed.
                ErrorMsg.ShowError(e1, "Error setting dgvPatientMCI PerQuestion Columns to not visible", "Error");
                Log.Error("Error setting dgvPatientMCI PerQuestion Columns to not visible", e1);
            }

            return true;
        }

        /// <summary>
        /// Reloads chkdListBox with the patients that AIPatientsDB.GetSameLastNames returns for the
        /// PATIENTS table and the current patient's last and first names. Requires _currentPatient
        /// to be set. The returned list replaces the sameLastNames field, so other code reading
        /// that field sees the same patients as the list box.
        /// </summary>
        private void FillSameLastNameList()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Clearing first keeps entries from the previous patient out of the list.
            chkdListBox.Items.Clear();
            sameLastNames = AIPatientsDB.GetSameLastNames("PATIENTS", _currentPatient.LastName, _currentPatient.FirstName);
            foreach (Patient p in sameLastNames)
            {
                chkdListBox.Items.Add(p);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void AddMCI_ToCurrPatientDGV()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            DataTable dt = _dsMCI.Tables[0];

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Merges several patients' results into the four grids. For each test type it builds a
        /// fresh table with a fixed set of string columns. Every selected patient who completed
        /// that test contributes all of its rows in list order, and the table is then bound with
        /// its first row pre-checked. An empty list binds four empty tables, and a patient listed
        /// twice has its rows added twice.
        /// </summary>
        private void BindCurrPatientsDgvs(ArrayList selectedPatients)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + selectedPatients.Count.ToString());

            //MCI table
            DataTable dtMCI = new DataTable("MCI Table with alt names");
            // DataTable.ImportRow copies values into columns whose names match and drops source
            // columns this table lacks. Only the names added here reach the grid and, later, the
            // interpretation.
            dtMCI.Columns.Add("TestDate");
            dtMCI.Columns.Add("GMP");
            dtMCI.Columns.Add("NIP");
            dtMCI.Columns.Add("VSMP");
            dtMCI.Columns.Add("VMP");
            dtMCI.Columns.Add("PIM");
            dtMCI.Columns.Add("MIW");
            dtMCI.Columns.Add("IRM");
            dtMCI.Columns.Add("ACB");
            dtMCI.Columns.Add("AAB");
            // The per-patient tables' other columns, which the imported rows bring and Interpret reads.
            for (int q = 1; q <= MciScore.NUM_MCI_QUESTIONS; q++) dtMCI.Columns.Add("Q" + q);
            // The read-only flag covers only these table columns; the grid's checkbox column is
            // not among them and stays editable.
            foreach (DataColumn column in dtMCI.Columns)
            {
                column.ReadOnly = true;
            }

            DataTable dtMSVT = new DataTable("MSVT Table with alt names");
            dtMSVT.Columns.Add("TestDate");
            dtMSVT.Columns.Add("IR");
            dtMSVT.Columns.Add("DR");
            dtMSVT.Columns.Add("CNS");
            dtMSVT.Columns.Add("PA");
            dtMSVT.Columns.Add("FR");
            dtMSVT.Columns.Add("Effort?");
            // "Test Type" is added so the unguarded hide near the end of this method finds the
            // column. Without it the Columns indexer returns null and the hide throws.
            dtMSVT.Columns.Add("Test Type");
            foreach (DataColumn column in dtMSVT.Columns)
            {
                column.ReadOnly = true;
            }

            //NVMSVT table
            DataTable dtNVMSVT = new DataTable("NV-MSVT Table with alt names");
            dtNVMSVT.Columns.Add("TestDate");
            dtNVMSVT.Columns.Add("IR");
            dtNVMSVT.Columns.Add("DR");
            dtNVMSVT.Columns.Add("CNS");
            dtNVMSVT.Columns.Add("DRA");
            dtNVMSVT.Columns.Add("DRV");
            dtNVMSVT.Columns.Add("PA");
            dtNVMSVT.Columns.Add("FR");
            dtNVMSVT.Columns.Add("Effort?");
            foreach (DataColumn column in dtNVMSVT.Columns)
            {
                column.ReadOnly = true;
            }

            //WMT table
            DataTable dtWMT = new DataTable("WMT Table with alt names");
            dtWMT.Columns.Add("TestDate");
            dtWMT.Columns.Add("IR");
            dtWMT.Columns.Add("DR");
            dtWMT.Columns.Add("CNS");
            dtWMT.Columns.Add("MC");
            dtWMT.Columns.Add("PA");
            dtWMT.Columns.Add("FR");
            dtWMT.Columns.Add("LDFR");
            foreach (DataColumn column in dtWMT.Columns)
            {
                column.ReadOnly = true;
            }
            // Rows are appended patient by patient in the order of selectedPatients. The
            // pre-checked first row of each grid therefore belongs to the first patient in the
            // list who completed that test.
            foreach (Patient patient in selectedPatients)
            {
                if (patient.TestsCompleted[(int)TestCompleted.MCI])
                {
                    DataTable temp = dtMCI.Clone();
                    DataTable m = this.GetMCI_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtMCI.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.MSVT])
                {
                    DataTable temp = dtMSVT.Clone();
                    DataTable m = this.GetMSVT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtMSVT.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.NVMSVT])
                {
                    DataTable temp = dtNVMSVT.Clone();
                    DataTable m = this.GetNVMSVT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtNVMSVT.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.WMT])
                {
                    DataTable temp = dtWMT.Clone();
                    DataTable m = this.GetWMT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtWMT.ImportRow(row);
                    }
                }
            } //foreach

            // Rebinding replaces whatever the single-patient handler bound; the Q columns come
            // from the table built above and are hidden again here.
            bindSrc_MCI.DataSource = dtMCI;
            dgvPatientMCI.DataSource = bindSrc_MCI;
            SetMciQuestionColumnsNotVisible();
            if (dgvPatientMCI.Rows.Count > 0)
            {
                dgvPatientMCI.Rows[0].Cells["dgvMci_CheckBoxes"].Value = 1;
            }

            bindSrc_MSVT.DataSource = dtMSVT;
            dgvPatientMSVT.DataSource = bindSrc_MSVT;
            // Unlike the single-patient handler, this hide has no Contains guard and relies on the
            // column added when dtMSVT was built.
            dgvPatientMSVT.Columns["Test Type"].Visible = false;
            if (dgvPatientMSVT.Rows.Count > 0)
            {
                dgvPatientMSVT.Rows[0].Cells["dgvMsvt_CheckBoxes"].Value = 1;
            }
            bindSrc_NVMSVT.DataSource = dtNVMSVT;
            dgvPatientNVMSVT.DataSource = bindSrc_NVMSVT;
            if (dgvPatientNVMSVT.Rows.Count > 0)
            {
                dgvPatientNVMSVT.Rows[0].Cells["dgvNvMsvt_CheckBoxes"].Value = 1;
            }

            bindSrc_WMT.DataSource = dtWMT;
            dgvPatientWMT.DataSource = bindSrc_WMT;
            if (dgvPatientWMT.Rows.Count > 0)
            {
                dgvPatientWMT.Rows[0].Cells["dgvWmt_CheckBoxes"].Value = 1;
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }


        /// <summary>
        /// Same merge as BindCurrPatientsDgvs, except the MCI table has no Q columns and the MSVT
        /// table has no "Test Type" column. Neither hide step runs, so rows carry only the listed
        /// score columns into the grids.
        /// </summary>
        private void BindCurrPatientsDgvsNew(ArrayList selectedPatients)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + selectedPatients.Count.ToString());

            //MCI table
            DataTable dtMCI = new DataTable("MCI Table with alt names");
            dtMCI.Columns.Add("TestDate");
            dtMCI.Columns.Add("GMP");
            dtMCI.Columns.Add("NIP");
            dtMCI.Columns.Add("VSMP");
            dtMCI.Columns.Add("VMP");
            dtMCI.Columns.Add("PIM");
            dtMCI.Columns.Add("MIW");
            dtMCI.Columns.Add("IRM");
            dtMCI.Columns.Add("ACB");
            dtMCI.Columns.Add("AAB");
            foreach (DataColumn column in dtMCI.Columns)
            {
                column.ReadOnly = true;
            }

            DataTable dtMSVT = new DataTable("MSVT Table with alt names");
            dtMSVT.Columns.Add("TestDate");
            dtMSVT.Columns.Add("IR");
            dtMSVT.Columns.Add("DR");
            dtMSVT.Columns.Add("CNS");
            dtMSVT.Columns.Add("PA");
            dtMSVT.Columns.Add("FR");
            dtMSVT.Columns.Add("Effort?");
            foreach (DataColumn column in dtMSVT.Columns)
            {
                column.ReadOnly = true;
            }

            //NVMSVT table
            DataTable dtNVMSVT = new DataTable("NV-MSVT Table with alt names");
            dtNVMSVT.Columns.Add("TestDate");
            dtNVMSVT.Columns.Add("IR");
            dtNVMSVT.Columns.Add("DR");
            dtNVMSVT.Columns.Add("CNS");
            dtNVMSVT.Columns.Add("DRA");
            dtNVMSVT.Columns.Add("DRV");
            dtNVMSVT.Columns.Add("PA");
            dtNVMSVT.Columns.Add("FR");
            dtNVMSVT.Columns.Add("Effort?");
            foreach (DataColumn column in dtNVMSVT.Columns)
            {
                column.ReadOnly = true;
            }

            //WMT table
            DataTable dtWMT = new DataTable("WMT Table with alt names");
            dtWMT.Columns.Add("TestDate");
            dtWMT.Columns.Add("IR");
            dtWMT.Columns.Add("DR");
            dtWMT.Columns.Add("CNS");
            dtWMT.Columns.Add("MC");
            dtWMT.Columns.Add("PA");
            dtWMT.Columns.Add("FR");
            dtWMT.Columns.Add("LDFR");
            foreach (DataColumn column in dtWMT.Columns)
            {
                column.ReadOnly = true;
            }
            // Each patient's rows are fetched by first and last name, one query per completed test
            // type.
            foreach (Patient patient in selectedPatients)
            {
                if (patient.TestsCompleted[(int)TestCompleted.MCI])
                {
                    DataTable temp = dtMCI.Clone();
                    DataTable m = this.GetMCI_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtMCI.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.MSVT])
                {
                    DataTable temp = dtMSVT.Clone();
                    DataTable m = this.GetMSVT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtMSVT.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.NVMSVT])
                {
                    DataTable temp = dtNVMSVT.Clone();
                    DataTable m = this.GetNVMSVT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtNVMSVT.ImportRow(row);
                    }
                }
                if (patient.TestsCompleted[(int)TestCompleted.WMT])
                {
                    DataTable temp = dtWMT.Clone();
                    DataTable m = this.GetWMT_PatientInfo(patient.FirstName, patient.LastName);
                    foreach (DataRow row in m.Rows)
                    {
                        dtWMT.ImportRow(row);
                    }
                }
            } //foreach

            bindSrc_MCI.DataSource = dtMCI;
            dgvPatientMCI.DataSource = bindSrc_MCI;
            if (dgvPatientMCI.Rows.Count > 0)
            {
                dgvPatientMCI.Rows[0].Cells["dgvMci_CheckBoxes"].Value = 1;
            }

            bindSrc_MSVT.DataSource = dtMSVT;
            dgvPatientMSVT.DataSource = bindSrc_MSVT;
            if (dgvPatientMSVT.Rows.Count > 0)
            {
                dgvPatientMSVT.Rows[0].Cells["dgvMsvt_CheckBoxes"].Value = 1;
            }
            bindSrc_NVMSVT.DataSource = dtNVMSVT;
            dgvPatientNVMSVT.DataSource = bindSrc_NVMSVT;
            if (dgvPatientNVMSVT.Rows.Count > 0)
            {
                dgvPatientNVMSVT.Rows[0].Cells["dgvNvMsvt_CheckBoxes"].Value = 1;
            }

            bindSrc_WMT.DataSource = dtWMT;
            dgvPatientWMT.DataSource = bindSrc_WMT;
            if (dgvPatientWMT.Rows.Count > 0)
            {
                dgvPatientWMT.Rows[0].Cells["dgvWmt_CheckBoxes"].Value = 1;
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        // returns true if removed credit and false otherwise

        private bool RemoveOneTestCredit()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");


            // The count comes from _regCode.NumUses; zero or a negative count ends the method at
            // once with a notice and no confirmation prompt.
            int iCredits = _regCode.NumUses;

            if (iCredits <= 0)
            {
                MessageBox.Show(
                    "We're sorry but you are out of test credits.\n\n" +
                    "Please contact Contoso Press at +01 (555) 010 0100 to obtain more test credits.",
                    Globals.ApplicationName + ": Remaining Test Credits",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return false;
            }

            // The confirmation shows the count before deduction. Any answer but Yes returns false
            // and leaves the stored count unchanged. Example: with 5 credits the dialog says 5,
            // and Yes stores 4.
            if (MessageBox.Show(
                "Warning!  This action will use up 1 test credit.  You have " +
                iCredits.ToString() + " test credit(s) remaining.\n\n" +
                "You may obtain more credits from Contoso Press at +01 (555) 010 0100.\n\n" +
                "Are you sure you want to proceed?",
                Globals.ApplicationName + ": Remaining Test Credits",
                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
                == DialogResult.Yes)
            {
                iCredits--;
                // The decremented count is stored through _regCode.SetNumberOfUses before the
                // display refresh runs.
                _regCode.SetNumberOfUses(iCredits);
                this.GetAndShowCreditsRemaining();

                return true;

            }
            else
            {

                return false;		// user wants to exit - leave existing Num Uses alone
            }

        }

        /// <summary>
        /// Validates the checked rows in all four grids and opens the interpretation window. Each
        /// grid that has rows must have exactly one checked row; zero or several aborts the whole
        /// click with a message before any credit is touched. A grid with no rows is skipped, and
        /// its test is passed on as null.
        /// </summary>
        private void btnInterpret_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + _currentPatient.ToString());

            bool WMT = false;
            bool MSVT = false;
            bool NVMSVT = false;
            bool MCI = false;

            //The number of tests selected by the clinician
            ArrayList selectedTests = new ArrayList();
            ArrayList selectedMSVTTests = new ArrayList();
            ArrayList selectedNVMSVTTests = new ArrayList();
            ArrayList selectedWMTTests = new ArrayList();

            // A row counts as selected when its checkbox cell's formatted value is true; the value
            // 1 set by the binding code formats as checked.
            foreach (DataGridViewRow currRow in dgvPatientMCI.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)currRow.Cells["dgvMci_CheckBoxes"];
                if (chk != null && chk.FormattedValue != null && (Boolean)chk.FormattedValue)
                {
                    selectedTests.Add(currRow);
                }
            }

            // Checks run in the order MCI, WMT, MSVT, NV-MSVT, and the first grid that fails stops
            // the click, so later grids are not reported. Example: two checked MCI rows show the
            // "only one" message even if no WMT row is checked.
            if (dgvPatientMCI.Rows.Count > 0)
            {
                if (selectedTests.Count == 0)
                {
                    MessageBox.Show("Please select the MCI Test Result to interpret.", "No MCI Test Result Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("   No MCI Test Result Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else if (selectedTests.Count > 1)
                {
                    MessageBox.Show("Please select only one MCI Test Result to interpret.", "Too Many MCI Test Results Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("  Too many MCI Test Results Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else
                {
                    MCI = true;
                }
            }

            foreach (DataGridViewRow currRow in dgvPatientWMT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)currRow.Cells["dgvWmt_CheckBoxes"];
                if (chk != null && chk.FormattedValue != null && (Boolean)chk.FormattedValue)
                {
                    selectedWMTTests.Add(currRow);
                }
            }
            if (dgvPatientWMT.Rows.Count > 0)
            {
                if (selectedWMTTests.Count == 0)
                {
                    MessageBox.Show("Please select the WMT Test Result to interpret.", "No WMT Test Result Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("   No WMT Test Result Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else if (selectedWMTTests.Count > 1)
                {
                    MessageBox.Show("Please select only one WMT Test Result to interpret.", "Too Many WMT Test Results Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("  Too many WMT Test Results Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else
                {
                    WMT = true;
                }
            }

            foreach (DataGridViewRow currRow in dgvPatientMSVT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)currRow.Cells["dgvMsvt_CheckBoxes"];
                if (chk != null && chk.FormattedValue != null && (Boolean)chk.FormattedValue)
                {
                    selectedMSVTTests.Add(currRow);
                }
            }

            if (dgvPatientMSVT.Rows.Count > 0)
            {
                if (selectedMSVTTests.Count == 0)
                {
                    MessageBox.Show("Please select the MSVT Test Result to interpret.", "No MSVT Test Result Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("  No MSVT Test Result Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else if (selectedMSVTTests.Count > 1)
                {
                    MessageBox.Show("Please select only one MSVT Test Result to interpret.", "Too Many MSVT Test Results Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("   Too Many MSVT Test Results Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else
                {
                    MSVT = true;
                }
            }

            foreach (DataGridViewRow currRow in dgvPatientNVMSVT.Rows)
            {
                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)currRow.Cells["dgvNvMsvt_CheckBoxes"];
                if (chk != null && chk.FormattedValue != null && (Boolean)chk.FormattedValue)
                {
                    selectedNVMSVTTests.Add(currRow);
                }
            }

            if (dgvPatientNVMSVT.Rows.Count > 0)
            {
                if (selectedNVMSVTTests.Count == 0)
                {
                    MessageBox.Show("Please select the NV-MSVT Test Result to interpret.", "No NV-MSVT Test Result Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("   No NV-MSVT Test Result Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else if (selectedNVMSVTTests.Count > 1)
                {
                    MessageBox.Show("Please select only one NV-MSVT Test Result to interpret.", "Too Many NV-MSVT Test Results Selected", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Log.Warn("   Too Many NV-MSVT Test Results Selected");
                    Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                    return;
                }
                else
                {
                    NVMSVT = true;
                }
            }

            #region CHECKING TEST SUBTESTS
            // Each array ends up either holding its grid's single checked row or null; null tells
            // MDI_Interpret to leave that test out.
            DataGridViewRow[] MCIrowsToInterpret = new DataGridViewRow[1];
            DataGridViewRow[] MSVTrowsToInterpret = new DataGridViewRow[1];
            DataGridViewRow[] NVMSVTrowsToInterpret = new DataGridViewRow[1];
            DataGridViewRow[] WMTrowsToInterpret = new DataGridViewRow[1];


            if (MCI)
            {
                MCIrowsToInterpret = (DataGridViewRow[])selectedTests.ToArray(typeof(DataGridViewRow));

                // A failing subtest check drops only this test; the remaining tests can still be
                // interpreted.
                if (!CheckMCISubtests(MCIrowsToInterpret))
                    MCIrowsToInterpret = null;

            }
            else
                MCIrowsToInterpret = null;

            if (MSVT)
            {
                MSVTrowsToInterpret = (DataGridViewRow[])selectedMSVTTests.ToArray(typeof(DataGridViewRow));

                if (!CheckMSVTSubtests(MSVTrowsToInterpret))
                    MSVTrowsToInterpret = null;

            }
            else
                MSVTrowsToInterpret = null;

            if (NVMSVT)
            {
                NVMSVTrowsToInterpret = (DataGridViewRow[])selectedNVMSVTTests.ToArray(typeof(DataGridViewRow));

                if (!CheckNVMSVTSubtests(NVMSVTrowsToInterpret))
                    NVMSVTrowsToInterpret = null;

            }
            else
                NVMSVTrowsToInterpret = null;

            if (WMT)
            {
                WMTrowsToInterpret = (DataGridViewRow[])selectedWMTTests.ToArray(typeof(DataGridViewRow));

                if (!CheckWMTSubtests(WMTrowsToInterpret))
                    WMTrowsToInterpret = null;

            }
            else
                WMTrowsToInterpret = null;
            #endregion CHECKING TEST SUBTESTS

            // When every test was skipped or failed its subtest check, nothing more happens: no
            // credit is used and no window opens.
            if (WMTrowsToInterpret != null ||
                MSVTrowsToInterpret != null ||
                NVMSVTrowsToInterpret != null ||
                MCIrowsToInterpret != null)
            {
                bool bInterpretationAllowed = false;

                SqlCeConnection conn = AIPatientsDB.OpenConnection();
                // The INTERPRETED table is looked up by first and last name. A patient not yet
                // listed is charged one credit and is recorded only if the user confirms.
                // Declining leaves the patient unrecorded, so the next attempt asks again. A
                // patient already listed is interpreted again without charge.
                if (!AIPatientsDB.IsNameInDB(_currentPatient.FirstName, _currentPatient.LastName, "INTERPRETED", conn))
                {
                    // remove one test credit if previously non-interpreted patient
                    // ask for user's confirmation before using test credit
                    bInterpretationAllowed = this.RemoveOneTestCredit();

                    // add to patient to database
                    if (bInterpretationAllowed)
                        AIPatientsDB.AddPatientInterpreted(_currentPatient.FirstName, _currentPatient.LastName, "INTERPRETED");
                }
                else
                    bInterpretationAllowed = true;  // no test credits used for previously interpreted patients

                // removal of test credits proceeded - or not needed and interpretation allowed
                if (bInterpretationAllowed)
                {
                    // The window receives this form and the four row arrays, any of which may be
                    // null. Show is non-modal, so the handler returns without waiting for the
                    // window to close.
                    new MDI_Interpret(this, MCIrowsToInterpret, MSVTrowsToInterpret, NVMSVTrowsToInterpret, WMTrowsToInterpret).Show();
                }
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }  // End btnInterpret_Click function


    }  // End Class MainForm
}  // End Namespace AI
