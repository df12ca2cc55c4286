/*
 * Runs a dialog that collects a name, an adults-or-children choice, one row of mean percentages
 * and one row of standard deviation percentages for a custom comparison group of a chosen test,
 * then stores it. The constructor picks both the per-test database helper and the grid columns
 * from the test name, and the load handler resets the choices. The create handler checks the
 * inputs, builds the matching CompGroup and inserts it through the helper. Only when the insert
 * reports success does it add a tree node to the caller's custom-groups tree and clear the form
 * for another entry.
 */
namespace AI
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows.Forms;

    using log4net;

    using GradientForms;

    using Shared;

    public partial class AddGroup : BaseFormGradient
    {
        // Inits Log4Net Logger
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Test name as passed in; every comparison against it is made on its upper-cased form, so
        /// "wmt" and "WMT" behave alike.
        /// </summary>
        private string _whichTest;
        private List<CompGroup> _listGroupsToAdd;
        /// <summary>
        /// Caller's chart builder, used here only to turn the new group into a tree node.
        /// </summary>
        private ChartBuilder _frmChartBuilder;
        /// <summary>
        /// Tree owned by the caller that receives the new group's node after a successful insert.
        /// </summary>
        private TreeView _treeGroupsManageCustomGroups;
        /// <summary>
        /// Set from the radio buttons just before the group is built; rdoAdults and rdoChildren
        /// share one panel, so at most one is checked.
        /// </summary>
        private Boolean _isAdultsGroup;

        /// <summary>
        /// Per-test store chosen once in the constructor; it performs the actual insert.
        /// </summary>
        private AICustomGroupsDB _aiCustomGroupsDB;

        #region Properties

        /// <summary>
        /// Changing this after construction changes the window title and which group type is built
        /// on create, but not the grid columns or the store, which the constructor fixed from the
        /// first value.
        /// </summary>
        public string WhichTest
        {
            get { return _whichTest; }
            set { _whichTest = value; }
        }

        public List<CompGroup> ListGroupsToAdd
        {
            get { return _listGroupsToAdd; }
            set { _listGroupsToAdd = value; }
        }

        public ChartBuilder FrmChartBuilder
        {
            get { return _frmChartBuilder; }
            set { _frmChartBuilder = value; }
        }

        public TreeView TreeGroupsManageCustomGroups
        {
            get { return _treeGroupsManageCustomGroups; }
            set { _treeGroupsManageCustomGroups = value; }
        }

        #endregion Properties

        /// <summary>
        /// Both switches below must list the same test names: the store and the grid layout are
        /// chosen separately, and the grid column order is the order in which the mean and
        /// deviation arrays are read and stored.
        /// </summary>
        public AddGroup(String whichTest, ChartBuilder frm, TreeView treeGroups)
        {
            // Constructor

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest);

            InitializeComponent();

            _whichTest = whichTest;

            _frmChartBuilder = frm;

            _treeGroupsManageCustomGroups = treeGroups;

            // NV-MSVT and NVMSVT are treated as the same test here and in the layout switch below.
            switch (_whichTest.ToUpper())
            {
                case "WMT":
                {
                    _aiCustomGroupsDB = new AICustomGroupsDB_Wmt();
                }

                    break;

                case "MSVT":
                {
                    _aiCustomGroupsDB = new AICustomGroupsDB_Msvt();
                }

                    break;

                case "NV-MSVT":
                case "NVMSVT":
                {
                    _aiCustomGroupsDB = new AICustomGroupsDB_NvMsvt();
                }
                    break;

                case "MCI":
                {
                    _aiCustomGroupsDB = new AICustomGroupsDB_Mci();
                }

                    break;
            }


            // Layout is suspended while columns and rows are added so the grid is not laid out
            // again for each column.
            dgv.SuspendLayout();

            switch (WhichTest.ToUpper())
            {
                case "WMT":
                {
                    dgv.Columns.Add("IR", "IR");
                    dgv.Columns.Add("DR", "DR");
                    dgv.Columns.Add("CNS", "CNS");
                    dgv.Columns.Add("MC", "MC");
                    dgv.Columns.Add("PA", "PA");
                    dgv.Columns.Add("FR", "FR");
                    dgv.Columns.Add("LDFR", "LDFR");
                    // Every test gets two rows: row 0 holds means and row 1 standard deviations,
                    // and the create handler reads them by these indexes.
                    dgv.Rows.Add(2);
                    dgv.Rows[0].HeaderCell.Value = "Mean (%):";
                    dgv.Rows[1].HeaderCell.Value = "Standard Deviation (%):";
                }

                    break;

                case "MSVT":
                {
                    dgv.Columns.Add("IR", "IR");
                    dgv.Columns.Add("DR", "DR");
                    dgv.Columns.Add("CNS", "CNS");
                    dgv.Columns.Add("PA", "PA");
                    dgv.Columns.Add("FR", "FR");
                    dgv.Rows.Add(2);
                    dgv.Rows[0].HeaderCell.Value = "Mean (%):";
                    dgv.Rows[1].HeaderCell.Value = "Standard Deviation (%):";
                }

                    break;

                case "NV-MSVT":
                case "NVMSVT":
                {
                    dgv.Columns.Add("IR", "IR");
                    dgv.Columns.Add("DR", "DR");
                    dgv.Columns.Add("CNS", "CNS");
                    dgv.Columns.Add("DRA", "DRA");
                    dgv.Columns.Add("DRV", "DRV");
                    dgv.Columns.Add("PA", "PA");
                    dgv.Columns.Add("FR", "FR");
                    dgv.Rows.Add(2);
                    dgv.Rows[0].HeaderCell.Value = "Mean (%):";
                    dgv.Rows[1].HeaderCell.Value = "Standard Deviation (%):";                
                }
                    break;

                case "MCI":
                {
                    // MCI has nine columns; WMT and NV-MSVT have seven and MSVT has five.
                    dgv.Columns.Add("GMP", "GMP");
                    dgv.Columns.Add("NIP", "NIP");
                    dgv.Columns.Add("VSMP", "VSMP");
                    dgv.Columns.Add("VMP", "VMP");
                    dgv.Columns.Add("PIM", "PIM");
                    dgv.Columns.Add("MIW", "MIW");
                    dgv.Columns.Add("IRM", "IRM");
                    dgv.Columns.Add("ACB", "ACB");
                    dgv.Columns.Add("AAB", "AAB");
                    dgv.Rows.Add(2);
                    dgv.Rows[0].HeaderCell.Value = "Mean (%):";
                    dgv.Rows[1].HeaderCell.Value = "Standard Deviation (%):";
                }
                    break;
            }

            // Sorting is turned off so a header click cannot reorder the mean and deviation rows,
            // which the create handler finds by index.
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dgv.ResumeLayout();

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void AddGroup_Load(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Gradient colours and angle come from shared settings rather than from the designer.
            this.Color1 = Util.GradientColor1;
            this.Color2 = Util.GradientColor2;
            this.ColorAngle = (float)Util.GradientAngle;

            this.Text = WhichTest.ToUpper() + " - Add Custom Comparison Group";

            // Both choices start unchecked so the create handler's check forces an explicit pick.
            rdoAdults.Checked = false;
            rdoChildren.Checked = false;

            // Focus goes to the name box; pressing Enter triggers Create Group because the
            // designer sets it as the accept button.
            txtGroupName.Select();

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        

        private void btnCreateGroup_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Checks run in order: name, then group kind, then grid values. Only the first failing
            // check reports, and nothing is stored until all pass. A name of only spaces counts as
            // empty, but the untrimmed text is what gets stored.
            if (txtGroupName.Text.Trim() == string.Empty)
            {
                MessageBox.Show(
                    "Please enter a title.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else if (!rdoChildren.Checked && !rdoAdults.Checked)
            {
                // They have not selected for this to be either a child or adults grounp.

                MessageBox.Show(
                    "Please select \"Children\" or \"Adults\"",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                if (rdoChildren.Checked)
                {
                    _isAdultsGroup = false;
                }
                else if (rdoAdults.Checked)
                {
                    _isAdultsGroup = true;
                }

                // Gather data from DGV; validate values; create group

                var row0 = dgv.Rows[0];
                // Arrays are sized from the cell count, which equals the column count set up for
                // this test.
                double[] rowValues0 = new double[row0.Cells.Count];

                var row1 = dgv.Rows[1];
                double[] rowValues1 = new double[row1.Cells.Count];

                // These strings only feed the warning log, listing each index and value followed
                // by a separator.
                String arrayValues0 = "";
                String arrayValues1 = "";

                bool hasMissingValue = false;
                bool hasErrorValue = false;

                for (int i = 0; i < row0.Cells.Count; i++)
                {
                    rowValues0[i] = row0.Cells[i].Value.ConvertObjectToDouble();

                    arrayValues0 += "[" + i.ToString() + "] = " + rowValues0[i].ToString() + ", ";

                    // Means must lie in 0 to 100 inclusive; for example 100 passes, while 100.5 or
                    // -3 sets the error flag.
                    if (rowValues0[i] < 0 || rowValues0[i] > 100)
                    {
                        hasErrorValue = true;
                    }

                    // A value of -1 sets both flags because it is also below zero; the
                    // missing-value branch is tested first, so it is the one taken.
                    if (rowValues0[i] == -1)
                    {
                        hasMissingValue = true;
                    }
                }

                for (int i = 0; i < row1.Cells.Count; i++)
                {
                    rowValues1[i] = row1.Cells[i].Value.ConvertObjectToDouble();
                    arrayValues1 += "[" + i.ToString() + "] = " + rowValues1[i].ToString() + ", ";

                    // Standard deviations must lie in 0 to 71 inclusive; 71 passes and 72 sets the
                    // error flag.
                    if (rowValues1[i] < 0 || rowValues1[i] > 71)
                    {
                        hasErrorValue = true;
                    }

                    if (rowValues1[i] == -1)
                    {
                        hasMissingValue = true;
                    }
                }

                // Both failure branches log the name and every value, then show the user the same
                // range message.
                if (hasMissingValue)
                {
                    log.Warn("Error creating custom group.  Please ensure all Mean values are between 0 and 100 (inclusive) " +
                             "and all Standard Deviation values are between 0 and 71 (inclusive).\n\nCustom Group Name: " +
                             txtGroupName.Text + " with Means: " + arrayValues0 + " and Standard Deviations: " + arrayValues1);

                    ErrorMsg.ShowError(
                        "Error creating custom group.  Please ensure all Mean values are between 0 and 100 (inclusive) " +
                        "and all Standard Deviation values are between 0 and 71 (inclusive).",
                        "Error");
                }
                else if (hasErrorValue)
                {
                    log.Warn("Error creating custom group.  Please ensure all Mean values are between 0 and 100 (inclusive) " +
                             "and all Standard Deviation values are between 0 and 71 (inclusive).\n\nCustom Group Name: " +
                             txtGroupName.Text + " with Means: " + arrayValues0 + " and Standard Deviations: " + arrayValues1);

                    ErrorMsg.ShowError(
                        "Error creating custom group.  Please ensure all Mean values are between 0 and 100 (inclusive) " +
                        "and all Standard Deviation values are between 0 and 71 (inclusive).",
                        "Error");
                }
                else
                {
                    CompGroup group = null;

                    // The group subclass is matched to the test name the same way as in the
                    // constructor. The arguments are the same for every subclass: the name, both
                    // arrays, the custom-groups database tag, false and the adults flag.
                    if (_whichTest.ToUpper().Equals("WMT"))
                    {
                        group = new CompGroupWmt(
                            txtGroupName.Text,
                            rowValues0,
                            rowValues1,
                            CompGroup.DB_Name.CustomCompGroups,
                            false,
                            _isAdultsGroup);
                    }
                    else if (_whichTest.ToUpper().Equals("MSVT"))
                    {
                        group = new CompGroupMsvt(
                            txtGroupName.Text,
                            rowValues0,
                            rowValues1,
                            CompGroup.DB_Name.CustomCompGroups,
                            false,
                            _isAdultsGroup);
                    }
                    else if (_whichTest.ToUpper().Equals("NVMSVT")
                             || _whichTest.ToUpper().Equals("NV-MSVT"))
                    {
                        group = new CompGroupNvMsvt(
                            txtGroupName.Text,
                            rowValues0,
                            rowValues1,
                            CompGroup.DB_Name.CustomCompGroups,
                            false,
                            _isAdultsGroup);
                    }
                    else if (_whichTest.ToUpper().Equals("MCI"))
                    {
                        group = new CompGroupMci(
                            txtGroupName.Text,
                            rowValues0,
                            rowValues1,
                            CompGroup.DB_Name.CustomCompGroups,
                            false,
                            _isAdultsGroup);
                    }

                    // The node is built before the insert but is only used when the insert returns
                    // true.
                    TreeNode node_group = _frmChartBuilder.GroupToTreeNode(group, false);

                    // The store receives WhichTest as given, not upper-cased. On a false result
                    // nothing is added or cleared and no message is shown here, so the user's
                    // entries stay for another try.
                    if (_aiCustomGroupsDB.InsertCustomGroup(
                        WhichTest,
                        txtGroupName.Text,
                        rowValues0,
                        rowValues1,
                        _isAdultsGroup))
                    {
                        // Add group to Manage Custom Groups TreeView

                        TreeGroupsManageCustomGroups.BeginUpdate();
                            // Begin update disables Treeview from painting changes, greatly decreasing time the add group takes.
                            TreeGroupsManageCustomGroups.Nodes.Add(node_group);
                        // BeginUpdate and EndUpdate must stay paired, or the tree stops
                        // repainting.
                        TreeGroupsManageCustomGroups.EndUpdate();

                        MessageBox.Show(
                            "Custom Group '" + txtGroupName.Text + "' has been created successfully",
                            "Success",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        // Clear Form values in case someone wants to enter another group
                        txtGroupName.Text = "";
                        // Clearing both buttons and every cell returns the form to its load state,
                        // so the same dialog can create several groups in a row.
                        rdoAdults.Checked = false;
                        rdoChildren.Checked = false;

                        foreach (DataGridViewCell c in dgv.Rows[0].Cells)
                        {
                            c.Value = null;
                        }

                        foreach (DataGridViewCell c in dgv.Rows[1].Cells)
                        {
                            c.Value = null;
                        }
                    }
                }
            }

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Only closes the form; nothing is saved or undone here.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " STARTED - ");

            this.Close();

            log.Info(MethodInfo.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
    }
}
