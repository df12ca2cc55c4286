/*
 * Shows a patient's test scores and a list of comparison groups ranked by weighted average against
 * those scores. The constructor picks database classes and score columns from the test name,
 * copies the scores from the owning Interpretation form, adds one radio button per root category,
 * and fills the grid once. Each radio handler sets either the data source (_whichData,
 * _selectedCategory) or the age filter (_adultsOrChildren), then calls PopulateDGV. PopulateDGV
 * loads the matching group lists and passes one of them to PopulateDGVWithGroups. That method
 * computes, filters, sorts and displays the averages.
 */
namespace AI
{
    using log4net;
    using Shared;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public class WeightedAvgList : GradientForms.BaseFormGradient
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The three database objects are chosen once in the constructor by test name and never
        /// replaced, so every later load uses the same test-specific classes.
        /// </summary>
        private readonly AIArticleGroupsDB _aiArticleGroupsDB;
        private readonly AICustomGroupsDB _aiCustomGroupsDB;
        private readonly AIGroupsDB _aiGroupsDB;
        /// <summary>
        /// Age filter passed to every group load; only the Both/Adults/Children handlers change it.
        /// </summary>
        private AISharedDB.AdultsOrChildren _adultsOrChildren;
        /// <summary>
        /// Category whose button was last checked; PopulateDGVByCategory looks it up, and
        /// PopulateDGVAllGroups resets it to null.
        /// </summary>
        private CompGroupCategory _selectedCategory;
        /// <summary>
        /// Which source PopulateDGV loads; its default value is WhichData.All, the enum's first
        /// member.
        /// </summary>
        private WhichData _whichData;
        /// <summary>
        /// Captured from the constructing thread; its TextInfo title-cases category button
        /// captions.
        /// </summary>
        private CultureInfo _cultureInfo = Thread.CurrentThread.CurrentCulture;
        private TextInfo _textInfo;
        /// <summary>
        /// Category buttons created at run time, kept alongside their place in
        /// flowLayoutCompGroups.
        /// </summary>
        private List<RadioButton> _listCompGroupRdoButtons = new List<RadioButton>();
        private List<CompGroup> _listCompGroups = new List<CompGroup>();
        private List<CompGroup> _listNewGroups = new List<CompGroup>();
        private List<CompGroup> _listArticleGroups = new List<CompGroup>();
        private List<CompGroup> _listCustomGroups = new List<CompGroup>();
        /// <summary>
        /// Filled only by PopulateDGVAllGroups, which appends to it, so PopulateDGV must clear it
        /// first to avoid duplicates.
        /// </summary>
        private List<CompGroup> _listMasterGroups = new List<CompGroup>();
        /// <summary>
        /// Groups that got a finite weighted average, in ascending order; rebuilt on every grid
        /// refresh.
        /// </summary>
        private List<CompGroup> _listSortedGroups = new List<CompGroup>();
        /// <summary>
        /// Categories returned for the test in the constructor; only those without a parent become
        /// buttons.
        /// </summary>
        private List<CompGroupCategory> _listRootCategories = new List<CompGroupCategory>();
        private Interpretation _frmInterpretation;
        private string _whichTest;
        /// <summary>
        /// Index i holds the score shown in column i of dgvPatientScores, so the order set in the
        /// constructor must match the column order.
        /// </summary>
        private double[] _patientScores;
        private IContainer components;
        private DataGridView dgvWAList;
        private GroupBox grpPatient;
        private GroupBox grpWAList;
        private DataGridView dgvPatientScores;
        private Label label1;
        private Panel pnlDgvPatientScores;
        private Panel pnlDgvWAList;
        private PrintDialog printDialog1;
        private PrintPreviewDialog printPreviewDialog1;
        private PageSetupDialog pageSetupDialog1;
        private System.Drawing.Printing.PrintDocument printDoc;
        private DataGridViewTextBoxColumn colGroupName;
        private DataGridViewTextBoxColumn colWeightedAvg;
        private Label label3;
        private Label label4;
        private FlowLayoutPanel flowLayoutCompGroups;
        private RadioButton rdoBothAdultsChildren;
        private RadioButton rdoAdults;
        private RadioButton rdoChildren;
        private FlowLayoutPanel flowLayoutPanel2;
        private RadioButton rdoAllGroups;
        private RadioButton rdoArticleGroups;
        private RadioButton rdoCustomGroups;

        public Interpretation FrmInterpretation
        {
            get { return _frmInterpretation; }
            set { _frmInterpretation = value; }
        }

        public string WhichTest
        {
            get { return _whichTest; }
            set { _whichTest = value; }
        }

        /// <summary>
        /// The Load methods replace these lists with new instances, so a list obtained earlier
        /// through a getter is not the one in use after a reload.
        /// </summary>
        public List<CompGroup> ListCompGroups
        {
            get { return _listCompGroups; }
            set { _listCompGroups = value; }
        }

        public List<CompGroup> ListNewGroups
        {
            get { return _listNewGroups; }
            set { _listNewGroups = value; }
        }

