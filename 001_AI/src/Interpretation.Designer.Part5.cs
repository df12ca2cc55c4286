namespace AI
{
    public partial class Interpretation
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Interpretation));
            this.chkMci_Notable.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_Top4Scales.AutoSize = true;
            this.chkMci_Top4Scales.Location = new System.Drawing.Point(20, 156);
            this.chkMci_Top4Scales.Name = "chkMci_Top4Scales";
            this.chkMci_Top4Scales.Size = new System.Drawing.Size(143, 17);
            this.chkMci_Top4Scales.TabIndex = 7;
            this.chkMci_Top4Scales.Text = "6)  Top four scale scores";
            this.chkMci_Top4Scales.UseVisualStyleBackColor = true;
            this.chkMci_Top4Scales.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_Plausibility.AutoSize = true;
            this.chkMci_Plausibility.Location = new System.Drawing.Point(20, 133);
            this.chkMci_Plausibility.Name = "chkMci_Plausibility";
            this.chkMci_Plausibility.Size = new System.Drawing.Size(310, 17);
            this.chkMci_Plausibility.TabIndex = 6;
            this.chkMci_Plausibility.Text = "5)  Scores on plausible and implausible subscales of the MCI";
            this.chkMci_Plausibility.UseVisualStyleBackColor = true;
            this.chkMci_Plausibility.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_SevereTBI.AutoSize = true;
            this.chkMci_SevereTBI.Location = new System.Drawing.Point(20, 110);
            this.chkMci_SevereTBI.Name = "chkMci_SevereTBI";
            this.chkMci_SevereTBI.Size = new System.Drawing.Size(521, 17);
            this.chkMci_SevereTBI.TabIndex = 5;
            this.chkMci_SevereTBI.Text = "4)  Overall level of memory complaints relative to patients with severe TBI and o" +
                "ther neurological diseases";
            this.chkMci_SevereTBI.UseVisualStyleBackColor = true;
            this.chkMci_SevereTBI.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_PatientGroups.AutoSize = true;
            this.chkMci_PatientGroups.Location = new System.Drawing.Point(20, 88);
            this.chkMci_PatientGroups.Name = "chkMci_PatientGroups";
            this.chkMci_PatientGroups.Size = new System.Drawing.Size(454, 17);
            this.chkMci_PatientGroups.TabIndex = 4;
            this.chkMci_PatientGroups.Text = "3)  Overall level of memory complaints relative to patient groups (Weighted Avera" +
                "ge values)";
            this.chkMci_PatientGroups.UseVisualStyleBackColor = true;
            this.chkMci_PatientGroups.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_HealthyAdults.AutoSize = true;
            this.chkMci_HealthyAdults.Location = new System.Drawing.Point(20, 65);
            this.chkMci_HealthyAdults.Name = "chkMci_HealthyAdults";
            this.chkMci_HealthyAdults.Size = new System.Drawing.Size(320, 17);
            this.chkMci_HealthyAdults.TabIndex = 3;
            this.chkMci_HealthyAdults.Text = "2)  Overall level of memory complaints relative to healthy adults";
            this.chkMci_HealthyAdults.UseVisualStyleBackColor = true;
            this.chkMci_HealthyAdults.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.chkMci_Overall.AutoSize = true;
            this.chkMci_Overall.Location = new System.Drawing.Point(20, 42);
            this.chkMci_Overall.Name = "chkMci_Overall";
            this.chkMci_Overall.Size = new System.Drawing.Size(382, 17);
            this.chkMci_Overall.TabIndex = 2;
            this.chkMci_Overall.Text = "1)  Overall memory complaints and levels of effort on Symptom Validity Tests";
            this.chkMci_Overall.UseVisualStyleBackColor = true;
            this.chkMci_Overall.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);

            this.btnMciShowReport.Location = new System.Drawing.Point(20, 450);
            this.btnMciShowReport.Name = "btnMciShowReport";
            this.btnMciShowReport.Size = new System.Drawing.Size(733, 38);
            this.btnMciShowReport.TabIndex = 91;
            this.btnMciShowReport.Text = "Show Report(s)";
            this.btnMciShowReport.UseVisualStyleBackColor = true;
            this.btnMciShowReport.Click += new System.EventHandler(this.btnMciShowReport_Click);

            this.menuMci.AllowMerge = false;
            this.menuMci.BackColor = System.Drawing.SystemColors.Control;
            this.menuMci.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMci_Reporting});
            this.menuMci.Location = new System.Drawing.Point(0, 0);
            this.menuMci.Name = "menuMci";
            this.menuMci.Size = new System.Drawing.Size(777, 24);
            this.menuMci.TabIndex = 86;
            this.menuMci.Text = "menuStrip2";

            this.menuMci_Reporting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMci_SelectReport,
            this.toolStripSeparator9,
            this.menuMci_Print,
            this.menuMci_PrintPreview,
            this.menuMci_PageSetup});
            this.menuMci_Reporting.Enabled = false;
            this.menuMci_Reporting.Name = "menuMci_Reporting";
            this.menuMci_Reporting.Size = new System.Drawing.Size(71, 20);
            this.menuMci_Reporting.Text = "&Reporting";
            this.menuMci_Reporting.DropDownOpening += new System.EventHandler(this.toolStripMenuItem40_DropDownOpening);

            this.menuMci_SelectReport.Name = "menuMci_SelectReport";
            this.menuMci_SelectReport.Size = new System.Drawing.Size(156, 22);
            this.menuMci_SelectReport.Text = "&Select Report(s)";
            this.menuMci_SelectReport.Click += new System.EventHandler(this.menuMci_SelectReport_Click);

            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(153, 6);

            this.menuMci_Print.Name = "menuMci_Print";
            this.menuMci_Print.Size = new System.Drawing.Size(156, 22);
            this.menuMci_Print.Text = "&Print Report...";
            this.menuMci_Print.Click += new System.EventHandler(this.menuMci_Print_Click);

            this.menuMci_PrintPreview.Name = "menuMci_PrintPreview";
            this.menuMci_PrintPreview.Size = new System.Drawing.Size(156, 22);
            this.menuMci_PrintPreview.Text = "Print P&review...";
            this.menuMci_PrintPreview.Click += new System.EventHandler(this.menuMci_PrintPreview_Click);

            this.menuMci_PageSetup.Name = "menuMci_PageSetup";
            this.menuMci_PageSetup.Size = new System.Drawing.Size(156, 22);
            this.menuMci_PageSetup.Text = "Page &Setup...";
            this.menuMci_PageSetup.Click += new System.EventHandler(this.menuMci_PageSetup_Click);

            this.pnlRdoButtons.Controls.Add(this.rdoCompleteReport);
            this.pnlRdoButtons.Controls.Add(this.rdoCondensedReport);
            this.pnlRdoButtons.Location = new System.Drawing.Point(6, 63);
            this.pnlRdoButtons.Name = "pnlRdoButtons";
            this.pnlRdoButtons.Size = new System.Drawing.Size(176, 92);
            this.pnlRdoButtons.TabIndex = 92;

            this.rdoCompleteReport.AutoSize = true;
            this.rdoCompleteReport.Location = new System.Drawing.Point(37, 69);
            this.rdoCompleteReport.Name = "rdoCompleteReport";
            this.rdoCompleteReport.Size = new System.Drawing.Size(104, 17);
            this.rdoCompleteReport.TabIndex = 1;
            this.rdoCompleteReport.Text = "Complete Report";
            this.rdoCompleteReport.UseVisualStyleBackColor = true;
            this.rdoCompleteReport.CheckedChanged += new System.EventHandler(this.rdosMciReport_CheckedChanged);

            this.rdoCondensedReport.AutoSize = true;
            this.rdoCondensedReport.Checked = true;
            this.rdoCondensedReport.Location = new System.Drawing.Point(37, 3);
            this.rdoCondensedReport.Name = "rdoCondensedReport";
            this.rdoCondensedReport.Size = new System.Drawing.Size(114, 17);
            this.rdoCondensedReport.TabIndex = 0;
            this.rdoCondensedReport.TabStop = true;
            this.rdoCondensedReport.Text = "Condensed Report";
            this.rdoCondensedReport.UseVisualStyleBackColor = true;
            this.rdoCondensedReport.CheckedChanged += new System.EventHandler(this.rdosMciReport_CheckedChanged);

            this.rchTxtMciReport.BackColor = System.Drawing.SystemColors.Window;
            this.rchTxtMciReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchTxtMciReport.Location = new System.Drawing.Point(3, 3);
            this.rchTxtMciReport.Name = "rchTxtMciReport";
            this.rchTxtMciReport.Size = new System.Drawing.Size(770, 455);
            this.rchTxtMciReport.TabIndex = 93;
            this.rchTxtMciReport.Text = "";

            this.pnlDgvMci.Controls.Add(this.dgvMci);
            this.pnlDgvMci.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDgvMci.Location = new System.Drawing.Point(3, 458);
            this.pnlDgvMci.Name = "pnlDgvMci";
            this.pnlDgvMci.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pnlDgvMci.Size = new System.Drawing.Size(770, 50);
            this.pnlDgvMci.TabIndex = 12;

            this.dgvMci.AllowUserToAddRows = false;
            this.dgvMci.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMci.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMci.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMci.Location = new System.Drawing.Point(3, 3);
            this.dgvMci.Name = "dgvMci";
            this.dgvMci.ReadOnly = true;
            this.dgvMci.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMci.Size = new System.Drawing.Size(764, 47);
            this.dgvMci.TabIndex = 93;

            this.tabGMIP.Controls.Add(this.menuGmip);
            this.tabGMIP.Controls.Add(this.rchTextGmip);
            this.tabGMIP.Location = new System.Drawing.Point(4, 22);
            this.tabGMIP.Name = "tabGMIP";
            this.tabGMIP.Size = new System.Drawing.Size(776, 511);
            this.tabGMIP.TabIndex = 8;
            this.tabGMIP.Text = "GMIP";
            this.tabGMIP.UseVisualStyleBackColor = true;

            this.menuGmip.AllowMerge = false;
            this.menuGmip.BackColor = System.Drawing.SystemColors.Control;
            this.menuGmip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gMIPToolStripMenuItem});
            this.menuGmip.Location = new System.Drawing.Point(0, 0);
            this.menuGmip.Name = "menuGmip";
            this.menuGmip.Size = new System.Drawing.Size(776, 24);
            this.menuGmip.TabIndex = 32;
            this.menuGmip.Text = "menuStrip2";

            this.gMIPToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuGmip_Print,
            this.menuGmip_PrintPreview,
            this.menuGmip_PageSetup});
            this.gMIPToolStripMenuItem.Name = "gMIPToolStripMenuItem";
            this.gMIPToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.gMIPToolStripMenuItem.Text = "&GMIP";

            this.menuGmip_Print.Name = "menuGmip_Print";
            this.menuGmip_Print.Size = new System.Drawing.Size(152, 22);
            this.menuGmip_Print.Text = "&Print GMIP...";
            this.menuGmip_Print.Click += new System.EventHandler(this.gmipPrint_Click);

            this.menuGmip_PrintPreview.Name = "menuGmip_PrintPreview";
            this.menuGmip_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuGmip_PrintPreview.Text = "Print P&review...";
            this.menuGmip_PrintPreview.Click += new System.EventHandler(this.gmipPrintPreview_Click);

            this.menuGmip_PageSetup.Name = "menuGmip_PageSetup";
            this.menuGmip_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuGmip_PageSetup.Text = "Page &Setup...";
            this.menuGmip_PageSetup.Click += new System.EventHandler(this.gmipPageSetup_Click);
 
            this.rchTextGmip.BackColor = System.Drawing.SystemColors.Window;
            this.rchTextGmip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchTextGmip.Location = new System.Drawing.Point(0, 0);
            this.rchTextGmip.Name = "rchTextGmip";
            this.rchTextGmip.ReadOnly = true;
            this.rchTextGmip.Size = new System.Drawing.Size(776, 511);
            this.rchTextGmip.TabIndex = 2;
            this.rchTextGmip.Text = "";
            this.rchTextGmip.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchTextGmip_LinkClicked);

            this.pageSetupDialog1.Document = this.printDoc;
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);

            this.printDialog1.AllowSomePages = true;
            this.printDialog1.Document = this.printDoc;
            this.printDialog1.ShowHelp = true;
            this.printDialog1.UseEXDialog = true;
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Document = this.printDoc;
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;

            this.printDocGmip.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocGmip_BeginPrint);
            this.printDocGmip.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocGmip_PrintPage);
            this.pageSetupDialogGmip.Document = this.printDocGmip;
            this.printDialogGmip.AllowSomePages = true;
            this.printDialogGmip.Document = this.printDocGmip;
            this.printDialogGmip.UseEXDialog = true;
            this.printPreviewDialogGmip.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialogGmip.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialogGmip.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialogGmip.Document = this.printDocGmip;
            this.printPreviewDialogGmip.Enabled = true;
            this.printPreviewDialogGmip.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialogGmip.Icon")));
            this.printPreviewDialogGmip.Name = "printPreviewDialogGmip";
            this.printPreviewDialogGmip.Visible = false;

            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItem3.Text = "&Select Groups...";

            this.toolStripMenuItem16.Checked = true;
            this.toolStripMenuItem16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(145, 22);
            this.toolStripMenuItem16.Text = "Show &Legend";

            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItem10.Tag = "NVMSVT";
            this.toolStripMenuItem10.Text = "&Print Interpretation...";

            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(183, 22);
            this.toolStripMenuItem11.Tag = "NVMSVT";
            this.toolStripMenuItem11.Text = "Print P&review...";

            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem13.Text = "&Print Flowchart...";

            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem15.Text = "Print P&review...";

            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem18.Text = "Page &Setup...";

            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem20.Text = "&Summary...";

            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(165, 6);

            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem22.Text = "&Chance...";

            this.toolStripMenuItem23.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem26,
            this.toolStripMenuItem27});
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem23.Text = "Criterion &A";

            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem26.Text = "A&1...";

            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new System.Drawing.Size(97, 22);
            this.toolStripMenuItem27.Text = "A&2...";

            this.toolStripMenuItem28.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem30,
            this.toolStripMenuItem32,
            this.toolStripMenuItem34});
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem28.Text = "Criterion &B";

            this.toolStripMenuItem30.Name = "toolStripMenuItem30";
            this.toolStripMenuItem30.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem30.Text = "B&1...";

            this.toolStripMenuItem32.Name = "toolStripMenuItem32";
            this.toolStripMenuItem32.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem32.Text = "B&2...";

            this.toolStripMenuItem34.Name = "toolStripMenuItem34";
            this.toolStripMenuItem34.Size = new System.Drawing.Size(96, 22);
            this.toolStripMenuItem34.Text = "B&3...";

            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(165, 6);

            this.toolStripMenuItem35.Name = "toolStripMenuItem35";
            this.toolStripMenuItem35.Size = new System.Drawing.Size(168, 22);
            this.toolStripMenuItem35.Text = "&Order Violations...";

            this.printDialogMci.Document = this.printDocumentMci;
            this.printDialogMci.UseEXDialog = true;
            this.printDocumentMci.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocumentMci_BeginPrint);
            this.printDocumentMci.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocumentMci_PrintPage);
            this.printPreviewDialogMci.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialogMci.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialogMci.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialogMci.Document = this.printDocumentMci;
            this.printPreviewDialogMci.Enabled = true;
            this.printPreviewDialogMci.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialogMci.Icon")));
            this.printPreviewDialogMci.Name = "printPreviewDialogMci";
            this.printPreviewDialogMci.Visible = false;
            this.pageSetupDialogMci.Document = this.printDocumentMci;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(784, 537);
            this.ControlBox = false;
            this.Controls.Add(this.tabControl1);

            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MainMenuStrip = this.menuWmt;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Interpretation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Interpretation_Load);
            this.SizeChanged += new System.EventHandler(this.Interpretation_SizeChanged);
            this.Resize += new System.EventHandler(this.Interpretation_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.bindWmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindMci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindMsvt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindNvMsvt)).EndInit();
            this.tabMCIGraph.ResumeLayout(false);
            this.pnlMciGraph2.ResumeLayout(false);
            this.pnlMciGraph2.PerformLayout();
            this.menuMciGraph.ResumeLayout(false);
            this.menuMciGraph.PerformLayout();
            this.pnlMciGraph.ResumeLayout(false);
            this.pnlMciGraph.PerformLayout();
            this.statusStrip4.ResumeLayout(false);
            this.statusStrip4.PerformLayout();
            this.tabNVMSVT.ResumeLayout(false);
            this.pnlNvMsvtTab.ResumeLayout(false);
            this.pnlNvMsvtTab.PerformLayout();
            this.menuNvMsvt.ResumeLayout(false);
            this.menuNvMsvt.PerformLayout();
            this.pnlNvMsvt_Fail0_Analysis.ResumeLayout(false);
            this.pnlNvMsvt_Fail0_Analysis.PerformLayout();
            this.pnlNvMsvt_Fail0.ResumeLayout(false);
            this.pnlNvMsvt_Fail0.PerformLayout();
            this.pnlNvMsvt_WeakMem.ResumeLayout(false);
            this.pnlNvMsvt_WeakMem.PerformLayout();
            this.pnlNvMsvt_NormRange.ResumeLayout(false);
            this.pnlNvMsvt_NormRange.PerformLayout();
            this.pnlNvMsvt_FRLess70.ResumeLayout(false);
            this.pnlNvMsvt_FRLess70.PerformLayout();
            this.pnlNvMsvt_FRGreater70.ResumeLayout(false);
            this.pnlNvMsvt_FRGreater70.PerformLayout();
            this.pnlNvMsvt_OrderViolations.ResumeLayout(false);
            this.pnlNvMsvt_OrderViolations.PerformLayout();
            this.pnl_NvMsvt_Legend.ResumeLayout(false);
            this.pnlNvMsvt_Fail1_Analysis.ResumeLayout(false);
            this.pnlNvMsvt_Fail1_Analysis.PerformLayout();
            this.pnlNvMsvt_Fail2_Analysis.ResumeLayout(false);
            this.pnlNvMsvt_Fail2_Analysis.PerformLayout();
            this.pnlNvMsvt_Fail3_Analysis.ResumeLayout(false);
            this.pnlNvMsvt_Fail3_Analysis.PerformLayout();
            this.pnlNvMsvt_Fail1.ResumeLayout(false);
            this.pnlNvMsvt_Fail1.PerformLayout();
            this.pnlNvMsvt_Fail2.ResumeLayout(false);
            this.pnlNvMsvt_Fail2.PerformLayout();
            this.pnlNvMsvt_Fail3.ResumeLayout(false);
            this.pnlNvMsvt_Fail3.PerformLayout();
            this.pnlNvMsvt_PoorEffort.ResumeLayout(false);
            this.pnlNvMsvt_PoorEffort.PerformLayout();
            this.pnlNvMsvt_CheckChance.ResumeLayout(false);
            this.pnlNvMsvt_CheckChance.PerformLayout();
            this.pnlNvMsvt_A1.ResumeLayout(false);
            this.pnlNvMsvt_A1.PerformLayout();
            this.pnlNvMsvt_A2.ResumeLayout(false);
            this.pnlNvMsvt_A2.PerformLayout();
            this.pnlNvMsvt_PassEasy.ResumeLayout(false);
            this.pnlNvMsvt_PassEasy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNvMsvt)).EndInit();
            this.pnlNvMsvt_FailA.ResumeLayout(false);
            this.pnlNvMsvt_FailA.PerformLayout();
            this.tabMSVT.ResumeLayout(false);
            this.pnlMsvtTab.ResumeLayout(false);
            this.pnlMsvtTab.PerformLayout();
            this.menuMsvt.ResumeLayout(false);
            this.menuMsvt.PerformLayout();
            this.pnl_Msvt_Legend.ResumeLayout(false);
            this.pnlMsvt_OrderViolations.ResumeLayout(false);
            this.pnlMsvt_OrderViolations.PerformLayout();
            this.pnlMsvt_CheckChance.ResumeLayout(false);
            this.pnlMsvt_CheckChance.PerformLayout();
            this.pnlMsvt_CritA.ResumeLayout(false);
            this.pnlMsvt_CritA.PerformLayout();
            this.pnlMsvt_PassEasy.ResumeLayout(false);
            this.pnlMsvt_PassEasy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMsvt)).EndInit();
            this.pnlMsvt_Interpret.ResumeLayout(false);
            this.pnlMsvt_Interpret.PerformLayout();
            this.pnlMsvt_FRCouldBeValid.ResumeLayout(false);
            this.pnlMsvt_FRCouldBeValid.PerformLayout();
            this.pnlMsvt_FRLess60.ResumeLayout(false);
            this.pnlMsvt_FRLess60.PerformLayout();
            this.pnlMsvt_FRProbInvalid.ResumeLayout(false);
            this.pnlMsvt_FRProbInvalid.PerformLayout();
            this.pnlMsvt_PossibleGmip.ResumeLayout(false);
            this.pnlMsvt_PossibleGmip.PerformLayout();
            this.pnlMsvt_WeakMem.ResumeLayout(false);
            this.pnlMsvt_WeakMem.PerformLayout();
            this.pnlMsvt_PoorEffort.ResumeLayout(false);
            this.pnlMsvt_PoorEffort.PerformLayout();
            this.pnlMsvt_NormRange.ResumeLayout(false);
            this.pnlMsvt_NormRange.PerformLayout();
            this.pnlMsvt_FailEasySubs.ResumeLayout(false);
            this.pnlMsvt_FailEasySubs.PerformLayout();
            this.pnlMsvt_CritB.ResumeLayout(false);
            this.pnlMsvt_CritB.PerformLayout();
            this.pnlMsvt_FRGreater60.ResumeLayout(false);
            this.pnlMsvt_FRGreater60.PerformLayout();
            this.tabWMT.ResumeLayout(false);
            this.pnlWmtTab.ResumeLayout(false);
            this.pnlWmtTab.PerformLayout();
            this.pnlWmt_PassEasy.ResumeLayout(false);
            this.pnlWmt_PassEasy.PerformLayout();
            this.pnlWmt_CritA.ResumeLayout(false);
            this.pnlWmt_CritA.PerformLayout();
            this.menuWmt.ResumeLayout(false);
            this.menuWmt.PerformLayout();
            this.pnl_Wmt_Legend.ResumeLayout(false);
            this.pnlWmt_NormRange.ResumeLayout(false);
            this.pnlWmt_NormRange.PerformLayout();
            this.pnlWmt_OrderViolations.ResumeLayout(false);
            this.pnlWmt_OrderViolations.PerformLayout();
            this.pnlWmt_CheckChance.ResumeLayout(false);
            this.pnlWmt_CheckChance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWmt)).EndInit();
            this.pnlWmt_Interpret.ResumeLayout(false);
            this.pnlWmt_Interpret.PerformLayout();
            this.pnlWmt_FRCouldBeValid.ResumeLayout(false);
            this.pnlWmt_FRCouldBeValid.PerformLayout();
            this.pnlWmt_FRProbInvalid.ResumeLayout(false);
            this.pnlWmt_FRProbInvalid.PerformLayout();
            this.pnlWmt_PossibleGmip.ResumeLayout(false);
            this.pnlWmt_PossibleGmip.PerformLayout();
            this.pnlWmt_WeakMem.ResumeLayout(false);
            this.pnlWmt_WeakMem.PerformLayout();
            this.pnlWmt_PoorEffort.ResumeLayout(false);
            this.pnlWmt_PoorEffort.PerformLayout();
            this.pnlWmt_FailEasySubs.ResumeLayout(false);
            this.pnlWmt_FailEasySubs.PerformLayout();
            this.pnlWmt_CritB.ResumeLayout(false);
            this.pnlWmt_CritB.PerformLayout();
            this.pnlWmt_FRGreater40.ResumeLayout(false);
            this.pnlWmt_FRGreater40.PerformLayout();
            this.pnlWmt_FRLess40.ResumeLayout(false);
            this.pnlWmt_FRLess40.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabWMTGraph.ResumeLayout(false);
            this.tabWMTGraph.PerformLayout();
            this.menuWmtGraph.ResumeLayout(false);
            this.menuWmtGraph.PerformLayout();
            this.pnlWmtGraph.ResumeLayout(false);
            this.pnlWmtGraph.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabMSVTGraph.ResumeLayout(false);
            this.tabMSVTGraph.PerformLayout();
            this.menuMsvtGraph.ResumeLayout(false);
            this.menuMsvtGraph.PerformLayout();
            this.pnlMsvtGraph.ResumeLayout(false);
            this.pnlMsvtGraph.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.tabCombo.ResumeLayout(false);
            this.tabCombo.PerformLayout();
            this.menuComboGraph.ResumeLayout(false);
            this.menuComboGraph.PerformLayout();
            this.pnlComboGraph.ResumeLayout(false);
            this.pnlNote.ResumeLayout(false);
            this.pnlNote.PerformLayout();
            this.tabNVMSVTGraph.ResumeLayout(false);
            this.tabNVMSVTGraph.PerformLayout();
            this.menuNvMsvtGraph.ResumeLayout(false);
            this.menuNvMsvtGraph.PerformLayout();
            this.pnlNvMsvtGraph.ResumeLayout(false);
            this.pnlNvMsvtGraph.PerformLayout();
            this.statusStrip3.ResumeLayout(false);
            this.statusStrip3.PerformLayout();
            this.tabMCI.ResumeLayout(false);
            this.pnlMciReportPicker.ResumeLayout(false);
            this.pnlMciReportPicker.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuMci.ResumeLayout(false);
            this.menuMci.PerformLayout();
            this.pnlRdoButtons.ResumeLayout(false);
            this.pnlRdoButtons.PerformLayout();
            this.pnlDgvMci.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMci)).EndInit();
            this.tabGMIP.ResumeLayout(false);
            this.tabGMIP.PerformLayout();
            this.menuGmip.ResumeLayout(false);
            this.menuGmip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWmtCompGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindSrcWmtAdultsChildren)).EndInit();

            this.ResumeLayout(false);
        }
    }
}
