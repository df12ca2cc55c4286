using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GradientForms;
using log4net;
using Shared;

namespace AI
{
    /// <summary>
    /// Asked before a Best Fit or Worst Fit graph: which comparison groups to rank (all, the
    /// categorized groups, the published-article groups or the custom groups) and whether adults,
    /// children or both. On OK, ListMasterGroups holds those groups of the test, loaded the way the
    /// weighted-average list loads them.
    /// </summary>
    public class BestWorstFitFilters : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public enum BestOrWorstFit
        {
            Best,
            Worst
        }

        private readonly string _whichTest;
        private AISharedDB.AdultsOrChildren _adultsOrChildren;
        private List<CompGroup> _listMasterGroups = new List<CompGroup>();
        private WeightedAvgList.WhichData _whichData = WeightedAvgList.WhichData.All;

        private GroupBox grpGroups;
        private RadioButton rdoAllGroups;
        private RadioButton rdoCompGroups;
        private RadioButton rdoArticleGroups;
        private RadioButton rdoCustomGroups;
        private GroupBox grpAdultsChildren;
        private RadioButton rdoBothAdultsChildren;
        private RadioButton rdoAdults;
        private RadioButton rdoChildren;
        private Button btnOK;
        private Button btnCancel;

        public AISharedDB.AdultsOrChildren AdultsOrChildren
        {
            get { return _adultsOrChildren; }
        }

        public List<CompGroup> ListMasterGroups
        {
            get { return _listMasterGroups; }
        }

        public WeightedAvgList.WhichData WhichData
        {
            get { return _whichData; }
        }