        public List<CompGroup> ListArticleGroups
        {
            get { return _listArticleGroups; }
            set { _listArticleGroups = value; }
        }

        public List<CompGroup> ListCustomGroups
        {
            get { return _listCustomGroups; }
            set { _listCustomGroups = value; }
        }

        public List<CompGroup> ListMasterGroups
        {
            get { return _listMasterGroups; }
            set { _listMasterGroups = value; }
        }

        public List<CompGroup> ListSortedGroups
        {
            get { return _listSortedGroups; }
            set { _listSortedGroups = value; }
        }

        /// <summary>
        /// Setting a new array does not refresh either grid; it is used at the next
        /// PopulateDGVWithGroups call.
        /// </summary>
        public double[] PatientScores
        {
            set { _patientScores = value; }
            get { return _patientScores; }
        }

        /// <summary>
        /// whichTest must be one of WMT, MSVT, NVMSVT, NV-MSVT or MCI in any letter case, because
        /// everything after the switch uses the database objects and score array that the switch
        /// sets; frm must already hold the scores for that test.
        /// </summary>
        public WeightedAvgList(Interpretation frm, string whichTest)
        {
            // Controls must exist before the switch adds columns to dgvPatientScores and before
            // the radio buttons are read.
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + whichTest);

            InitializeComponent();

            // Stored before the switch because each case reads scores through the
            // FrmInterpretation property, which returns this field.
            _frmInterpretation = frm;
            _whichTest = whichTest;

            // ToUpper lets callers pass the test name in any case, so "wmt" and "WMT" both select
            // the first branch.
            switch (_whichTest.ToUpper())
            {
                /* 
                 * SET THE REPECTIVE AIGROUPSDB FOR EACH TEST TYPE
                 */
                case "WMT":
                    // USE THE WMT VERSIONS OF EACH DATABASE CLASS
                    _aiGroupsDB = new AIGroupsDB_Wmt();
                    // The article and custom database objects come from the same test family as
                    // the groups database.
                    _aiArticleGroupsDB = new AIArticleGroupsDB_Wmt();
                    _aiCustomGroupsDB = new AICustomGroupsDB_Wmt();

                    // Column order here fixes the score order: IR is column 0 and LDFR column 6,
                    // matching _patientScores indexes 0 to 6 below.
                    dgvPatientScores.Columns.Add("IR", "IR");
                    dgvPatientScores.Columns.Add("DR", "DR");
                    dgvPatientScores.Columns.Add("CNS", "CNS");
                    dgvPatientScores.Columns.Add("MC", "MC");
                    dgvPatientScores.Columns.Add("PA", "PA");
                    dgvPatientScores.Columns.Add("FR", "FR");
                    dgvPatientScores.Columns.Add("LDFR", "LDFR");
                    // A single row holds the scores; its header cell labels it.
                    dgvPatientScores.Rows.Add(1);
                    dgvPatientScores.Rows[0].HeaderCell.Value = "Score:";
                    // Seven slots, one per column added above.
                    _patientScores = new double[(7)];
                    _patientScores[0] = FrmInterpretation.WmtScore.IR;
                    _patientScores[1] = FrmInterpretation.WmtScore.DR;
                    _patientScores[2] = FrmInterpretation.WmtScore.CNS;
                    _patientScores[3] = FrmInterpretation.WmtScore.MC;
                    _patientScores[4] = FrmInterpretation.WmtScore.PA;
                    _patientScores[5] = FrmInterpretation.WmtScore.FR;
                    _patientScores[6] = FrmInterpretation.WmtScore.LDFR;

                    break;

                case "MSVT":
                    // USE THE MSVT VERSIONS OF EACH DATABASE CLASS
                    _aiGroupsDB = new AIGroupsDB_Msvt();
                    _aiArticleGroupsDB = new AIArticleGroupsDB_Msvt();
                    _aiCustomGroupsDB = new AICustomGroupsDB_Msvt();

                    dgvPatientScores.Columns.Add("IR", "IR");
                    dgvPatientScores.Columns.Add("DR", "DR");
                    dgvPatientScores.Columns.Add("CNS", "CNS");
                    dgvPatientScores.Columns.Add("PA", "PA");
                    dgvPatientScores.Columns.Add("FR", "FR");
                    dgvPatientScores.Rows.Add(1);
                    dgvPatientScores.Rows[0].HeaderCell.Value = "Score:";
                    _patientScores = new double[(5)];
                    _patientScores[0] = FrmInterpretation.MsvtScore.IR;
                    _patientScores[1] = FrmInterpretation.MsvtScore.DR;
                    _patientScores[2] = FrmInterpretation.MsvtScore.CNS;
                    _patientScores[3] = FrmInterpretation.MsvtScore.PA;
                    _patientScores[4] = FrmInterpretation.MsvtScore.FR;
                    break;

                // Both spellings of the test name pick the same database classes and columns.
                case "NVMSVT":
                case "NV-MSVT":
                    _aiGroupsDB = new AIGroupsDB_NvMsvt();
                    _aiArticleGroupsDB = new AIArticleGroupsDB_NvMsvt();
                    _aiCustomGroupsDB = new AICustomGroupsDB_NvMsvt();

                    dgvPatientScores.Columns.Add("IR", "IR");
                    dgvPatientScores.Columns.Add("DR", "DR");
                    dgvPatientScores.Columns.Add("CNS", "CNS");
                    dgvPatientScores.Columns.Add("DRA", "DRA");
                    dgvPatientScores.Columns.Add("DRV", "DRV");
                    dgvPatientScores.Columns.Add("PA", "PA");
                    dgvPatientScores.Columns.Add("FR", "FR");
                    dgvPatientScores.Rows.Add(1);
                    dgvPatientScores.Rows[0].HeaderCell.Value = "Score:";
                    _patientScores = new double[(7)];

                    _patientScores[0] = FrmInterpretation.NvMsvtScore.IR;
                    _patientScores[1] = FrmInterpretation.NvMsvtScore.DR;
                    _patientScores[2] = FrmInterpretation.NvMsvtScore.CNS;
                    _patientScores[3] = FrmInterpretation.NvMsvtScore.DRA;
                    _patientScores[4] = FrmInterpretation.NvMsvtScore.DRV;
                    _patientScores[5] = FrmInterpretation.NvMsvtScore.PA;
                    _patientScores[6] = FrmInterpretation.NvMsvtScore.FR;
                    break;

                case "MCI":
                    _aiGroupsDB = new AIGroupsDB_Mci();
                    _aiArticleGroupsDB = new AIArticleGroupsDB_Mci();
                    _aiCustomGroupsDB = new AICustomGroupsDB_Mci();

                    dgvPatientScores.Columns.Add("GMP", "GMP");
                    dgvPatientScores.Columns.Add("NIP", "NIP");
                    dgvPatientScores.Columns.Add("VSMP", "VSMP");
                    dgvPatientScores.Columns.Add("VMP", "VMP");
                    dgvPatientScores.Columns.Add("PIM", "PIM");
                    dgvPatientScores.Columns.Add("MIW", "MIW");
                    dgvPatientScores.Columns.Add("IRM", "IRM");
                    dgvPatientScores.Columns.Add("ACB", "ACB");
                    dgvPatientScores.Columns.Add("AAB", "AAB");
                    dgvPatientScores.Rows.Add(1);
                    dgvPatientScores.Rows[0].HeaderCell.Value = "Score:";
                    // Nine slots are written below, so the constant must be at least 9 for index 8
                    // to fit.
                    _patientScores = new double[MciScore.NUM_MCI_SCALES];
                    _patientScores[0] = FrmInterpretation.MciGMP;
                    _patientScores[1] = FrmInterpretation.MciNIP;
                    _patientScores[2] = FrmInterpretation.MciVSMP;
                    _patientScores[3] = FrmInterpretation.MciVMP;
                    _patientScores[4] = FrmInterpretation.MciPIM;
                    _patientScores[5] = FrmInterpretation.MciMIW;
                    _patientScores[6] = FrmInterpretation.MciIRM;
                    _patientScores[7] = FrmInterpretation.MciACB;
                    _patientScores[8] = FrmInterpretation.MciAAB;

                    break;
            }

