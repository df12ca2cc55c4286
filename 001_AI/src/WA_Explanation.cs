/*
 * Builds a fixed description of the weighted average for one test and shows it read-only, with
 * that test's subtest names joined into the text. Nothing is calculated here; the text only
 * describes the calculation.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GradientForms;
using log4net;
using Shared;

namespace AI
{
    /// <summary>
    /// The graphs' "Weighted Average Description": how the weighted average that ranks the
    /// comparison groups for best and worst fit is worked out (CompGroup.CalculateWeightedAverage)
    /// from the named test's subtests.
    /// </summary>
    public class WA_Explanation : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TextBox txtExplanation;
        private Button btnOK;

        public WA_Explanation(string whichTest)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + whichTest);
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;

            // The subtests are joined in the order GetSubtests returns them, so three names give
            // "A, B, C".
            string subtests = string.Join(", ", AISharedDB.GetSubtests(whichTest));
            Text = whichTest + " - Weighted Average";
            // As a worked case of the described formula, z-scores of 2 and 0 give fourth powers of
            // 16 and 0, a mean of 8 and a WA of about 1.68, while z-scores of 1 and 1 give a WA of
            // 1.
            txtExplanation.Text =
                "The weighted average (WA) tells how closely the patient's " + whichTest + " scores fit a comparison group." + Environment.NewLine + Environment.NewLine +
                "For each subtest (" + subtests + ") the patient's score is turned into a z-score against the group: " +
                "(patient score - group mean) / group standard deviation. A subtest counts only where the patient, the group mean and its standard deviation all have a value." + Environment.NewLine + Environment.NewLine +
                "The WA is the fourth root of the mean of the z-scores' fourth powers, so one large difference weighs more than several small ones." + Environment.NewLine + Environment.NewLine +
                "The lower the WA, the better the group fits: Best Fit shows the five groups with the lowest WA, Worst Fit the five with the highest.";
        }

        /// <summary>
        /// Vertical scroll bars let the whole text be read in the fixed box, which is 200 pixels
        /// high.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtExplanation = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtExplanation
            // 
            this.txtExplanation.Location = new System.Drawing.Point(12, 12);
            this.txtExplanation.Multiline = true;
            this.txtExplanation.Name = "txtExplanation";
            this.txtExplanation.ReadOnly = true;
            this.txtExplanation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtExplanation.Size = new System.Drawing.Size(436, 200);
            this.txtExplanation.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(373, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // WA_Explanation
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(460, 255);
            this.Controls.Add(this.txtExplanation);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WA_Explanation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