        /// <summary>
        /// The adults/children choice starts from the caller's value, and the groups choice starts
        /// at All Groups. The title reads, for example, "WMT - Best Fit Groups".
        /// </summary>
        public BestWorstFitFilters(AISharedDB.AdultsOrChildren adultsOrChildren, string whichTest, BestOrWorstFit bestOrWorst)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + whichTest + ", " + bestOrWorst);
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;

            _whichTest = whichTest;
            _adultsOrChildren = adultsOrChildren;
            Text = whichTest + " - " + (bestOrWorst == BestOrWorstFit.Best ? "Best Fit" : "Worst Fit") + " Groups";
            rdoAdults.Checked = adultsOrChildren == AISharedDB.AdultsOrChildren.Adults;
            rdoChildren.Checked = adultsOrChildren == AISharedDB.AdultsOrChildren.Children;
            rdoBothAdultsChildren.Checked = adultsOrChildren == AISharedDB.AdultsOrChildren.Both;
        }

        /// <summary>
        /// btnOK has no DialogResult of its own, so the dialog closes with OK only from here. That
        /// happens after the groups have loaded; on a load error it stays open. After Cancel,
        /// ListMasterGroups is empty unless an earlier OK attempt loaded groups and then failed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");

            // Both is the fallback when neither Adults nor Children is checked.
            if (rdoAdults.Checked)
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Adults;
            else if (rdoChildren.Checked)
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Children;
            else
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Both;

            if (rdoCompGroups.Checked)
                _whichData = WeightedAvgList.WhichData.CompGroups;
            else if (rdoArticleGroups.Checked)
                _whichData = WeightedAvgList.WhichData.PublishedArticles;
            else if (rdoCustomGroups.Checked)
                _whichData = WeightedAvgList.WhichData.CustomGroups;
            else
                _whichData = WeightedAvgList.WhichData.All;

            try
            {
                LoadGroups();
            }
            catch (Exception ex)
            {
                Log.Error("Error loading the comparison groups", ex);
                ErrorMsg.ShowError(ex, "Error loading the comparison groups", "Error");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - " + _listMasterGroups.Count);
        }

        private void LoadGroups()
        {
            AIGroupsDB aiGroupsDB;
            AIArticleGroupsDB aiArticleGroupsDB;
            AICustomGroupsDB aiCustomGroupsDB;
            // "NVMSVT" and "NV-MSVT" share the same readers. Every other name, MCI included, gets
            // the MCI readers. An unknown name then throws from TableName, and the error is shown
            // by btnOK_Click.
            switch (_whichTest.ToUpper())
            {
                case "WMT":
                    aiGroupsDB = new AIGroupsDB_Wmt();
                    aiArticleGroupsDB = new AIArticleGroupsDB_Wmt();
                    aiCustomGroupsDB = new AICustomGroupsDB_Wmt();
                    break;
                case "MSVT":
                    aiGroupsDB = new AIGroupsDB_Msvt();
                    aiArticleGroupsDB = new AIArticleGroupsDB_Msvt();
                    aiCustomGroupsDB = new AICustomGroupsDB_Msvt();
                    break;
                case "NVMSVT":
                case "NV-MSVT":
                    aiGroupsDB = new AIGroupsDB_NvMsvt();
                    aiArticleGroupsDB = new AIArticleGroupsDB_NvMsvt();
                    aiCustomGroupsDB = new AICustomGroupsDB_NvMsvt();
                    break;
                default:
                    aiGroupsDB = new AIGroupsDB_Mci();
                    aiArticleGroupsDB = new AIArticleGroupsDB_Mci();
                    aiCustomGroupsDB = new AICustomGroupsDB_Mci();
                    break;
            }

            // The list is made anew on every load, so pressing OK again after an error does not
            // add the same groups twice.
            _listMasterGroups = new List<CompGroup>();
            // The list order is categorized groups, then article groups article by article, then
            // custom groups. The article call passes true as its last argument, where the other
            // two calls pass false.
            if (_whichData == WeightedAvgList.WhichData.All || _whichData == WeightedAvgList.WhichData.CompGroups)
                _listMasterGroups.AddRange(aiGroupsDB.GetAllGroups(_whichTest, _adultsOrChildren, false));

            if (_whichData == WeightedAvgList.WhichData.All || _whichData == WeightedAvgList.WhichData.PublishedArticles)
            {
                foreach (Article article in aiArticleGroupsDB.GetArticles(_whichTest))
                    _listMasterGroups.AddRange(aiArticleGroupsDB.GetChildNodeGroups(_whichTest, article, _adultsOrChildren, true));
            }

            if (_whichData == WeightedAvgList.WhichData.All || _whichData == WeightedAvgList.WhichData.CustomGroups)
                _listMasterGroups.AddRange(aiCustomGroupsDB.GetGroups(_whichTest, _adultsOrChildren, false));
        }

        private void InitializeComponent()
        {
            this.grpGroups = new System.Windows.Forms.GroupBox();
            this.rdoAllGroups = new System.Windows.Forms.RadioButton();
            this.rdoCompGroups = new System.Windows.Forms.RadioButton();
            this.rdoArticleGroups = new System.Windows.Forms.RadioButton();
            this.rdoCustomGroups = new System.Windows.Forms.RadioButton();
            this.grpAdultsChildren = new System.Windows.Forms.GroupBox();
            this.rdoBothAdultsChildren = new System.Windows.Forms.RadioButton();
            this.rdoAdults = new System.Windows.Forms.RadioButton();
            this.rdoChildren = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpGroups.SuspendLayout();
            this.grpAdultsChildren.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGroups
            // 
            this.grpGroups.BackColor = System.Drawing.Color.Transparent;
            this.grpGroups.Controls.Add(this.rdoAllGroups);
            this.grpGroups.Controls.Add(this.rdoCompGroups);
            this.grpGroups.Controls.Add(this.rdoArticleGroups);
            this.grpGroups.Controls.Add(this.rdoCustomGroups);
            this.grpGroups.Location = new System.Drawing.Point(12, 12);
            this.grpGroups.Name = "grpGroups";
            this.grpGroups.Size = new System.Drawing.Size(200, 120);
            this.grpGroups.Text = "Comparison Groups";
            // 
            // rdoAllGroups
            // 
            this.rdoAllGroups.AutoSize = true;
            this.rdoAllGroups.Checked = true;
            this.rdoAllGroups.Location = new System.Drawing.Point(10, 20);
            this.rdoAllGroups.Name = "rdoAllGroups";
            this.rdoAllGroups.TabIndex = 0;
            this.rdoAllGroups.TabStop = true;
            this.rdoAllGroups.Text = "All Groups";
            // 
            // rdoCompGroups
            // 
            this.rdoCompGroups.AutoSize = true;
            this.rdoCompGroups.Location = new System.Drawing.Point(10, 44);
            this.rdoCompGroups.Name = "rdoCompGroups";
            this.rdoCompGroups.TabIndex = 1;
            this.rdoCompGroups.Text = "Categorized Groups";
            // 
            // rdoArticleGroups
            // 
            this.rdoArticleGroups.AutoSize = true;
            this.rdoArticleGroups.Location = new System.Drawing.Point(10, 68);
            this.rdoArticleGroups.Name = "rdoArticleGroups";
            this.rdoArticleGroups.TabIndex = 2;
            this.rdoArticleGroups.Text = "Published Articles";
            // 
            // rdoCustomGroups
            // 
            this.rdoCustomGroups.AutoSize = true;
            this.rdoCustomGroups.Location = new System.Drawing.Point(10, 92);
            this.rdoCustomGroups.Name = "rdoCustomGroups";
            this.rdoCustomGroups.TabIndex = 3;
            this.rdoCustomGroups.Text = "Custom Groups";
            // 
            // grpAdultsChildren
            // 
            this.grpAdultsChildren.BackColor = System.Drawing.Color.Transparent;
            this.grpAdultsChildren.Controls.Add(this.rdoBothAdultsChildren);
            this.grpAdultsChildren.Controls.Add(this.rdoAdults);
            this.grpAdultsChildren.Controls.Add(this.rdoChildren);
            this.grpAdultsChildren.Location = new System.Drawing.Point(222, 12);
            this.grpAdultsChildren.Name = "grpAdultsChildren";
            this.grpAdultsChildren.Size = new System.Drawing.Size(150, 120);
            this.grpAdultsChildren.Text = "Adults / Children";
            // 
            // rdoBothAdultsChildren
            // 
            this.rdoBothAdultsChildren.AutoSize = true;
            this.rdoBothAdultsChildren.Location = new System.Drawing.Point(10, 20);
            this.rdoBothAdultsChildren.Name = "rdoBothAdultsChildren";
            this.rdoBothAdultsChildren.TabIndex = 0;
            this.rdoBothAdultsChildren.Text = "Both";
            // 
            // rdoAdults
            // 
            this.rdoAdults.AutoSize = true;
            this.rdoAdults.Location = new System.Drawing.Point(10, 44);
            this.rdoAdults.Name = "rdoAdults";
            this.rdoAdults.TabIndex = 1;
            this.rdoAdults.Text = "Adults";
            // 
            // rdoChildren
            // 
            this.rdoChildren.AutoSize = true;
            this.rdoChildren.Location = new System.Drawing.Point(10, 68);
            this.rdoChildren.Name = "rdoChildren";
            this.rdoChildren.TabIndex = 2;
            this.rdoChildren.Text = "Children";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(216, 142);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 142);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BestWorstFitFilters
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 177);
            this.Controls.Add(this.grpGroups);
            this.Controls.Add(this.grpAdultsChildren);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BestWorstFitFilters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.grpGroups.ResumeLayout(false);
            this.grpGroups.PerformLayout();
            this.grpAdultsChildren.ResumeLayout(false);
            this.grpAdultsChildren.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