            // Taken after the switch and before InitializeRdoButtonsCompGroups, which needs it for
            // the button captions.
            _textInfo = _cultureInfo.TextInfo;

            // Load Root categories here for now
            _listRootCategories = _aiGroupsDB.GetRootCategories(_whichTest);

            // Populate the DGV_PATIENT_SCORES with scores that have values
            for (int i = 0; i < PatientScores.Length; i++)
                if (!Double.IsNaN(PatientScores[i]))
                    dgvPatientScores.Rows[0].Cells[i].Value = PatientScores[i];

            // Set the height of the widget
            int h = this.dgvPatientScores.ColumnHeadersHeight;

            // Header height plus the height of the single score row gives a grid exactly tall
            // enough to show both without a scroll bar.
            foreach (DataGridViewRow row in dgvPatientScores.Rows)
                h += row.Height;

            this.dgvPatientScores.Height = h;

            // SET THE ADULTS / CHILDREN FILTER
            if (this.rdoBothAdultsChildren.Checked)
                _aiGroupsDB.FilterAdultsChildren = AISharedDB.AdultsOrChildren.Both;
            else if (this.rdoAdults.Checked)
                _aiGroupsDB.FilterAdultsChildren = AISharedDB.AdultsOrChildren.Adults;
            else if (this.rdoChildren.Checked)
                _aiGroupsDB.FilterAdultsChildren = AISharedDB.AdultsOrChildren.Children;

