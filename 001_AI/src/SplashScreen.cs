/*
 * A borderless, topmost window, centred on the screen, that shows the program name, its version
 * and a loading note over the shared gradient. Apart from drawing itself, its only behaviour is a
 * handler for global mouse events that logs where the press landed and marks the press handled.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GradientForms;
using log4net;
using MouseKeyboardActivityMonitor;
using Shared;

namespace AI
{
    /// <summary>
    /// The start-up screen shown over the main form while the data loads. The main form closes it
    /// when its timer runs out or at the first mouse press anywhere in the program.
    /// </summary>
    public class SplashScreen : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Label lblTitle;
        private Label lblVersion;
        private Label lblClick;

        public SplashScreen()
        {
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
        }

        /// <summary>
        /// A press that closes the splash screen is used up here, so it does not also act on the
        /// window beneath it.
        /// </summary>
        public void HandleSplashScreenClick(object sender, MouseEventExtArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + e.X + ", " + e.Y);
            e.Handled = true;
        }

        /// <summary>
        /// TopMost keeps the window above other windows while loading runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblClick = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(396, 40);
            this.lblTitle.Text = Globals.ApplicationName;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Location = new System.Drawing.Point(12, 90);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(396, 20);
            this.lblVersion.Text = "Version " + About.Version;
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblClick
            // 
            this.lblClick.BackColor = System.Drawing.Color.Transparent;
            this.lblClick.ForeColor = System.Drawing.Color.White;
            this.lblClick.Location = new System.Drawing.Point(12, 190);
            this.lblClick.Name = "lblClick";
            this.lblClick.Size = new System.Drawing.Size(396, 20);
            this.lblClick.Text = "Loading data... (click to close)";
            this.lblClick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SplashScreen
            // 
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblClick);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
