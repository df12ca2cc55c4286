/*
 * Shows a fixed About dialog with the application name, the Version constant and a short
 * description; OK closes it through its dialog result.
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
    /// Help -> About: the program's name, version and publisher.
    /// </summary>
    public class About : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // The version the program logs at start-up.
        public const string Version = "5.0.0";

        private Label lblTitle;
        private Label lblText;
        private Button btnOK;

        /// <summary>
        /// The gradient colours and angle are set from Util after the controls exist, the same
        /// values the other dialogs here use.
        /// </summary>
        public About()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
        }

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(336, 28);
            this.lblTitle.Text = Globals.ApplicationName;
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Location = new System.Drawing.Point(12, 48);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(336, 90);
            this.lblText.Text = "Version " + Version + Environment.NewLine + Environment.NewLine +
                "Interpretation of the WMT, MSVT, NV-MSVT and MCI test results." + Environment.NewLine + Environment.NewLine +
                "Contoso Press, +01 (555) 010 0100";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(273, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(360, 180);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About " + Globals.ApplicationName;
            this.ResumeLayout(false);
        }
    }
}