            // The category buttons are added before the first fill. Their CheckedChanged handlers
            // do not fire on creation because none starts checked.
            InitializeRdoButtonsCompGroups();
            // First fill. rdoAllGroups is checked in InitializeComponent before its handler is
            // attached, so no event has run yet; _whichData still has its default All, which loads
            // every group.
            PopulateDGV();

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Adds one radio button per top-level category to flowLayoutCompGroups. They share that
        /// panel with the All, Published and Custom buttons, so checking any one of them unchecks
        /// the rest.
        /// </summary>
        private void InitializeRdoButtonsCompGroups()
        {
            foreach (CompGroupCategory root in _listRootCategories)
            {
                if (!root.ParentId.HasValue)
                {
                    RadioButton rdoCategory = new RadioButton();
                    // Lowercasing first makes ToTitleCase capitalise every word; an all-caps title
                    // such as "MEMORY GROUPS" becomes "Memory Groups".
                    rdoCategory.Name = _textInfo.ToTitleCase(root.Title.ToLower());
                    // The handler reads the category back from Tag, so Tag must hold the
                    // CompGroupCategory itself.
                    rdoCategory.Tag = root;
                    rdoCategory.Text = _textInfo.ToTitleCase(root.Title.ToLower());
                    rdoCategory.AutoSize = true;
                    rdoCategory.Font = new Font("Microsoft Sans Serif", (8.25F), FontStyle.Regular, GraphicsUnit.Point, 0);
                    rdoCategory.ForeColor = SystemColors.ControlText;
                    rdoCategory.TabStop = true;
                    rdoCategory.UseVisualStyleBackColor = true;

                    rdoCategory.CheckedChanged += new EventHandler(rdoGroups_CheckedChanged);

                    flowLayoutCompGroups.Controls.Add(rdoCategory);
                    _listCompGroupRdoButtons.Add(rdoCategory);
                }
            }
        }

