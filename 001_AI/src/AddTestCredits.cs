/*
 * Takes the psychologist's name and a four-part registration code. It checks that the code
 * decodes, against that name and the shown session ID, to a credit count in range, and only then
 * has RegCode store it and report the remaining credits. The session ID is a fresh random number
 * each time the dialog opens.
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
    /// Options -> Add Test Credits: takes a new registration code, given by the publisher for the
    /// psychologist's name and the Session ID shown, and stores it as RegistrationCode does; the
    /// credits are then the ones that code holds. A code that does not verify is refused and the
    /// credits stay as they were.
    /// </summary>
    public class AddTestCredits : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly RegCode _regCode = RegCode.Instance;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label7;
        private TextBox txtPsychName;
        private TextBox txtSessionID;
        private TextBox txtRegCode1;
        private TextBox txtRegCode2;
        private TextBox txtRegCode3;
        private TextBox txtRegCode4;
        private Button btnSubmit;
        private Button btnCancel;

        public AddTestCredits()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
            // The ID is shown read-only and passed as text to both the decode and the write, so
            // the code must be the one made for this exact number.
            txtSessionID.Text = RegCode.GetRandomSessionID().ToString();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");

            // Four boxes of at most four characters each make a full code of exactly 16; any empty
            // or short box fails this check.
            string code = txtRegCode1.Text + txtRegCode2.Text + txtRegCode3.Text + txtRegCode4.Text;
            if (code.Length != 16)
            {
                MessageBox.Show("Please ensure the code was entered correctly");
                return;
            }

            int numUses = RegCode.DecryptBlakeCodeToNumUses(code, txtPsychName.Text, txtSessionID.Text, code.Length);
            // A count below 0 or above 1000 is taken as a code that did not verify, and the dialog
            // stays open for another try.
            if (numUses < 0 || numUses > 1000)
            {
                Shared.ErrorMsg.ShowAndLog("Error verifying Registration Code.  Please try again.");
                return;
            }

            // If writing fails, the dialog stays open and nothing further is shown here.
            if (_regCode.WriteRegCodeInfoToFile(code, txtPsychName.Text, txtSessionID.Text))
            {
                MessageBox.Show("Test credits remaining: " + _regCode.NumUses, Globals.ApplicationName + ": Test Credits",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPsychName = new System.Windows.Forms.TextBox();
            this.txtSessionID = new System.Windows.Forms.TextBox();
            this.txtRegCode1 = new System.Windows.Forms.TextBox();
            this.txtRegCode2 = new System.Windows.Forms.TextBox();
            this.txtRegCode3 = new System.Windows.Forms.TextBox();
            this.txtRegCode4 = new System.Windows.Forms.TextBox();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Please enter the registration code given for more credits.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(18, 45);
            this.label7.Name = "label7";
            this.label7.Text = "Session ID:";
            // 
            // txtSessionID
            // 
            this.txtSessionID.Location = new System.Drawing.Point(134, 42);
            this.txtSessionID.Name = "txtSessionID";
            this.txtSessionID.ReadOnly = true;
            this.txtSessionID.Size = new System.Drawing.Size(163, 20);
            this.txtSessionID.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(18, 71);
            this.label2.Name = "label2";
            this.label2.Text = "Psychologist Name:";
            // 
            // txtPsychName
            // 
            this.txtPsychName.Location = new System.Drawing.Point(134, 68);
            this.txtPsychName.Name = "txtPsychName";
            this.txtPsychName.Size = new System.Drawing.Size(163, 20);
            this.txtPsychName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(18, 97);
            this.label3.Name = "label3";
            this.label3.Text = "Registration Code:";
            // 
            // txtRegCode1..4
            // 
            this.txtRegCode1.Location = new System.Drawing.Point(134, 94);
            this.txtRegCode1.MaxLength = 4;
            this.txtRegCode1.Name = "txtRegCode1";
            this.txtRegCode1.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode1.TabIndex = 1;
            this.txtRegCode2.Location = new System.Drawing.Point(175, 94);
            this.txtRegCode2.MaxLength = 4;
            this.txtRegCode2.Name = "txtRegCode2";
            this.txtRegCode2.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode2.TabIndex = 2;
            this.txtRegCode3.Location = new System.Drawing.Point(216, 94);
            this.txtRegCode3.MaxLength = 4;
            this.txtRegCode3.Name = "txtRegCode3";
            this.txtRegCode3.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode3.TabIndex = 3;
            this.txtRegCode4.Location = new System.Drawing.Point(257, 94);
            this.txtRegCode4.MaxLength = 4;
            this.txtRegCode4.Name = "txtRegCode4";
            this.txtRegCode4.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode4.TabIndex = 4;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(134, 128);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(81, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(216, 128);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AddTestCredits
            // 
            this.AcceptButton = this.btnSubmit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 165);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSessionID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPsychName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRegCode1);
            this.Controls.Add(this.txtRegCode2);
            this.Controls.Add(this.txtRegCode3);
            this.Controls.Add(this.txtRegCode4);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddTestCredits";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Test Credits";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
