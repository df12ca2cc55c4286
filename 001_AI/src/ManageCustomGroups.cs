/*
 * Lets the user edit the custom comparison groups of one test. The constructor builds a grid with
 * one column per subtest and a Mean row and an SD row, then LoadGroups fills the tree from the
 * custom groups store that the chart builder holds. Selecting a node runs ShowGroup, which copies
 * that group's values into the grid and the radio buttons. Save reads the values back, checks them
 * and writes them to the store; Delete removes the group after a confirmation. A successful save
 * and a confirmed delete both end with LoadGroups, so the tree is rebuilt from the store.
 */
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
    /// "Add / Edit / Delete Custom Groups" of the comparison group chooser, for one test. Add opens
    /// AddGroup, which puts each new group into this tree; a selected group's means, standard
    /// deviations and adults/children choice can be changed and saved, or the group deleted. The
    /// chooser reloads its custom groups when this closes.
    /// </summary>
    public class ManageCustomGroups : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string _whichTest;
        private readonly ChartBuilder _frmChartBuilder;
        /// <summary>
        /// Taken from the chart builder rather than created here, so edits go to the same store
        /// object the chart builder holds.
        /// </summary>
        private readonly AICustomGroupsDB _aiCustomGroupsDB;

        private TreeView treeGroups;
        private DataGridView dgv;
        private RadioButton rdoAdults;
        private RadioButton rdoChildren;
        private Button btnAdd;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        public ManageCustomGroups(string whichTest, ChartBuilder frm)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + whichTest);
            InitializeComponent();
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;

            _whichTest = whichTest;
            _frmChartBuilder = frm;
            _aiCustomGroupsDB = frm.CustomGroupsDB;
            Text = whichTest.ToUpper() + " - Custom Comparison Groups";

            // The columns must exist before LoadGroups runs, since ShowGroup writes one cell per
            // column. Column i is read against index i of a group's Means and StdDevs.
            foreach (string subtest in AISharedDB.GetSubtests(whichTest))
                dgv.Columns.Add(subtest, subtest);
            dgv.Rows.Add(2);
            dgv.Rows[0].HeaderCell.Value = "Mean";
            dgv.Rows[1].HeaderCell.Value = "SD";

            LoadGroups();
        }

        private void LoadGroups()
        {
            treeGroups.BeginUpdate();
            treeGroups.Nodes.Clear();
            // The tree is rebuilt from scratch, so the trailing ShowGroup(null) empties the grid
            // and disables Save and Delete until a node is chosen again.
            foreach (CompGroup group in _aiCustomGroupsDB.GetGroups(_whichTest, AISharedDB.AdultsOrChildren.Both, false))
                treeGroups.Nodes.Add(_frmChartBuilder.GroupToTreeNode(group, false));
            treeGroups.EndUpdate();
            ShowGroup(null);
        }

        private CompGroup SelectedGroup
        {
            // Null when no node is selected or the node's Tag is not a CompGroup.
            get { return treeGroups.SelectedNode == null ? null : treeGroups.SelectedNode.Tag as CompGroup; }
        }

        private void ShowGroup(CompGroup group)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // A negative stored value shows as an empty cell, for example a mean of -1; a null
                // group empties every cell.
                dgv.Rows[0].Cells[i].Value = group == null || group.Means[i] < 0 ? null : (object)group.Means[i];
                dgv.Rows[1].Cells[i].Value = group == null || group.StdDevs[i] < 0 ? null : (object)group.StdDevs[i];
            }
            // A null IsAdult leaves both radio buttons unchecked.
            rdoAdults.Checked = group != null && group.IsAdult == true;
            rdoChildren.Checked = group != null && group.IsAdult == false;
            btnSave.Enabled = btnDelete.Enabled = group != null;
        }

        private void treeGroups_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowGroup(SelectedGroup);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            var frmAddGroup = new AddGroup(_whichTest, _frmChartBuilder, treeGroups);
            frmAddGroup.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            CompGroup group = SelectedGroup;
            if (group == null)
                return;
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + group.Title);

            var means = new double[dgv.Columns.Count];
            var stdDevs = new double[dgv.Columns.Count];
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Every column is checked, and the first value out of range stops the save before
                // anything is written, for example a mean of 105 in any subtest.
                means[i] = dgv.Rows[0].Cells[i].Value.ConvertObjectToDouble();
                stdDevs[i] = dgv.Rows[1].Cells[i].Value.ConvertObjectToDouble();
                // The ranges AddGroup allows: means 0 to 100, standard deviations 0 to 71.
                if (means[i] < 0 || means[i] > 100 || stdDevs[i] < 0 || stdDevs[i] > 71)
                {
                    MessageBox.Show("Please enter a mean between 0 and 100 and a standard deviation between 0 and 71 for every subtest.",
                                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // When neither radio button is checked, UpdateCustomGroup receives null as the
            // adults/children choice.
            bool? isAdult = rdoAdults.Checked ? true : rdoChildren.Checked ? false : (bool?)null;
            // The tree is reloaded only when the update reports success; otherwise the edited
            // values stay in the grid.
            if (_aiCustomGroupsDB.UpdateCustomGroup(_whichTest, group.Title, means, stdDevs, isAdult))
            {
                MessageBox.Show("Custom Group '" + group.Title + "' has been saved", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadGroups();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            CompGroup group = SelectedGroup;
            if (group == null)
                return;
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + group.Title);

            if (MessageBox.Show("Delete the custom group '" + group.Title + "'?", "Delete Custom Group",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The store is given only the test and the group's title to find the group.
                _aiCustomGroupsDB.DeleteCustomGroup(_whichTest, group.Title);
                LoadGroups();
            }
        }

        /// <summary>
        /// AllowUserToAddRows is off, so the grid keeps exactly the two rows the code indexes.
        /// HideSelection is off, so the chosen group stays highlighted while the grid has focus.
        /// btnClose is the CancelButton, so Escape closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeGroups = new System.Windows.Forms.TreeView();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.rdoAdults = new System.Windows.Forms.RadioButton();
            this.rdoChildren = new System.Windows.Forms.RadioButton();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // treeGroups
            // 
            this.treeGroups.HideSelection = false;
            this.treeGroups.ImageList = Resources.TreeViewImageList;
            this.treeGroups.Location = new System.Drawing.Point(12, 12);
            this.treeGroups.Name = "treeGroups";
            this.treeGroups.Size = new System.Drawing.Size(560, 200);
            this.treeGroups.TabIndex = 0;
            this.treeGroups.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeGroups_AfterSelect);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.Location = new System.Drawing.Point(12, 220);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 60;
            this.dgv.Size = new System.Drawing.Size(560, 75);
            this.dgv.TabIndex = 1;
            // 
            // rdoAdults
            // 
            this.rdoAdults.AutoSize = true;
            this.rdoAdults.BackColor = System.Drawing.Color.Transparent;
            this.rdoAdults.Location = new System.Drawing.Point(12, 304);
            this.rdoAdults.Name = "rdoAdults";
            this.rdoAdults.TabIndex = 2;
            this.rdoAdults.Text = "Adults";
            this.rdoAdults.UseVisualStyleBackColor = false;
            // 
            // rdoChildren
            // 
            this.rdoChildren.AutoSize = true;
            this.rdoChildren.BackColor = System.Drawing.Color.Transparent;
            this.rdoChildren.Location = new System.Drawing.Point(120, 304);
            this.rdoChildren.Name = "rdoChildren";
            this.rdoChildren.TabIndex = 3;
            this.rdoChildren.Text = "Children";
            this.rdoChildren.UseVisualStyleBackColor = false;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 334);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add Group...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(118, 334);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Save Changes";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(224, 334);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete Group";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(472, 334);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // ManageCustomGroups
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 371);
            this.Controls.Add(this.treeGroups);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.rdoAdults);
            this.Controls.Add(this.rdoChildren);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManageCustomGroups";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
