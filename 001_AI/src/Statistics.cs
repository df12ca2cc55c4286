/*
 * Builds a plain-text report for one patient and shows it read-only in a dialog. GetStatistics
 * reads four flags from Patient.TestsCompleted by their TestCompleted index. It then checks the
 * interpreted table of the patients database through a connection opened just for that one lookup.
 */
using System;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GradientForms;
using log4net;
using Shared;

namespace AI
{
    /// <summary>
    /// Patient -> Statistics: what is known of the selected patient: the tests found in the data
    /// files and whether the patient has been interpreted before (then no credit is used again).
    /// </summary>
    public class Statistics : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TextBox txtStats;
        private Button btnOK;

        public Statistics(Patient patient)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + patient);
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
            txtStats.Text = GetStatistics(patient);
        }

        private static string GetStatistics(Patient patient)
        {
            // A null patient gets a one-line message, and no database connection is opened.
            if (patient == null)
                return "No patient selected.";

            var sb = new StringBuilder();
            sb.AppendLine("Patient: " + patient.FirstName + " " + patient.LastName);
            sb.AppendLine();
            sb.AppendLine("Tests in the data files:");
            // The enum orders its members MCI, MSVT, NVMSVT, WMT, so WMT reads index 3 even though
            // it is listed first here.
            sb.AppendLine("   WMT: " + YesNo(patient.TestsCompleted[(int)TestCompleted.WMT]));
            sb.AppendLine("   MSVT: " + YesNo(patient.TestsCompleted[(int)TestCompleted.MSVT]));
            sb.AppendLine("   NV-MSVT: " + YesNo(patient.TestsCompleted[(int)TestCompleted.NVMSVT]));
            sb.AppendLine("   MCI: " + YesNo(patient.TestsCompleted[(int)TestCompleted.MCI]));
            sb.AppendLine();

            // The connection serves only this one lookup. The finally block closes it even if the
            // query throws, and the exception still reaches the constructor.
            SqlCeConnection conn = AIPatientsDB.OpenConnection();
            try
            {
                // Only the first and last name are passed for the lookup.
                sb.AppendLine("Interpreted before: " + YesNo(AIPatientsDB.IsNameInDB(patient.FirstName, patient.LastName, AIPatientsDB.tableInterpretedName, conn)));
            }
            finally
            {
                conn.Close();
            }
            return sb.ToString();
        }

        private static string YesNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// Enter and Escape both close the dialog, because btnOK is both AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtStats = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtStats
            // 
            this.txtStats.Location = new System.Drawing.Point(12, 12);
            this.txtStats.Multiline = true;
            this.txtStats.Name = "txtStats";
            this.txtStats.ReadOnly = true;
            this.txtStats.Size = new System.Drawing.Size(336, 200);
            this.txtStats.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(273, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // Statistics
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 255);
            this.Controls.Add(this.txtStats);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Statistics";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Patient Statistics";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
