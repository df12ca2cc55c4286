/*
 * Shows one article's authors, title and publication in a read-only text box, with OK as both the
 * accept and the cancel button.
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
    /// "Show Article Info" of the comparison group chooser: the authors, title and publication of
    /// the published article whose groups are selected.
    /// </summary>
    public class ArticleInfo : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private TextBox txtInfo;
        private Button btnOK;

        public ArticleInfo(Article article)
        {
            // article must not be null, because its Id is read for logging before anything else.
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + article.Id);
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
            // Blank lines separate the three fields, and the box scrolls vertically when the text
            // is taller than the box.
            txtInfo.Text = "Authors: " + article.Authors + Environment.NewLine + Environment.NewLine +
                           "Title: " + article.Title + Environment.NewLine + Environment.NewLine +
                           "Publication: " + article.Publication;
        }

        private void InitializeComponent()
        {
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(12, 12);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(436, 150);
            this.txtInfo.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(373, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // ArticleInfo
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(460, 205);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArticleInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Article Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
