namespace AI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportMci = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportAllData = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.patientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInterpret = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowStats = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTestCreditsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdministrativeInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutLanveNexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus_CreditsRemaining = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblFilter = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnNameSearch = new System.Windows.Forms.Button();
            this.listBoxPatients = new System.Windows.Forms.ListBox();
            this.lblSameLastName = new System.Windows.Forms.Label();
            this.chkdListBox = new System.Windows.Forms.CheckedListBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lblCurrPatient = new System.Windows.Forms.Label();
            this.btnInterpret = new System.Windows.Forms.Button();
            this.tablePatient = new System.Windows.Forms.TableLayoutPanel();
            this.lblPatientWMT = new System.Windows.Forms.Label();
            this.dgvPatientWMT = new System.Windows.Forms.DataGridView();
            this.dgvWmt_CheckBoxes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblPatientMSVT = new System.Windows.Forms.Label();
            this.dgvPatientMSVT = new System.Windows.Forms.DataGridView();
            this.dgvMsvt_CheckBoxes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblPatientNVMSVT = new System.Windows.Forms.Label();
            this.dgvPatientNVMSVT = new System.Windows.Forms.DataGridView();
            this.dgvNvMsvt_CheckBoxes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblPatientMCI = new System.Windows.Forms.Label();
            this.dgvPatientMCI = new System.Windows.Forms.DataGridView();
            this.dgvMci_CheckBoxes = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabControlData = new System.Windows.Forms.TabControl();
            this.tabWMT = new System.Windows.Forms.TabPage();
            this.dgvWMT = new System.Windows.Forms.DataGridView();
            this.statusLabelWMT = new System.Windows.Forms.Label();
            this.tabMSVT = new System.Windows.Forms.TabPage();
            this.dgvMSVT = new System.Windows.Forms.DataGridView();
            this.statusLabelMSVT = new System.Windows.Forms.Label();
            this.tabNVMSVT = new System.Windows.Forms.TabPage();
            this.dgvNVMSVT = new System.Windows.Forms.DataGridView();
            this.statusLabelNVMSVT = new System.Windows.Forms.Label();
            this.tabMCI = new System.Windows.Forms.TabPage();
            this.dgvMCI = new System.Windows.Forms.DataGridView();
            this.statusLabelMCI = new System.Windows.Forms.Label();
            this.bindSrc_WMT = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrc_MSVT = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrc_NVMSVT = new System.Windows.Forms.BindingSource(this.components);
            this.bindSrc_MCI = new System.Windows.Forms.BindingSource(this.components);
            this.timerSplashScreen = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tablePatient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientWMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientNVMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientMCI)).BeginInit();
            this.tabControlData.SuspendLayout();
            this.tabWMT.SuspendLayout();
            this.tabMSVT.SuspendLayout();
            this.tabNVMSVT.SuspendLayout();
            this.tabMCI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNVMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMCI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_WMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_MSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_NVMSVT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_MCI)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.patientToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuImportMci,
            this.mnuRefresh,
            this.mnuExportAllData,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // mnuImportMci
            // 
            this.mnuImportMci.Name = "mnuImportMci";
            this.mnuImportMci.Text = "&Import MCI Data File...";
            this.mnuImportMci.Click += new System.EventHandler(this.importFiles_Click);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnuRefresh.Text = "&Refresh Data";
            this.mnuRefresh.Click += new System.EventHandler(this.btnWmtRefresh_Click);
            // 
            // mnuExportAllData
            // 
            this.mnuExportAllData.Name = "mnuExportAllData";
            this.mnuExportAllData.Text = "&Export All Data (SPSS)...";
            this.mnuExportAllData.Click += new System.EventHandler(this.mnuExportAllData_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // patientToolStripMenuItem
            // 
            this.patientToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInterpret,
            this.mnuShowStats});
            this.patientToolStripMenuItem.Name = "patientToolStripMenuItem";
            this.patientToolStripMenuItem.Text = "&Patient";
            // 
            // mnuInterpret
            // 
            this.mnuInterpret.Enabled = false;
            this.mnuInterpret.Name = "mnuInterpret";
            this.mnuInterpret.Text = "&Interpret";
            this.mnuInterpret.Click += new System.EventHandler(this.mnuInterpret_Click);
            // 
            // mnuShowStats
            // 
            this.mnuShowStats.Name = "mnuShowStats";
            this.mnuShowStats.Text = "&Statistics...";
            this.mnuShowStats.Click += new System.EventHandler(this.mnuShowStats_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTestCreditsToolStripMenuItem,
            this.changePasswordToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options";
            // 
            // addTestCreditsToolStripMenuItem
            // 
            this.addTestCreditsToolStripMenuItem.Name = "addTestCreditsToolStripMenuItem";
            this.addTestCreditsToolStripMenuItem.Text = "&Add Test Credits...";
            this.addTestCreditsToolStripMenuItem.Click += new System.EventHandler(this.addTestCreditsToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Text = "&Change Password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAdministrativeInfo,
            this.aboutLanveNexToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // mnuAdministrativeInfo
            // 
            this.mnuAdministrativeInfo.Name = "mnuAdministrativeInfo";
            this.mnuAdministrativeInfo.Text = "Administrative &Information...";
            this.mnuAdministrativeInfo.Click += new System.EventHandler(this.mnuAdministrativeInfo_Click);
            // 
            // aboutLanveNexToolStripMenuItem
            // 
            this.aboutLanveNexToolStripMenuItem.Name = "aboutLanveNexToolStripMenuItem";
            this.aboutLanveNexToolStripMenuItem.Text = "&About AI...";
            this.aboutLanveNexToolStripMenuItem.Click += new System.EventHandler(this.aboutLanveNexToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus_CreditsRemaining});
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1000, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatus_CreditsRemaining
            // 
            this.toolStripStatus_CreditsRemaining.Name = "toolStripStatus_CreditsRemaining";
            this.toolStripStatus_CreditsRemaining.Text = "Credits Remaining:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.listBoxPatients);
            this.splitContainer1.Panel1.Controls.Add(this.lblSameLastName);
            this.splitContainer1.Panel1.Controls.Add(this.chkdListBox);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefresh);
            this.splitContainer1.Panel1.Controls.Add(this.btnNameSearch);
            this.splitContainer1.Panel1.Controls.Add(this.txtFilter);
            this.splitContainer1.Panel1.Controls.Add(this.lblFilter);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 654);
            this.splitContainer1.SplitterDistance = 230;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.Location = new System.Drawing.Point(6, 9);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Text = "Find patient:";
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.Location = new System.Drawing.Point(6, 27);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(140, 20);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.TextChanged += new System.EventHandler(this.txtFilter_TextChanged);
            // 
            // btnNameSearch
            // 
            this.btnNameSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNameSearch.Location = new System.Drawing.Point(150, 25);
            this.btnNameSearch.Name = "btnNameSearch";
            this.btnNameSearch.Size = new System.Drawing.Size(75, 23);
            this.btnNameSearch.TabIndex = 1;
            this.btnNameSearch.Text = "Show All";
            this.btnNameSearch.UseVisualStyleBackColor = true;
            this.btnNameSearch.Click += new System.EventHandler(this.btnNameSearch_Click);
            // 
            // listBoxPatients
            // 
            this.listBoxPatients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxPatients.IntegralHeight = false;
            this.listBoxPatients.Location = new System.Drawing.Point(6, 54);
            this.listBoxPatients.Name = "listBoxPatients";
            this.listBoxPatients.Size = new System.Drawing.Size(219, 400);
            this.listBoxPatients.Sorted = true;
            this.listBoxPatients.TabIndex = 2;
            this.listBoxPatients.SelectedIndexChanged += new System.EventHandler(this.listBoxPatients_SelectedIndexChanged);
            // 
            // lblSameLastName
            // 
            this.lblSameLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSameLastName.AutoSize = true;
            this.lblSameLastName.BackColor = System.Drawing.Color.Transparent;
            this.lblSameLastName.Location = new System.Drawing.Point(6, 460);
            this.lblSameLastName.Name = "lblSameLastName";
            this.lblSameLastName.Text = "Combine with (same last name):";
            // 
            // chkdListBox
            // 
            this.chkdListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chkdListBox.IntegralHeight = false;
            this.chkdListBox.Location = new System.Drawing.Point(6, 478);
            this.chkdListBox.Name = "chkdListBox";
            this.chkdListBox.Size = new System.Drawing.Size(219, 130);
            this.chkdListBox.TabIndex = 3;
            this.chkdListBox.SelectedIndexChanged += new System.EventHandler(this.chkdListBox_SelectedIndexChanged);
            this.chkdListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chkdListBox_MouseDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(6, 618);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(219, 28);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh Data";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tablePatient);
            this.splitContainer2.Panel1.Controls.Add(this.btnInterpret);
            this.splitContainer2.Panel1.Controls.Add(this.lblCurrPatient);
            this.splitContainer2.Panel2.Controls.Add(this.tabControlData);
            this.splitContainer2.Size = new System.Drawing.Size(766, 654);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;
            // 
            // lblCurrPatient
            // 
            this.lblCurrPatient.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblCurrPatient.Location = new System.Drawing.Point(6, 6);
            this.lblCurrPatient.Name = "lblCurrPatient";
            this.lblCurrPatient.Size = new System.Drawing.Size(560, 24);
            // 
            // btnInterpret
            // 
            this.btnInterpret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInterpret.Enabled = false;
            this.btnInterpret.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.btnInterpret.Location = new System.Drawing.Point(640, 3);
            this.btnInterpret.Name = "btnInterpret";
            this.btnInterpret.Size = new System.Drawing.Size(120, 30);
            this.btnInterpret.TabIndex = 1;
            this.btnInterpret.Text = "Interpret";
            this.btnInterpret.UseVisualStyleBackColor = true;
            this.btnInterpret.Click += new System.EventHandler(this.btnInterpret_Click);
            // 
            // tablePatient
            // 
            this.tablePatient.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tablePatient.BackColor = System.Drawing.Color.Transparent;
            this.tablePatient.ColumnCount = 1;
            this.tablePatient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePatient.Controls.Add(this.lblPatientWMT, 0, 0);
            this.tablePatient.Controls.Add(this.dgvPatientWMT, 0, 1);
            this.tablePatient.Controls.Add(this.lblPatientMSVT, 0, 2);
            this.tablePatient.Controls.Add(this.dgvPatientMSVT, 0, 3);
            this.tablePatient.Controls.Add(this.lblPatientNVMSVT, 0, 4);
            this.tablePatient.Controls.Add(this.dgvPatientNVMSVT, 0, 5);
            this.tablePatient.Controls.Add(this.lblPatientMCI, 0, 6);
            this.tablePatient.Controls.Add(this.dgvPatientMCI, 0, 7);
            this.tablePatient.Location = new System.Drawing.Point(3, 36);
            this.tablePatient.Name = "tablePatient";
            this.tablePatient.RowCount = 8;
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePatient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tablePatient.Size = new System.Drawing.Size(760, 360);
            this.tablePatient.TabIndex = 2;
            // 
            // lblPatientWMT
            // 
            this.lblPatientWMT.AutoSize = true;
            this.lblPatientWMT.Name = "lblPatientWMT";
            this.lblPatientWMT.Text = "WMT";
            // 
            // dgvPatientWMT
            // 
            this.dgvPatientWMT.AllowUserToAddRows = false;
            this.dgvPatientWMT.AllowUserToDeleteRows = false;
            this.dgvPatientWMT.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPatientWMT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvWmt_CheckBoxes});
            this.dgvPatientWMT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatientWMT.Name = "dgvPatientWMT";
            this.dgvPatientWMT.RowHeadersVisible = false;
            this.dgvPatientWMT.TabIndex = 0;
            this.dgvPatientWMT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientWMT_CellContentClick);
            this.dgvPatientWMT.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
            // 
            // dgvWmt_CheckBoxes
            // 
            this.dgvWmt_CheckBoxes.CellTemplate = new CheckBoxCell();
            this.dgvWmt_CheckBoxes.FalseValue = 0;
            this.dgvWmt_CheckBoxes.HeaderText = "";
            this.dgvWmt_CheckBoxes.Name = "dgvWmt_CheckBoxes";
            this.dgvWmt_CheckBoxes.TrueValue = 1;
            this.dgvWmt_CheckBoxes.Width = 30;
            // 
            // lblPatientMSVT
            // 
            this.lblPatientMSVT.AutoSize = true;
            this.lblPatientMSVT.Name = "lblPatientMSVT";
            this.lblPatientMSVT.Text = "MSVT";
            // 
            // dgvPatientMSVT
            // 
            this.dgvPatientMSVT.AllowUserToAddRows = false;
            this.dgvPatientMSVT.AllowUserToDeleteRows = false;
            this.dgvPatientMSVT.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPatientMSVT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMsvt_CheckBoxes});
            this.dgvPatientMSVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatientMSVT.Name = "dgvPatientMSVT";
            this.dgvPatientMSVT.RowHeadersVisible = false;
            this.dgvPatientMSVT.TabIndex = 1;
            this.dgvPatientMSVT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientMSVT_CellContentClick);
            this.dgvPatientMSVT.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
            // 
            // dgvMsvt_CheckBoxes
            // 
            this.dgvMsvt_CheckBoxes.CellTemplate = new CheckBoxCell();
            this.dgvMsvt_CheckBoxes.FalseValue = 0;
            this.dgvMsvt_CheckBoxes.HeaderText = "";
            this.dgvMsvt_CheckBoxes.Name = "dgvMsvt_CheckBoxes";
            this.dgvMsvt_CheckBoxes.TrueValue = 1;
            this.dgvMsvt_CheckBoxes.Width = 30;
            // 
            // lblPatientNVMSVT
            // 
            this.lblPatientNVMSVT.AutoSize = true;
            this.lblPatientNVMSVT.Name = "lblPatientNVMSVT";
            this.lblPatientNVMSVT.Text = "NV-MSVT";
            // 
            // dgvPatientNVMSVT
            // 
            this.dgvPatientNVMSVT.AllowUserToAddRows = false;
            this.dgvPatientNVMSVT.AllowUserToDeleteRows = false;
            this.dgvPatientNVMSVT.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPatientNVMSVT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvNvMsvt_CheckBoxes});
            this.dgvPatientNVMSVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatientNVMSVT.Name = "dgvPatientNVMSVT";
            this.dgvPatientNVMSVT.RowHeadersVisible = false;
            this.dgvPatientNVMSVT.TabIndex = 2;
            this.dgvPatientNVMSVT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientNVMSVT_CellContentClick);
            this.dgvPatientNVMSVT.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
            // 
            // dgvNvMsvt_CheckBoxes
            // 
            this.dgvNvMsvt_CheckBoxes.CellTemplate = new CheckBoxCell();
            this.dgvNvMsvt_CheckBoxes.FalseValue = 0;
            this.dgvNvMsvt_CheckBoxes.HeaderText = "";
            this.dgvNvMsvt_CheckBoxes.Name = "dgvNvMsvt_CheckBoxes";
            this.dgvNvMsvt_CheckBoxes.TrueValue = 1;
            this.dgvNvMsvt_CheckBoxes.Width = 30;
            // 
            // lblPatientMCI
            // 
            this.lblPatientMCI.AutoSize = true;
            this.lblPatientMCI.Name = "lblPatientMCI";
            this.lblPatientMCI.Text = "MCI";
            // 
            // dgvPatientMCI
            // 
            this.dgvPatientMCI.AllowUserToAddRows = false;
            this.dgvPatientMCI.AllowUserToDeleteRows = false;
            this.dgvPatientMCI.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvPatientMCI.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvMci_CheckBoxes});
            this.dgvPatientMCI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPatientMCI.Name = "dgvPatientMCI";
            this.dgvPatientMCI.RowHeadersVisible = false;
            this.dgvPatientMCI.TabIndex = 3;
            this.dgvPatientMCI.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPatientMCI_CellContentClick);
            this.dgvPatientMCI.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
            // 
            // dgvMci_CheckBoxes
            // 
            this.dgvMci_CheckBoxes.CellTemplate = new CheckBoxCell();
            this.dgvMci_CheckBoxes.FalseValue = 0;
            this.dgvMci_CheckBoxes.HeaderText = "";
            this.dgvMci_CheckBoxes.Name = "dgvMci_CheckBoxes";
            this.dgvMci_CheckBoxes.TrueValue = 1;
            this.dgvMci_CheckBoxes.Width = 30;
            // 
            // tabControlData
            // 
            this.tabControlData.Controls.Add(this.tabWMT);
            this.tabControlData.Controls.Add(this.tabMSVT);
            this.tabControlData.Controls.Add(this.tabNVMSVT);
            this.tabControlData.Controls.Add(this.tabMCI);
            this.tabControlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlData.Name = "tabControlData";
            this.tabControlData.SelectedIndex = 0;
            this.tabControlData.TabIndex = 0;
            // 
            // tabWMT
            // 
            this.tabWMT.Controls.Add(this.dgvWMT);
            this.tabWMT.Controls.Add(this.statusLabelWMT);
            this.tabWMT.Name = "tabWMT";
            this.tabWMT.Text = "WMT";
            this.tabWMT.UseVisualStyleBackColor = true;
            this.tabWMT.Paint += new System.Windows.Forms.PaintEventHandler(this.tabWMT_Paint);
            // 
            // dgvWMT
            // 
            this.dgvWMT.AllowUserToAddRows = false;
            this.dgvWMT.AllowUserToDeleteRows = false;
            this.dgvWMT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvWMT.Name = "dgvWMT";
            this.dgvWMT.ReadOnly = true;
            this.dgvWMT.TabIndex = 0;
            // 
            // statusLabelWMT
            // 
            this.statusLabelWMT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabelWMT.Name = "statusLabelWMT";
            this.statusLabelWMT.Size = new System.Drawing.Size(750, 18);
            // 
            // tabMSVT
            // 
            this.tabMSVT.Controls.Add(this.dgvMSVT);
            this.tabMSVT.Controls.Add(this.statusLabelMSVT);
            this.tabMSVT.Name = "tabMSVT";
            this.tabMSVT.Text = "MSVT";
            this.tabMSVT.UseVisualStyleBackColor = true;
            // 
            // dgvMSVT
            // 
            this.dgvMSVT.AllowUserToAddRows = false;
            this.dgvMSVT.AllowUserToDeleteRows = false;
            this.dgvMSVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMSVT.Name = "dgvMSVT";
            this.dgvMSVT.ReadOnly = true;
            this.dgvMSVT.TabIndex = 0;
            // 
            // statusLabelMSVT
            // 
            this.statusLabelMSVT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabelMSVT.Name = "statusLabelMSVT";
            this.statusLabelMSVT.Size = new System.Drawing.Size(750, 18);
            // 
            // tabNVMSVT
            // 
            this.tabNVMSVT.Controls.Add(this.dgvNVMSVT);
            this.tabNVMSVT.Controls.Add(this.statusLabelNVMSVT);
            this.tabNVMSVT.Name = "tabNVMSVT";
            this.tabNVMSVT.Text = "NV-MSVT";
            this.tabNVMSVT.UseVisualStyleBackColor = true;
            // 
            // dgvNVMSVT
            // 
            this.dgvNVMSVT.AllowUserToAddRows = false;
            this.dgvNVMSVT.AllowUserToDeleteRows = false;
            this.dgvNVMSVT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvNVMSVT.Name = "dgvNVMSVT";
            this.dgvNVMSVT.ReadOnly = true;
            this.dgvNVMSVT.TabIndex = 0;
            // 
            // statusLabelNVMSVT
            // 
            this.statusLabelNVMSVT.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabelNVMSVT.Name = "statusLabelNVMSVT";
            this.statusLabelNVMSVT.Size = new System.Drawing.Size(750, 18);
            // 
            // tabMCI
            // 
            this.tabMCI.Controls.Add(this.dgvMCI);
            this.tabMCI.Controls.Add(this.statusLabelMCI);
            this.tabMCI.Name = "tabMCI";
            this.tabMCI.Text = "MCI";
            this.tabMCI.UseVisualStyleBackColor = true;
            // 
            // dgvMCI
            // 
            this.dgvMCI.AllowUserToAddRows = false;
            this.dgvMCI.AllowUserToDeleteRows = false;
            this.dgvMCI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMCI.Name = "dgvMCI";
            this.dgvMCI.ReadOnly = true;
            this.dgvMCI.TabIndex = 0;
            // 
            // statusLabelMCI
            // 
            this.statusLabelMCI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusLabelMCI.Name = "statusLabelMCI";
            this.statusLabelMCI.Size = new System.Drawing.Size(750, 18);
            // 
            // timerSplashScreen
            // 
            this.timerSplashScreen.Interval = 4000;
            this.timerSplashScreen.Tick += new System.EventHandler(this.timerSplashScreen_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Color1 = System.Drawing.SystemColors.Control;
            this.Color2 = System.Drawing.Color.SlateGray;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AI";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tablePatient.ResumeLayout(false);
            this.tablePatient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientWMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientNVMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatientMCI)).EndInit();
            this.tabControlData.ResumeLayout(false);
            this.tabWMT.ResumeLayout(false);
            this.tabMSVT.ResumeLayout(false);
            this.tabNVMSVT.ResumeLayout(false);
            this.tabMCI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNVMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMCI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_WMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_MSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_NVMSVT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrc_MCI)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuImportMci;
        private System.Windows.Forms.ToolStripMenuItem mnuRefresh;
        private System.Windows.Forms.ToolStripMenuItem mnuExportAllData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem patientToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuInterpret;
        private System.Windows.Forms.ToolStripMenuItem mnuShowStats;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTestCreditsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuAdministrativeInfo;
        private System.Windows.Forms.ToolStripMenuItem aboutLanveNexToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_CreditsRemaining;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnNameSearch;
        private System.Windows.Forms.ListBox listBoxPatients;
        private System.Windows.Forms.Label lblSameLastName;
        private System.Windows.Forms.CheckedListBox chkdListBox;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label lblCurrPatient;
        private System.Windows.Forms.Button btnInterpret;
        private System.Windows.Forms.TableLayoutPanel tablePatient;
        private System.Windows.Forms.Label lblPatientWMT;
        private System.Windows.Forms.DataGridView dgvPatientWMT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvWmt_CheckBoxes;
        private System.Windows.Forms.Label lblPatientMSVT;
        private System.Windows.Forms.DataGridView dgvPatientMSVT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvMsvt_CheckBoxes;
        private System.Windows.Forms.Label lblPatientNVMSVT;
        private System.Windows.Forms.DataGridView dgvPatientNVMSVT;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvNvMsvt_CheckBoxes;
        private System.Windows.Forms.Label lblPatientMCI;
        private System.Windows.Forms.DataGridView dgvPatientMCI;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvMci_CheckBoxes;
        private System.Windows.Forms.TabControl tabControlData;
        private System.Windows.Forms.TabPage tabWMT;
        private System.Windows.Forms.DataGridView dgvWMT;
        private System.Windows.Forms.Label statusLabelWMT;
        private System.Windows.Forms.TabPage tabMSVT;
        private System.Windows.Forms.DataGridView dgvMSVT;
        private System.Windows.Forms.Label statusLabelMSVT;
        private System.Windows.Forms.TabPage tabNVMSVT;
        private System.Windows.Forms.DataGridView dgvNVMSVT;
        private System.Windows.Forms.Label statusLabelNVMSVT;
        private System.Windows.Forms.TabPage tabMCI;
        private System.Windows.Forms.DataGridView dgvMCI;
        private System.Windows.Forms.Label statusLabelMCI;
        private System.Windows.Forms.BindingSource bindSrc_WMT;
        private System.Windows.Forms.BindingSource bindSrc_MSVT;
        private System.Windows.Forms.BindingSource bindSrc_NVMSVT;
        private System.Windows.Forms.BindingSource bindSrc_MCI;
        private System.Windows.Forms.Timer timerSplashScreen;
    }
}