        /// <summary>
        /// CheckedChanged fires both on the button losing its check and on the one gaining it. The
        /// Checked test makes each switch refresh the grid once.
        /// </summary>
        private void rdoAllGroups_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _whichData = WhichData.All;
                this.PopulateDGV();
                // Focus moves to the results grid after a refresh.
                dgvWAList.Select();
            }
        }

        private void rdoArticleGroups_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _whichData = WhichData.PublishedArticles;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        private void rdoCustomGroups_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _whichData = WhichData.CustomGroups;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        /// <summary>
        /// Shared handler for every run-time category button; the sender's Tag identifies which
        /// category to show.
        /// </summary>
        private void rdoGroups_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _selectedCategory = (CompGroupCategory)rdo.Tag;
                _whichData = WhichData.CompGroups;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        /// <summary>
        /// Returns the first checked RadioButton among the direct children of container, or null
        /// when none is checked; nested containers are not searched.
        /// </summary>
        private RadioButton GetCheckedRadio(Control container)
        {
            foreach (Control c in container.Controls)
            {
                RadioButton b = c as RadioButton;

                if (b != null && b.Checked)
                    return b;
            }

            return null;
        }

        /// <summary>
        /// Clears the group lists and then loads and shows the source picked by _whichData. Every
        /// radio handler ends up here after changing the source or the filter.
        /// </summary>
        private void PopulateDGV()
        {
            _listCompGroups.Clear();
            _listArticleGroups.Clear();
            _listCustomGroups.Clear();
            // Clearing the master list matters because PopulateDGVAllGroups only appends to it.
            _listMasterGroups.Clear();

            switch (_whichData)
            {
                case WhichData.All:
                    this.PopulateDGVAllGroups();
                    break;
                case WhichData.CompGroups:
                    this.PopulateDGVByCategory();
                    break;
                case WhichData.PublishedArticles:
                    this.LoadArticleGroups();
                    PopulateDGVWithGroups(_listArticleGroups);
                    break;
                case WhichData.CustomGroups:
                    this.LoadCustomGroups();
                    PopulateDGVWithGroups(_listCustomGroups);
                    break;
            }
        }

        /// <summary>
        /// Loads all three kinds of groups with the current filter and shows them as one list.
        /// Order of appending does not matter because PopulateDGVWithGroups sorts the result.
        /// </summary>
        private void PopulateDGVAllGroups()
        {
            // Nulls the category because this view has none; a later category click sets it again.
            _selectedCategory = null;
            this.LoadCompGroups();
            this.LoadArticleGroups();
            this.LoadCustomGroups();

            // COMBINE ALL THREE GROUPS INTO ONE MASTER GROUP
            foreach (CompGroup cg in ListCompGroups)
                ListMasterGroups.Add(cg);

            foreach (CompGroup cg in ListArticleGroups)
                ListMasterGroups.Add(cg);

            foreach (CompGroup cg in ListCustomGroups)
                ListMasterGroups.Add(cg);

            PopulateDGVWithGroups(ListMasterGroups);
        }

        /// <summary>
        /// Finds the chosen category among the root categories, fills in its subcategories and
        /// groups with the current age filter, and shows its groups. If no category matches, the
        /// grid keeps its previous rows. Any exception is logged and shown to the user instead of
        /// propagating.
        /// </summary>
        private void PopulateDGVByCategory()
        {
            try
            {
                // FIND THE CATEGORY THAT HAS BEEN SELECTED
                CompGroupCategory selectedCategory =
                    _listRootCategories.Find((CompGroupCategory category) => category == _selectedCategory);

                // _selectedCategory is null after PopulateDGVAllGroups, so Find returns null
                // unless a category button was checked since then.
                if (selectedCategory != null)
                {
                    selectedCategory.PopulateSubCategoriesAndGroups(_adultsOrChildren, false);
                    PopulateDGVWithGroups(selectedCategory.CompGroups);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error finding selected CompGroupCategory");
                ErrorMsg.ShowError(ex, "Error finding selected CompGroupCategory", "Error");
            }
        }

        /// <summary>
        /// Sets the age filter from whichever of the three buttons raised the event, without
        /// checking Checked and without refreshing the grid.
        /// </summary>
        private void rdoAdultOrChild_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = (sender as RadioButton);

            if (rdo.Equals(rdoBothAdultsChildren))
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Both;
            else if (rdo.Equals(rdoAdults))
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Adults;
            else if (rdo.Equals(rdoChildren))
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Children;
        }

        private void rdoCompGroups_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the age filter first, then reloads whatever source is currently selected, so the
        /// list reflects the new filter.
        /// </summary>
        private void rdoBothAdultsChildren_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Both;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        private void rdoAdults_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Adults;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        private void rdoChildren_CheckedChanged(object sender, EventArgs e)
        {
            // REFRESH WHENEVER TOGGLED - FOR NOW WILL ACT LIKE A BUTTON
            RadioButton rdo = (sender as RadioButton);
            if (rdo.Checked)
            {
                _adultsOrChildren = AISharedDB.AdultsOrChildren.Children;
                this.PopulateDGV();
                dgvWAList.Select();
            }
        }

        /// <summary>
        /// Runs after the constructor, so the grid is already filled here; this only applies the
        /// gradient colours and shows the patient's name as the group box caption.
        /// </summary>
        private void WeightedAvgList_Load(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");

            this.Color1 = Util.GradientColor1;
            this.Color2 = Util.GradientColor2;
            this.ColorAngle = (float)Util.GradientAngle;

            grpPatient.Text = _frmInterpretation.CurrentPatient.FirstName + " " + _frmInterpretation.CurrentPatient.LastName;

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Replaces _listCompGroups with a fresh list from the groups database for this test and
        /// filter.
        /// </summary>
        private void LoadCompGroups()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + _whichTest);

            // Empties the old list object before the field points at the new one, so anyone still
            // holding the old reference sees an empty list.
            _listCompGroups.Clear();
            _listCompGroups = _aiGroupsDB.GetAllGroups(_whichTest, _adultsOrChildren, false);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Collects the groups under every article for this test into one flat list, in article
        /// order and then in the order the database returns each article's groups.
        /// </summary>
        private void LoadArticleGroups()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + _whichTest);

            // KEEP A LIST OF ALL ADDED COMP GROUPS
            List<Article> listArticles = _aiArticleGroupsDB.GetArticles(_whichTest);
            List<CompGroup> listAllGroups = new List<CompGroup>();

            for (int i = 0; i < listArticles.Count; i++)
            {
                List<CompGroup> listCompGroups = _aiArticleGroupsDB.GetChildNodeGroups(_whichTest, listArticles[i],
                    _adultsOrChildren, true);

                for (int j = 0; j < listCompGroups.Count; j++)
                {
                    listAllGroups.Add(listCompGroups[j]);
                }
            }

            // CLEAR / SET THE CLASS-LEVEL LIST OF GROUPS
            _listArticleGroups.Clear();
            // The class field now owns the newly built list; the old one was emptied just above.
            _listArticleGroups = listAllGroups;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Copies the custom groups for this test and filter into a new list and makes it the class
        /// field.
        /// </summary>
        private void LoadCustomGroups()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + _whichTest);

            // KEEP A LIST OF ALL ADDED COMP GROUPS
            List<CompGroup> listGroups = _aiCustomGroupsDB.GetGroups(_whichTest, _adultsOrChildren, false);
            List<CompGroup> listAllGroups = new List<CompGroup>();

            for (int i = 0; i < listGroups.Count; i++)
                listAllGroups.Add(listGroups[i]);

            // CLEAR / SET THE CLASS-LEVEL LIST OF GROUPS
            _listCustomGroups.Clear();
            _listCustomGroups = listAllGroups;

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Computes each group's weighted average against the patient's scores, drops groups whose
        /// result is NaN or infinite, and lists the rest in ascending order of average.
        /// </summary>
        private void PopulateDGVWithGroups(List<CompGroup> listGroups)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + listGroups.Count.ToString());

            // CALCULATE THE WEIGHTED AVERAGE
            double[] calculatedScores = new double[PatientScores.Length];
            // The groups receive a copy of the scores, not _patientScores itself. The same copy is
            // shared by every group in the loop.
            Array.Copy(PatientScores, calculatedScores, PatientScores.Length);
            ListSortedGroups.Clear();

            foreach (CompGroup group in listGroups)
            {
                // The result is stored on the group object, so WeightedAverage reflects the most
                // recent calculation for that group.
                group.CalculateWeightedAverage(calculatedScores, WhichTest);

                // EXCLUDE INVALID WEIGHTED AVERAGES
                if (!Double.IsNaN(group.WeightedAverage) && !Double.IsInfinity(group.WeightedAverage))
                {
                    // Example: averages 1.5, NaN and -0.3 keep only 1.5 and -0.3.
                    _listSortedGroups.Add(group);
                }
            }

            // SORT THEM BY WEIGHTED AVERAGE
            _listSortedGroups.Sort((g1, g2) => g1.WeightedAverage.CompareTo(g2.WeightedAverage));

            // POPULATE THE DATA GRID VIEW
            dgvWAList.Rows.Clear();

            if (_listSortedGroups.Count > 0)
            {
                // All rows are added in one call and then filled by column name, row i taking
                // sorted group i.
                dgvWAList.Rows.Add(_listSortedGroups.Count);

                for (int i = 0; i < _listSortedGroups.Count; i++)
                {
                    dgvWAList.Rows[i].Cells["colGroupName"].Value = _listSortedGroups[i].Title;
                    dgvWAList.Rows[i].Cells["colWeightedAvg"].Value = Util.To2FixedDecimalPoints(_listSortedGroups[i].WeightedAverage);
                }
            }
            else
                MessageBox.Show("Either no Comparison Groups exist in this category or else it was not " +
                                    "possible to calculate a Weighted Average for these groups (due to " +
                                    "missing values for mean or standard deviation).",
                                    "No Weighted Averages Could Be Calculated",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the form's controls. Each default radio button (rdoAllGroups,
        /// rdoBothAdultsChildren) has Checked set before its CheckedChanged handler is attached, so
        /// no handler runs during construction. dgvPatientScores gets no columns here; the
        /// constructor adds them per test.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeightedAvgList));
            this.dgvWAList = new System.Windows.Forms.DataGridView();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWeightedAvg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpPatient = new System.Windows.Forms.GroupBox();
            this.pnlDgvPatientScores = new System.Windows.Forms.Panel();
            this.dgvPatientScores = new System.Windows.Forms.DataGridView();
            this.grpWAList = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoBothAdultsChildren = new System.Windows.Forms.RadioButton();
            this.rdoAdults = new System.Windows.Forms.RadioButton();
            this.rdoChildren = new System.Windows.Forms.RadioButton();
            this.flowLayoutCompGroups = new System.Windows.Forms.FlowLayoutPanel();
            this.rdoAllGroups = new System.Windows.Forms.RadioButton();
            this.rdoArticleGroups = new System.Windows.Forms.RadioButton();
            this.rdoCustomGroups = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlDgvWAList = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWAList)).BeginInit();
            this.grpPatient.SuspendLayout();
            this.pnlDgvPatientScores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientScores)).BeginInit();
            this.grpWAList.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutCompGroups.SuspendLayout();
            this.pnlDgvWAList.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvWAList
            // 
            this.dgvWAList.AllowUserToAddRows = false;
            this.dgvWAList.AllowUserToDeleteRows = false;
            this.dgvWAList.AllowUserToOrderColumns = true;
            this.dgvWAList.AllowUserToResizeRows = false;
            this.dgvWAList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWAList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWAList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGroupName,
            this.colWeightedAvg});
            this.dgvWAList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWAList.Location = new System.Drawing.Point(0, 0);
            this.dgvWAList.Margin = new System.Windows.Forms.Padding(0);
            this.dgvWAList.Name = "dgvWAList";
            this.dgvWAList.ReadOnly = true;
            this.dgvWAList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvWAList.Size = new System.Drawing.Size(721, 220);
            this.dgvWAList.TabIndex = 0;
            // 
            // colGroupName
            // 
            this.colGroupName.HeaderText = "GroupName";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colWeightedAvg
            // 
            this.colWeightedAvg.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colWeightedAvg.HeaderText = "Weighted Average Value";
            this.colWeightedAvg.MinimumWidth = 20;
            this.colWeightedAvg.Name = "colWeightedAvg";
            this.colWeightedAvg.ReadOnly = true;
            this.colWeightedAvg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWeightedAvg.Width = 95;
            // 
            // grpPatient
            // 
            this.grpPatient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPatient.BackColor = System.Drawing.Color.Transparent;
            this.grpPatient.Controls.Add(this.pnlDgvPatientScores);
            this.grpPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPatient.ForeColor = System.Drawing.Color.Blue;
            this.grpPatient.Location = new System.Drawing.Point(12, 2);
            this.grpPatient.Name = "grpPatient";
            this.grpPatient.Size = new System.Drawing.Size(750, 92);
            this.grpPatient.TabIndex = 1;
            this.grpPatient.TabStop = false;
            // 
            // pnlDgvPatientScores
            // 
            this.pnlDgvPatientScores.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDgvPatientScores.BackColor = System.Drawing.Color.Transparent;
            this.pnlDgvPatientScores.Controls.Add(this.dgvPatientScores);
            this.pnlDgvPatientScores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDgvPatientScores.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlDgvPatientScores.Location = new System.Drawing.Point(16, 21);
            this.pnlDgvPatientScores.Margin = new System.Windows.Forms.Padding(10);
            this.pnlDgvPatientScores.Name = "pnlDgvPatientScores";
            this.pnlDgvPatientScores.Size = new System.Drawing.Size(721, 59);
            this.pnlDgvPatientScores.TabIndex = 0;
            // 
            // dgvPatientScores
            // 
            this.dgvPatientScores.AllowUserToAddRows = false;
            this.dgvPatientScores.AllowUserToDeleteRows = false;
            this.dgvPatientScores.AllowUserToResizeRows = false;
            this.dgvPatientScores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPatientScores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPatientScores.Location = new System.Drawing.Point(0, 0);
            this.dgvPatientScores.Margin = new System.Windows.Forms.Padding(10);
            this.dgvPatientScores.Name = "dgvPatientScores";
            this.dgvPatientScores.ReadOnly = true;
            this.dgvPatientScores.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvPatientScores.Size = new System.Drawing.Size(721, 19);
            this.dgvPatientScores.TabIndex = 0;
            // 
            // grpWAList
            // 
            this.grpWAList.BackColor = System.Drawing.Color.Transparent;
            this.grpWAList.Controls.Add(this.flowLayoutPanel2);
            this.grpWAList.Controls.Add(this.flowLayoutCompGroups);
            this.grpWAList.Controls.Add(this.label4);
            this.grpWAList.Controls.Add(this.label3);
            this.grpWAList.Controls.Add(this.pnlDgvWAList);
            this.grpWAList.Controls.Add(this.label1);
            this.grpWAList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpWAList.ForeColor = System.Drawing.Color.Blue;
            this.grpWAList.Location = new System.Drawing.Point(12, 100);
            this.grpWAList.Name = "grpWAList";
            this.grpWAList.Size = new System.Drawing.Size(750, 442);
            this.grpWAList.TabIndex = 2;
            this.grpWAList.TabStop = false;
            this.grpWAList.Text = "Weighted Averages";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel2.Controls.Add(this.rdoBothAdultsChildren);
            this.flowLayoutPanel2.Controls.Add(this.rdoAdults);
            this.flowLayoutPanel2.Controls.Add(this.rdoChildren);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(16, 107);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(721, 22);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // rdoBothAdultsChildren
            // 
            this.rdoBothAdultsChildren.AutoSize = true;
            this.rdoBothAdultsChildren.BackColor = System.Drawing.Color.Transparent;
            this.rdoBothAdultsChildren.Checked = true;
            this.rdoBothAdultsChildren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoBothAdultsChildren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoBothAdultsChildren.Location = new System.Drawing.Point(3, 3);
            this.rdoBothAdultsChildren.Name = "rdoBothAdultsChildren";
            this.rdoBothAdultsChildren.Size = new System.Drawing.Size(129, 17);
            this.rdoBothAdultsChildren.TabIndex = 4;
            this.rdoBothAdultsChildren.TabStop = true;
            this.rdoBothAdultsChildren.Tag = "ALL GROUPS COMBINED";
            this.rdoBothAdultsChildren.Text = "Both Adults & Children";
            this.rdoBothAdultsChildren.UseMnemonic = false;
            this.rdoBothAdultsChildren.UseVisualStyleBackColor = false;
            this.rdoBothAdultsChildren.CheckedChanged += new System.EventHandler(this.rdoBothAdultsChildren_CheckedChanged);
            // 
            // rdoAdults
            // 
            this.rdoAdults.AutoSize = true;
            this.rdoAdults.BackColor = System.Drawing.Color.Transparent;
            this.rdoAdults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoAdults.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoAdults.Location = new System.Drawing.Point(138, 3);
            this.rdoAdults.Name = "rdoAdults";
            this.rdoAdults.Size = new System.Drawing.Size(78, 17);
            this.rdoAdults.TabIndex = 0;
            this.rdoAdults.Tag = "OLD COMPARISON GROUPS";
            this.rdoAdults.Text = "Adults Only";
            this.rdoAdults.UseVisualStyleBackColor = false;
            this.rdoAdults.CheckedChanged += new System.EventHandler(this.rdoAdults_CheckedChanged);
            // 
            // rdoChildren
            // 
            this.rdoChildren.AutoSize = true;
            this.rdoChildren.BackColor = System.Drawing.Color.Transparent;
            this.rdoChildren.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoChildren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoChildren.Location = new System.Drawing.Point(222, 3);
            this.rdoChildren.Name = "rdoChildren";
            this.rdoChildren.Size = new System.Drawing.Size(87, 17);
            this.rdoChildren.TabIndex = 5;
            this.rdoChildren.Tag = "PUBLISHED ARTICLE COMPARISON GROUPS";
            this.rdoChildren.Text = "Children Only";
            this.rdoChildren.UseVisualStyleBackColor = false;
            this.rdoChildren.CheckedChanged += new System.EventHandler(this.rdoChildren_CheckedChanged);
            // 
            // flowLayoutCompGroups
            // 
            this.flowLayoutCompGroups.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutCompGroups.Controls.Add(this.rdoAllGroups);
            this.flowLayoutCompGroups.Controls.Add(this.rdoArticleGroups);
            this.flowLayoutCompGroups.Controls.Add(this.rdoCustomGroups);
            this.flowLayoutCompGroups.Location = new System.Drawing.Point(16, 43);
            this.flowLayoutCompGroups.Name = "flowLayoutCompGroups";
            this.flowLayoutCompGroups.Size = new System.Drawing.Size(721, 48);
            this.flowLayoutCompGroups.TabIndex = 9;
            // 
            // rdoAllGroups
            // 
            this.rdoAllGroups.AutoSize = true;
            this.rdoAllGroups.BackColor = System.Drawing.Color.Transparent;
            this.rdoAllGroups.Checked = true;
            this.rdoAllGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoAllGroups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoAllGroups.Location = new System.Drawing.Point(3, 3);
            this.rdoAllGroups.Name = "rdoAllGroups";
            this.rdoAllGroups.Size = new System.Drawing.Size(36, 17);
            this.rdoAllGroups.TabIndex = 5;
            this.rdoAllGroups.TabStop = true;
            this.rdoAllGroups.Tag = "ALL GROUPS COMBINED";
            this.rdoAllGroups.Text = "All";
            this.rdoAllGroups.UseVisualStyleBackColor = false;
            this.rdoAllGroups.CheckedChanged += new System.EventHandler(this.rdoAllGroups_CheckedChanged);
            // 
            // rdoArticleGroups
            // 
            this.rdoArticleGroups.AutoSize = true;
            this.rdoArticleGroups.BackColor = System.Drawing.Color.Transparent;
            this.rdoArticleGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoArticleGroups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoArticleGroups.Location = new System.Drawing.Point(45, 3);
            this.rdoArticleGroups.Name = "rdoArticleGroups";
            this.rdoArticleGroups.Size = new System.Drawing.Size(140, 17);
            this.rdoArticleGroups.TabIndex = 6;
            this.rdoArticleGroups.Tag = "Groups";
            this.rdoArticleGroups.Text = "Published Article Groups";
            this.rdoArticleGroups.UseVisualStyleBackColor = false;
            this.rdoArticleGroups.CheckedChanged += new System.EventHandler(this.rdoArticleGroups_CheckedChanged);
            // 
            // rdoCustomGroups
            // 
            this.rdoCustomGroups.AutoSize = true;
            this.rdoCustomGroups.BackColor = System.Drawing.Color.Transparent;
            this.rdoCustomGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoCustomGroups.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoCustomGroups.Location = new System.Drawing.Point(191, 3);
            this.rdoCustomGroups.Name = "rdoCustomGroups";
            this.rdoCustomGroups.Size = new System.Drawing.Size(155, 17);
            this.rdoCustomGroups.TabIndex = 7;
            this.rdoCustomGroups.Tag = "ALL GROUPS COMBINED";
            this.rdoCustomGroups.Text = "Custom Comparison Groups";
            this.rdoCustomGroups.UseVisualStyleBackColor = false;
            this.rdoCustomGroups.CheckedChanged += new System.EventHandler(this.rdoCustomGroups_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(13, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(191, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Please filter by Adults, Children or Both:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(19, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(611, 65);
            this.label3.TabIndex = 5;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // pnlDgvWAList
            // 
            this.pnlDgvWAList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDgvWAList.Controls.Add(this.dgvWAList);
            this.pnlDgvWAList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlDgvWAList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlDgvWAList.Location = new System.Drawing.Point(16, 210);
            this.pnlDgvWAList.Margin = new System.Windows.Forms.Padding(10);
            this.pnlDgvWAList.Name = "pnlDgvWAList";
            this.pnlDgvWAList.Size = new System.Drawing.Size(721, 220);
            this.pnlDgvWAList.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(13, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(451, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Please select which Comparison Groups you would like to have sorted by Weighted Av" +
    "erages:";
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.Document = this.printDoc;
            this.printDialog1.ShowHelp = true;
            this.printDialog1.UseEXDialog = true;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDoc;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // pageSetupDialog1
            // 
            this.pageSetupDialog1.Document = this.printDoc;
            // 
            // WeightedAvgList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 554);
            this.Controls.Add(this.grpWAList);
            this.Controls.Add(this.grpPatient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeightedAvgList";
            this.ShowInTaskbar = false;
            this.Text = "Weighted Averages";
            this.Load += new System.EventHandler(this.WeightedAvgList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWAList)).EndInit();
            this.grpPatient.ResumeLayout(false);
            this.pnlDgvPatientScores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientScores)).EndInit();
            this.grpWAList.ResumeLayout(false);
            this.grpWAList.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutCompGroups.ResumeLayout(false);
            this.flowLayoutCompGroups.PerformLayout();
            this.pnlDgvWAList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Selects the source PopulateDGV loads: every group, the groups of one root category,
        /// published-article groups, or custom groups. All is the default value of a new field.
        /// </summary>
        public enum WhichData
        {
            All,
            CompGroups,
            PublishedArticles,
            CustomGroups
        }
    }
}
