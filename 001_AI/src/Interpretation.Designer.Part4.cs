using System;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;

namespace AI
{
    public partial class Interpretation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Graph menus share Best/Worst Fit and WA List handlers; only each item's Tag differs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.Windows.Forms.DataGridViewCellStyle wmtCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            wmtCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            wmtCellStyle.BackColor = System.Drawing.SystemColors.Window;
            wmtCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            wmtCellStyle.ForeColor = System.Drawing.Color.Black;
            wmtCellStyle.SelectionBackColor = System.Drawing.Color.White;
            wmtCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            wmtCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWmt.DefaultCellStyle = wmtCellStyle;
            this.dgvWmt.Location = new System.Drawing.Point(350, 460);
            this.dgvWmt.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.dgvWmt.Name = "dgvWmt";
            this.dgvWmt.ReadOnly = true;
            this.dgvWmt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvWmt.Size = new System.Drawing.Size(424, 43);
            this.dgvWmt.TabIndex = 22;
            this.dgvWmt.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWmt_CellContentClick);
            // 
            // lblWmt_Legend
            // 
            this.lblWmt_Legend.AutoSize = true;
            this.lblWmt_Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_Legend.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_Legend.Location = new System.Drawing.Point(4, 412);
            this.lblWmt_Legend.Margin = new System.Windows.Forms.Padding(0);
            this.lblWmt_Legend.Name = "lblWmt_Legend";
            this.lblWmt_Legend.Size = new System.Drawing.Size(64, 16);
            this.lblWmt_Legend.TabIndex = 21;
            this.lblWmt_Legend.Text = "Legend:";
            // 
            // pnlWmt_Interpret
            // 
            this.pnlWmt_Interpret.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_Interpret.Controls.Add(this.txtWmt_Interpret);
            this.pnlWmt_Interpret.Location = new System.Drawing.Point(654, 350);
            this.pnlWmt_Interpret.Name = "pnlWmt_Interpret";
            this.pnlWmt_Interpret.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_Interpret.Size = new System.Drawing.Size(113, 63);
            this.pnlWmt_Interpret.TabIndex = 19;
            // 
            // txtWmt_Interpret
            // 
            this.txtWmt_Interpret.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_Interpret.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_Interpret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_Interpret.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_Interpret.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_Interpret.Multiline = true;
            this.txtWmt_Interpret.Name = "txtWmt_Interpret";
            this.txtWmt_Interpret.ReadOnly = true;
            this.txtWmt_Interpret.Size = new System.Drawing.Size(109, 59);
            this.txtWmt_Interpret.TabIndex = 34;
            this.txtWmt_Interpret.Text = "Interpret Relative\r\nTo Appropriate\r\nComparison \r\nGroups";
            this.txtWmt_Interpret.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_FRCouldBeValid
            // 
            this.pnlWmt_FRCouldBeValid.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_FRCouldBeValid.Controls.Add(this.txtWmt_FRCouldBeValid);
            this.pnlWmt_FRCouldBeValid.Location = new System.Drawing.Point(528, 350);
            this.pnlWmt_FRCouldBeValid.Name = "pnlWmt_FRCouldBeValid";
            this.pnlWmt_FRCouldBeValid.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_FRCouldBeValid.Size = new System.Drawing.Size(113, 62);
            this.pnlWmt_FRCouldBeValid.TabIndex = 18;
            // 
            // txtWmt_FRCouldBeValid
            // 
            this.txtWmt_FRCouldBeValid.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FRCouldBeValid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_FRCouldBeValid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_FRCouldBeValid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FRCouldBeValid.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_FRCouldBeValid.Multiline = true;
            this.txtWmt_FRCouldBeValid.Name = "txtWmt_FRCouldBeValid";
            this.txtWmt_FRCouldBeValid.ReadOnly = true;
            this.txtWmt_FRCouldBeValid.Size = new System.Drawing.Size(109, 58);
            this.txtWmt_FRCouldBeValid.TabIndex = 0;
            this.txtWmt_FRCouldBeValid.Text = "Memory Subtests\r\nCould Be Valid\r\n(Apply Slick et al \r\ncriterion D)";
            this.txtWmt_FRCouldBeValid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_FRProbInvalid
            // 
            this.pnlWmt_FRProbInvalid.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_FRProbInvalid.Controls.Add(this.txtWmt_FRProbInvalid);
            this.pnlWmt_FRProbInvalid.Location = new System.Drawing.Point(527, 277);
            this.pnlWmt_FRProbInvalid.Name = "pnlWmt_FRProbInvalid";
            this.pnlWmt_FRProbInvalid.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_FRProbInvalid.Size = new System.Drawing.Size(115, 38);
            this.pnlWmt_FRProbInvalid.TabIndex = 17;
            // 
            // txtWmt_FRProbInvalid
            // 
            this.txtWmt_FRProbInvalid.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FRProbInvalid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_FRProbInvalid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_FRProbInvalid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FRProbInvalid.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_FRProbInvalid.Multiline = true;
            this.txtWmt_FRProbInvalid.Name = "txtWmt_FRProbInvalid";
            this.txtWmt_FRProbInvalid.ReadOnly = true;
            this.txtWmt_FRProbInvalid.Size = new System.Drawing.Size(111, 34);
            this.txtWmt_FRProbInvalid.TabIndex = 0;
            this.txtWmt_FRProbInvalid.Text = "Memory Subtests\r\nProbably Invalid";
            this.txtWmt_FRProbInvalid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWmt_CritBNotMet_Info
            // 
            this.txtWmt_CritBNotMet_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritBNotMet_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_CritBNotMet_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritBNotMet_Info.Location = new System.Drawing.Point(359, 357);
            this.txtWmt_CritBNotMet_Info.Name = "txtWmt_CritBNotMet_Info";
            this.txtWmt_CritBNotMet_Info.ReadOnly = true;
            this.txtWmt_CritBNotMet_Info.Size = new System.Drawing.Size(33, 14);
            this.txtWmt_CritBNotMet_Info.TabIndex = 16;
            this.txtWmt_CritBNotMet_Info.Text = "≥ 30";
            this.txtWmt_CritBNotMet_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_PossibleGmip
            // 
            this.pnlWmt_PossibleGmip.AutoScroll = true;
            this.pnlWmt_PossibleGmip.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_PossibleGmip.Controls.Add(this.txtWmt_PossibleGmip);
            this.pnlWmt_PossibleGmip.Location = new System.Drawing.Point(416, 344);
            this.pnlWmt_PossibleGmip.Name = "pnlWmt_PossibleGmip";
            this.pnlWmt_PossibleGmip.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_PossibleGmip.Size = new System.Drawing.Size(85, 75);
            this.pnlWmt_PossibleGmip.TabIndex = 12;
            // 
            // txtWmt_PossibleGmip
            // 
            this.txtWmt_PossibleGmip.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_PossibleGmip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_PossibleGmip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_PossibleGmip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_PossibleGmip.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_PossibleGmip.Multiline = true;
            this.txtWmt_PossibleGmip.Name = "txtWmt_PossibleGmip";
            this.txtWmt_PossibleGmip.ReadOnly = true;
            this.txtWmt_PossibleGmip.Size = new System.Drawing.Size(81, 71);
            this.txtWmt_PossibleGmip.TabIndex = 0;
            this.txtWmt_PossibleGmip.Text = "Possible\r\nGenuine Memory Impairment Profile";
            this.txtWmt_PossibleGmip.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_WeakMem
            // 
            this.pnlWmt_WeakMem.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_WeakMem.Controls.Add(this.txtWmt_WeakMem);
            this.pnlWmt_WeakMem.Location = new System.Drawing.Point(628, 96);
            this.pnlWmt_WeakMem.Name = "pnlWmt_WeakMem";
            this.pnlWmt_WeakMem.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_WeakMem.Size = new System.Drawing.Size(141, 62);
            this.pnlWmt_WeakMem.TabIndex = 9;
            // 
            // txtWmt_WeakMem
            // 
            this.txtWmt_WeakMem.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_WeakMem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_WeakMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_WeakMem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_WeakMem.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_WeakMem.Multiline = true;
            this.txtWmt_WeakMem.Name = "txtWmt_WeakMem";
            this.txtWmt_WeakMem.ReadOnly = true;
            this.txtWmt_WeakMem.Size = new System.Drawing.Size(137, 58);
            this.txtWmt_WeakMem.TabIndex = 35;
            this.txtWmt_WeakMem.Text = "Weak Memory.\r\nInterpret Relative \r\nTo Appropriate \r\nComparison Groups";
            this.txtWmt_WeakMem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_PoorEffort
            // 
            this.pnlWmt_PoorEffort.AutoScroll = true;
            this.pnlWmt_PoorEffort.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_PoorEffort.Controls.Add(this.txtWmt_PoorEffort);
            this.pnlWmt_PoorEffort.Location = new System.Drawing.Point(421, 277);
            this.pnlWmt_PoorEffort.Name = "pnlWmt_PoorEffort";
            this.pnlWmt_PoorEffort.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_PoorEffort.Size = new System.Drawing.Size(75, 38);
            this.pnlWmt_PoorEffort.TabIndex = 11;
            // 
            // txtWmt_PoorEffort
            // 
            this.txtWmt_PoorEffort.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_PoorEffort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_PoorEffort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_PoorEffort.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_PoorEffort.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_PoorEffort.Multiline = true;
            this.txtWmt_PoorEffort.Name = "txtWmt_PoorEffort";
            this.txtWmt_PoorEffort.ReadOnly = true;
            this.txtWmt_PoorEffort.Size = new System.Drawing.Size(71, 34);
            this.txtWmt_PoorEffort.TabIndex = 0;
            this.txtWmt_PoorEffort.Text = "Poor Effort\r\nProfile";
            this.txtWmt_PoorEffort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_FailEasySubs
            // 
            this.pnlWmt_FailEasySubs.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_FailEasySubs.Controls.Add(this.txtWmt_FailEasySubs);
            this.pnlWmt_FailEasySubs.Location = new System.Drawing.Point(138, 320);
            this.pnlWmt_FailEasySubs.Name = "pnlWmt_FailEasySubs";
            this.pnlWmt_FailEasySubs.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_FailEasySubs.Size = new System.Drawing.Size(71, 36);
            this.pnlWmt_FailEasySubs.TabIndex = 6;
            // 
            // txtWmt_FailEasySubs
            // 
            this.txtWmt_FailEasySubs.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FailEasySubs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_FailEasySubs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_FailEasySubs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FailEasySubs.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_FailEasySubs.Multiline = true;
            this.txtWmt_FailEasySubs.Name = "txtWmt_FailEasySubs";
            this.txtWmt_FailEasySubs.ReadOnly = true;
            this.txtWmt_FailEasySubs.Size = new System.Drawing.Size(67, 32);
            this.txtWmt_FailEasySubs.TabIndex = 0;
            this.txtWmt_FailEasySubs.Text = "Fail Easy\r\nSubtests";
            this.txtWmt_FailEasySubs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_CritB
            // 
            this.pnlWmt_CritB.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_CritB.Controls.Add(this.txtWmt_CritB);
            this.pnlWmt_CritB.Location = new System.Drawing.Point(240, 320);
            this.pnlWmt_CritB.Name = "pnlWmt_CritB";
            this.pnlWmt_CritB.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_CritB.Size = new System.Drawing.Size(86, 37);
            this.pnlWmt_CritB.TabIndex = 10;
            // 
            // txtWmt_CritB
            // 
            this.txtWmt_CritB.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_CritB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_CritB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritB.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_CritB.Multiline = true;
            this.txtWmt_CritB.Name = "txtWmt_CritB";
            this.txtWmt_CritB.ReadOnly = true;
            this.txtWmt_CritB.Size = new System.Drawing.Size(82, 33);
            this.txtWmt_CritB.TabIndex = 0;
            this.txtWmt_CritB.Text = "Criterion B\r\n(Easy - Hard)";
            this.txtWmt_CritB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_FRGreater40
            // 
            this.pnlWmt_FRGreater40.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_FRGreater40.Controls.Add(this.txtWmt_FRGreater40);
            this.pnlWmt_FRGreater40.Location = new System.Drawing.Point(502, 21);
            this.pnlWmt_FRGreater40.Name = "pnlWmt_FRGreater40";
            this.pnlWmt_FRGreater40.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_FRGreater40.Size = new System.Drawing.Size(79, 37);
            this.pnlWmt_FRGreater40.TabIndex = 7;
            // 
            // txtWmt_FRGreater40
            // 
            this.txtWmt_FRGreater40.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FRGreater40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_FRGreater40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_FRGreater40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FRGreater40.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_FRGreater40.Multiline = true;
            this.txtWmt_FRGreater40.Name = "txtWmt_FRGreater40";
            this.txtWmt_FRGreater40.ReadOnly = true;
            this.txtWmt_FRGreater40.Size = new System.Drawing.Size(75, 33);
            this.txtWmt_FRGreater40.TabIndex = 0;
            this.txtWmt_FRGreater40.Text = "Free Recall\r\n≥ 40";
            this.txtWmt_FRGreater40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // richTextBoxPrintCtrl1
            // 
            this.richTextBoxPrintCtrl1.Location = new System.Drawing.Point(182, 21);
            this.richTextBoxPrintCtrl1.Name = "richTextBoxPrintCtrl1";
            this.richTextBoxPrintCtrl1.Size = new System.Drawing.Size(40, 22);
            this.richTextBoxPrintCtrl1.TabIndex = 48;
            this.richTextBoxPrintCtrl1.Text = "";
            this.richTextBoxPrintCtrl1.Visible = false;
            // 
            // txtWmt_CritBMet_Info
            // 
            this.txtWmt_CritBMet_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritBMet_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_CritBMet_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritBMet_Info.Location = new System.Drawing.Point(359, 307);
            this.txtWmt_CritBMet_Info.Name = "txtWmt_CritBMet_Info";
            this.txtWmt_CritBMet_Info.ReadOnly = true;
            this.txtWmt_CritBMet_Info.Size = new System.Drawing.Size(33, 14);
            this.txtWmt_CritBMet_Info.TabIndex = 15;
            this.txtWmt_CritBMet_Info.Text = "< 30";
            this.txtWmt_CritBMet_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWmt_FailChance_Info
            // 
            this.txtWmt_FailChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FailChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_FailChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FailChance_Info.Location = new System.Drawing.Point(123, 227);
            this.txtWmt_FailChance_Info.Name = "txtWmt_FailChance_Info";
            this.txtWmt_FailChance_Info.ReadOnly = true;
            this.txtWmt_FailChance_Info.Size = new System.Drawing.Size(33, 14);
            this.txtWmt_FailChance_Info.TabIndex = 31;
            this.txtWmt_FailChance_Info.Text = "Yes";
            this.txtWmt_FailChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_FRLess40
            // 
            this.pnlWmt_FRLess40.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_FRLess40.Controls.Add(this.txtWmt_FRLess40);
            this.pnlWmt_FRLess40.Location = new System.Drawing.Point(502, 108);
            this.pnlWmt_FRLess40.Name = "pnlWmt_FRLess40";
            this.pnlWmt_FRLess40.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_FRLess40.Size = new System.Drawing.Size(79, 39);
            this.pnlWmt_FRLess40.TabIndex = 8;
            // 
            // txtWmt_FRLess40
            // 
            this.txtWmt_FRLess40.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_FRLess40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_FRLess40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_FRLess40.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_FRLess40.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_FRLess40.Multiline = true;
            this.txtWmt_FRLess40.Name = "txtWmt_FRLess40";
            this.txtWmt_FRLess40.ReadOnly = true;
            this.txtWmt_FRLess40.Size = new System.Drawing.Size(75, 35);
            this.txtWmt_FRLess40.TabIndex = 0;
            this.txtWmt_FRLess40.Text = "Free Recall\r\n< 40\r\n\r\n\r\n\r\n\r\n";
            this.txtWmt_FRLess40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabWMT);
            this.tabControl1.Controls.Add(this.tabWMTGraph);
            this.tabControl1.Controls.Add(this.tabMSVT);
            this.tabControl1.Controls.Add(this.tabMSVTGraph);
            this.tabControl1.Controls.Add(this.tabCombo);
            this.tabControl1.Controls.Add(this.tabNVMSVT);
            this.tabControl1.Controls.Add(this.tabNVMSVTGraph);
            this.tabControl1.Controls.Add(this.tabMCI);
            this.tabControl1.Controls.Add(this.tabMCIGraph);
            this.tabControl1.Controls.Add(this.tabGMIP);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(0, 0);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 537);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            this.tabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Deselected);
            // 
            // tabWMTGraph
            // 
            this.tabWMTGraph.Controls.Add(this.menuWmtGraph);
            this.tabWMTGraph.Controls.Add(this.pnlWmtGraph);
            this.tabWMTGraph.Location = new System.Drawing.Point(4, 22);
            this.tabWMTGraph.Name = "tabWMTGraph";
            this.tabWMTGraph.Size = new System.Drawing.Size(776, 511);
            this.tabWMTGraph.TabIndex = 4;
            this.tabWMTGraph.Text = "WMT - Graph";
            this.tabWMTGraph.UseVisualStyleBackColor = true;
            this.tabWMTGraph.Resize += new System.EventHandler(this.tabWMTGraph_Resize);
            // 
            // menuWmtGraph
            // 
            this.menuWmtGraph.AllowMerge = false;
            this.menuWmtGraph.BackColor = System.Drawing.SystemColors.Control;
            this.menuWmtGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuWmtGraph_Groups,
            this.wmtGraphToolStripMenuItem,
            this.bestWorstFitToolStripMenuItem,
            this.weightedAveragesToolStripMenuItem});
            this.menuWmtGraph.Location = new System.Drawing.Point(0, 0);
            this.menuWmtGraph.Name = "menuWmtGraph";
            this.menuWmtGraph.Size = new System.Drawing.Size(776, 24);
            this.menuWmtGraph.TabIndex = 28;
            this.menuWmtGraph.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmtGraph_Print,
            this.menuWmtGraph_PrintPreview,
            this.menuWmtGraph_PageSetup});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.fileToolStripMenuItem.Text = "WMT &Graph";
            // 
            // menuWmtGraph_Print
            // 
            this.menuWmtGraph_Print.Name = "menuWmtGraph_Print";
            this.menuWmtGraph_Print.Size = new System.Drawing.Size(152, 22);
            this.menuWmtGraph_Print.Text = "&Print...";
            this.menuWmtGraph_Print.Click += new System.EventHandler(this.WmtGraphPrint_Click);
            // 
            // menuWmtGraph_PrintPreview
            // 
            this.menuWmtGraph_PrintPreview.Name = "menuWmtGraph_PrintPreview";
            this.menuWmtGraph_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuWmtGraph_PrintPreview.Text = "Print P&review...";
            this.menuWmtGraph_PrintPreview.Click += new System.EventHandler(this.WmtGraphPrintPreview_Click);
            // 
            // menuWmtGraph_PageSetup
            // 
            this.menuWmtGraph_PageSetup.Name = "menuWmtGraph_PageSetup";
            this.menuWmtGraph_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuWmtGraph_PageSetup.Text = "Page &Setup...";
            this.menuWmtGraph_PageSetup.Click += new System.EventHandler(this.WmtGraphPageSetup_Click);
            // 
            // menuWmtGraph_Groups
            // 
            this.menuWmtGraph_Groups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmtGraph_SelectGroups});
            this.menuWmtGraph_Groups.Name = "menuWmtGraph_Groups";
            this.menuWmtGraph_Groups.Size = new System.Drawing.Size(125, 20);
            this.menuWmtGraph_Groups.Text = "Comparison &Groups";
            // 
            // menuWmtGraph_SelectGroups
            // 
            this.menuWmtGraph_SelectGroups.Name = "menuWmtGraph_SelectGroups";
            this.menuWmtGraph_SelectGroups.Size = new System.Drawing.Size(155, 22);
            this.menuWmtGraph_SelectGroups.Text = "&Select Groups...";
            this.menuWmtGraph_SelectGroups.Click += new System.EventHandler(this.WmtGraphSelectGroups_Click);
            // 
            // wmtGraphToolStripMenuItem
            // 
            this.wmtGraphToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmtGraph_ShowLegend});
            this.wmtGraphToolStripMenuItem.Name = "wmtGraphToolStripMenuItem";
            this.wmtGraphToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.wmtGraphToolStripMenuItem.Text = "&View";
            // 
            // menuWmtGraph_ShowLegend
            // 
            this.menuWmtGraph_ShowLegend.Checked = true;
            this.menuWmtGraph_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuWmtGraph_ShowLegend.Name = "menuWmtGraph_ShowLegend";
            this.menuWmtGraph_ShowLegend.Size = new System.Drawing.Size(145, 22);
            this.menuWmtGraph_ShowLegend.Text = "Show &Legend";
            this.menuWmtGraph_ShowLegend.Click += new System.EventHandler(this.WmtGraphLegend_Click);
            // 
            // bestWorstFitToolStripMenuItem
            // 
            this.bestWorstFitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmtGraph_BestFit,
            this.menuWmtGraph_WorstFit});
            this.bestWorstFitToolStripMenuItem.Name = "bestWorstFitToolStripMenuItem";
            this.bestWorstFitToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.bestWorstFitToolStripMenuItem.Text = "Best/Worst &Fit";
            // 
            // menuWmtGraph_BestFit
            // 
            this.menuWmtGraph_BestFit.Name = "menuWmtGraph_BestFit";
            this.menuWmtGraph_BestFit.Size = new System.Drawing.Size(268, 22);
            this.menuWmtGraph_BestFit.Tag = "WMT";
            this.menuWmtGraph_BestFit.Text = "&Best Fit: Weighted Averages (WA)...";
            this.menuWmtGraph_BestFit.Click += new System.EventHandler(this.GraphBestFit_Click);
            // 
            // menuWmtGraph_WorstFit
            // 
            this.menuWmtGraph_WorstFit.Name = "menuWmtGraph_WorstFit";
            this.menuWmtGraph_WorstFit.Size = new System.Drawing.Size(268, 22);
            this.menuWmtGraph_WorstFit.Tag = "WMT";
            this.menuWmtGraph_WorstFit.Text = "&Worst Fit: Weighted Averages (WA)...";
            this.menuWmtGraph_WorstFit.Click += new System.EventHandler(this.GraphWorstFit_Click);
            // 
            // weightedAveragesToolStripMenuItem
            // 
            this.weightedAveragesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmtGraph_ShowWAList,
            this.menuWmtGraph_WADescription});
            this.weightedAveragesToolStripMenuItem.Name = "weightedAveragesToolStripMenuItem";
            this.weightedAveragesToolStripMenuItem.Size = new System.Drawing.Size(151, 20);
            this.weightedAveragesToolStripMenuItem.Text = "&Weighted Averages (WA)";
            // 
            // menuWmtGraph_ShowWAList
            // 
            this.menuWmtGraph_ShowWAList.Name = "menuWmtGraph_ShowWAList";
            this.menuWmtGraph_ShowWAList.Size = new System.Drawing.Size(262, 22);
            this.menuWmtGraph_ShowWAList.Tag = "WMT";
            this.menuWmtGraph_ShowWAList.Text = "Show Weighted Averages &List...";
            this.menuWmtGraph_ShowWAList.Click += new System.EventHandler(this.GraphWAList_Click);
            // 
            // menuWmtGraph_WADescription
            // 
            this.menuWmtGraph_WADescription.Name = "menuWmtGraph_WADescription";
            this.menuWmtGraph_WADescription.Size = new System.Drawing.Size(262, 22);
            this.menuWmtGraph_WADescription.Tag = "WMT";
            this.menuWmtGraph_WADescription.Text = "&Description of Weighted Averages...";
            this.menuWmtGraph_WADescription.Click += new System.EventHandler(this.WmtGraphWADescription_Click);
            // 
            // pnlWmtGraph
            // 
            this.pnlWmtGraph.Controls.Add(this.zedGraphWmt);
            this.pnlWmtGraph.Controls.Add(this.statusStrip1);
            this.pnlWmtGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWmtGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlWmtGraph.Name = "pnlWmtGraph";
            this.pnlWmtGraph.Size = new System.Drawing.Size(776, 511);
            this.pnlWmtGraph.TabIndex = 27;
            // 
            // zedGraphWmt
            // 
            this.zedGraphWmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphWmt.IsShowPointValues = true;
            this.zedGraphWmt.Location = new System.Drawing.Point(0, 0);
            this.zedGraphWmt.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphWmt.Name = "zedGraphWmt";
            this.zedGraphWmt.ScrollGrace = 0D;
            this.zedGraphWmt.ScrollMaxX = 0D;
            this.zedGraphWmt.ScrollMaxY = 0D;
            this.zedGraphWmt.ScrollMaxY2 = 0D;
            this.zedGraphWmt.ScrollMinX = 0D;
            this.zedGraphWmt.ScrollMinY = 0D;
            this.zedGraphWmt.ScrollMinY2 = 0D;
            this.zedGraphWmt.Size = new System.Drawing.Size(776, 489);
            this.zedGraphWmt.TabIndex = 0;
            this.zedGraphWmt.UseExtendedPrintDialog = true;
            this.zedGraphWmt.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphWmt_ContextMenuBuilder);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wmtGraphStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 489);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(776, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // wmtGraphStatusLabel
            // 
            this.wmtGraphStatusLabel.Name = "wmtGraphStatusLabel";
            this.wmtGraphStatusLabel.Size = new System.Drawing.Size(152, 17);
            this.wmtGraphStatusLabel.Text = "Displayed: Standard Groups";
            // 
            // tabMSVTGraph
            // 
            this.tabMSVTGraph.Controls.Add(this.menuMsvtGraph);
            this.tabMSVTGraph.Controls.Add(this.pnlMsvtGraph);
            this.tabMSVTGraph.Location = new System.Drawing.Point(4, 22);
            this.tabMSVTGraph.Name = "tabMSVTGraph";
            this.tabMSVTGraph.Size = new System.Drawing.Size(776, 511);
            this.tabMSVTGraph.TabIndex = 5;
            this.tabMSVTGraph.Text = "MSVT - Graph";
            this.tabMSVTGraph.UseVisualStyleBackColor = true;
            this.tabMSVTGraph.Resize += new System.EventHandler(this.tabMSVTGraph_Resize);
            // 
            // menuMsvtGraph
            // 
            this.menuMsvtGraph.AllowMerge = false;
            this.menuMsvtGraph.BackColor = System.Drawing.SystemColors.Control;
            this.menuMsvtGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem29,
            this.toolStripMenuItem31,
            this.toolStripMenuItem33,
            this.toolStripMenuItem38});
            this.menuMsvtGraph.Location = new System.Drawing.Point(0, 0);
            this.menuMsvtGraph.Name = "menuMsvtGraph";
            this.menuMsvtGraph.Size = new System.Drawing.Size(776, 24);
            this.menuMsvtGraph.TabIndex = 30;
            this.menuMsvtGraph.Text = "menuStrip1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvtGraph_Print,
            this.menuMsvtGraph_PrintPreview,
            this.menuMsvtGraph_PageSetup});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(85, 20);
            this.toolStripMenuItem2.Text = "MSVT &Graph";
            // 
            // menuMsvtGraph_Print
            // 
            this.menuMsvtGraph_Print.Name = "menuMsvtGraph_Print";
            this.menuMsvtGraph_Print.Size = new System.Drawing.Size(152, 22);
            this.menuMsvtGraph_Print.Text = "&Print...";
            this.menuMsvtGraph_Print.Click += new System.EventHandler(this.MsvtGraphPrint_Click);
            // 
            // menuMsvtGraph_PrintPreview
            // 
            this.menuMsvtGraph_PrintPreview.Name = "menuMsvtGraph_PrintPreview";
            this.menuMsvtGraph_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuMsvtGraph_PrintPreview.Text = "Print P&review...";
            this.menuMsvtGraph_PrintPreview.Click += new System.EventHandler(this.MsvtGraphPrintPreview_Click);
            // 
            // menuMsvtGraph_PageSetup
            // 
            this.menuMsvtGraph_PageSetup.Name = "menuMsvtGraph_PageSetup";
            this.menuMsvtGraph_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuMsvtGraph_PageSetup.Text = "Page &Setup...";
            this.menuMsvtGraph_PageSetup.Click += new System.EventHandler(this.MsvtGraphPageSetup_Click);
            // 
            // toolStripMenuItem29
            // 
            this.toolStripMenuItem29.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvtGraph_SelectGroups});
            this.toolStripMenuItem29.Name = "toolStripMenuItem29";
            this.toolStripMenuItem29.Size = new System.Drawing.Size(125, 20);
            this.toolStripMenuItem29.Text = "Comparison &Groups";
            // 
            // menuMsvtGraph_SelectGroups
            // 
            this.menuMsvtGraph_SelectGroups.Name = "menuMsvtGraph_SelectGroups";
            this.menuMsvtGraph_SelectGroups.Size = new System.Drawing.Size(155, 22);
            this.menuMsvtGraph_SelectGroups.Text = "&Select Groups...";
            this.menuMsvtGraph_SelectGroups.Click += new System.EventHandler(this.MsvtGraphSelectGroups_Click);
            // 
            // toolStripMenuItem31
            // 
            this.toolStripMenuItem31.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvtGraph_ShowLegend});
            this.toolStripMenuItem31.Name = "toolStripMenuItem31";
            this.toolStripMenuItem31.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem31.Text = "&View";
            // 
            // menuMsvtGraph_ShowLegend
            // 
            this.menuMsvtGraph_ShowLegend.Checked = true;
            this.menuMsvtGraph_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuMsvtGraph_ShowLegend.Name = "menuMsvtGraph_ShowLegend";
            this.menuMsvtGraph_ShowLegend.Size = new System.Drawing.Size(145, 22);
            this.menuMsvtGraph_ShowLegend.Text = "Show &Legend";
            this.menuMsvtGraph_ShowLegend.Click += new System.EventHandler(this.MsvtGraphLegend_Click);
            // 
            // toolStripMenuItem33
            // 
            this.toolStripMenuItem33.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvtGraph_BestFit,
            this.menuMsvtGraph_WorstFit});
            this.toolStripMenuItem33.Name = "toolStripMenuItem33";
            this.toolStripMenuItem33.Size = new System.Drawing.Size(93, 20);
            this.toolStripMenuItem33.Text = "Best/Worst &Fit";
            // 
            // menuMsvtGraph_BestFit
            // 
            this.menuMsvtGraph_BestFit.Name = "menuMsvtGraph_BestFit";
            this.menuMsvtGraph_BestFit.Size = new System.Drawing.Size(268, 22);
            this.menuMsvtGraph_BestFit.Tag = "MSVT";
            this.menuMsvtGraph_BestFit.Text = "&Best Fit: Weighted Averages (WA)...";
            this.menuMsvtGraph_BestFit.Click += new System.EventHandler(this.GraphBestFit_Click);
            // 
            // menuMsvtGraph_WorstFit
            // 
            this.menuMsvtGraph_WorstFit.Name = "menuMsvtGraph_WorstFit";
            this.menuMsvtGraph_WorstFit.Size = new System.Drawing.Size(268, 22);
            this.menuMsvtGraph_WorstFit.Tag = "MSVT";
            this.menuMsvtGraph_WorstFit.Text = "&Worst Fit: Weighted Averages (WA)...";
            this.menuMsvtGraph_WorstFit.Click += new System.EventHandler(this.GraphWorstFit_Click);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMsvtGraph_ShowWAList,
            this.menuMsvtGraph_WADescription});
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(151, 20);
            this.toolStripMenuItem38.Text = "&Weighted Averages (WA)";
            // 
            // menuMsvtGraph_ShowWAList
            // 
            this.menuMsvtGraph_ShowWAList.Name = "menuMsvtGraph_ShowWAList";
            this.menuMsvtGraph_ShowWAList.Size = new System.Drawing.Size(262, 22);
            this.menuMsvtGraph_ShowWAList.Tag = "MSVT";
            this.menuMsvtGraph_ShowWAList.Text = "Show Weighted Averages &List...";
            this.menuMsvtGraph_ShowWAList.Click += new System.EventHandler(this.GraphWAList_Click);
            // 
            // menuMsvtGraph_WADescription
            // 
            this.menuMsvtGraph_WADescription.Name = "menuMsvtGraph_WADescription";
            this.menuMsvtGraph_WADescription.Size = new System.Drawing.Size(262, 22);
            this.menuMsvtGraph_WADescription.Tag = "MSVT";
            this.menuMsvtGraph_WADescription.Text = "&Description of Weighted Averages...";
            this.menuMsvtGraph_WADescription.Click += new System.EventHandler(this.MsvtGraphWADescription_Click);
            // 
            // pnlMsvtGraph
            // 
            this.pnlMsvtGraph.Controls.Add(this.zedGraphMsvt);
            this.pnlMsvtGraph.Controls.Add(this.statusStrip2);
            this.pnlMsvtGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMsvtGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlMsvtGraph.Name = "pnlMsvtGraph";
            this.pnlMsvtGraph.Size = new System.Drawing.Size(776, 511);
            this.pnlMsvtGraph.TabIndex = 29;
            // 
            // zedGraphMsvt
            // 
            this.zedGraphMsvt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphMsvt.IsShowPointValues = true;
            this.zedGraphMsvt.Location = new System.Drawing.Point(0, 0);
            this.zedGraphMsvt.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphMsvt.Name = "zedGraphMsvt";
            this.zedGraphMsvt.ScrollGrace = 0D;
            this.zedGraphMsvt.ScrollMaxX = 0D;
            this.zedGraphMsvt.ScrollMaxY = 0D;
            this.zedGraphMsvt.ScrollMaxY2 = 0D;
            this.zedGraphMsvt.ScrollMinX = 0D;
            this.zedGraphMsvt.ScrollMinY = 0D;
            this.zedGraphMsvt.ScrollMinY2 = 0D;
            this.zedGraphMsvt.Size = new System.Drawing.Size(776, 489);
            this.zedGraphMsvt.TabIndex = 0;
            this.zedGraphMsvt.UseExtendedPrintDialog = true;
            this.zedGraphMsvt.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphMsvt_ContextMenuBuilder);
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.msvtGraphStatusLabel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 489);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(776, 22);
            this.statusStrip2.TabIndex = 2;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // msvtGraphStatusLabel
            // 
            this.msvtGraphStatusLabel.Name = "msvtGraphStatusLabel";
            this.msvtGraphStatusLabel.Size = new System.Drawing.Size(152, 17);
            this.msvtGraphStatusLabel.Text = "Displayed: Standard Groups";
            // 
            // tabCombo
            // 
            this.tabCombo.Controls.Add(this.menuComboGraph);
            this.tabCombo.Controls.Add(this.pnlComboGraph);
            this.tabCombo.Controls.Add(this.pnlNote);
            this.tabCombo.Location = new System.Drawing.Point(4, 22);
            this.tabCombo.Name = "tabCombo";
            this.tabCombo.Size = new System.Drawing.Size(776, 511);
            this.tabCombo.TabIndex = 7;
            this.tabCombo.Text = "WMT/MSVT - Graph";
            this.tabCombo.UseVisualStyleBackColor = true;
            this.tabCombo.Resize += new System.EventHandler(this.tabWMT_MSVT_Resize);
            // 
            // menuComboGraph
            // 
            this.menuComboGraph.AllowMerge = false;
            this.menuComboGraph.BackColor = System.Drawing.SystemColors.Control;
            this.menuComboGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem14});
            this.menuComboGraph.Location = new System.Drawing.Point(0, 0);
            this.menuComboGraph.Name = "menuComboGraph";
            this.menuComboGraph.Size = new System.Drawing.Size(776, 24);
            this.menuComboGraph.TabIndex = 33;
            this.menuComboGraph.Text = "menuStrip1";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuComboGraph_Print,
            this.menuComboGraph_PrintPreview,
            this.menuComboGraph_PageSetup});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(119, 20);
            this.toolStripMenuItem7.Text = "WMT/MSVT &Graph";
            // 
            // menuComboGraph_Print
            // 
            this.menuComboGraph_Print.Name = "menuComboGraph_Print";
            this.menuComboGraph_Print.Size = new System.Drawing.Size(152, 22);
            this.menuComboGraph_Print.Text = "&Print...";
            this.menuComboGraph_Print.Click += new System.EventHandler(this.ComboGraphPrint_Click);
            // 
            // menuComboGraph_PrintPreview
            // 
            this.menuComboGraph_PrintPreview.Name = "menuComboGraph_PrintPreview";
            this.menuComboGraph_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuComboGraph_PrintPreview.Text = "Print P&review...";
            this.menuComboGraph_PrintPreview.Click += new System.EventHandler(this.ComboGraphPrintPreview_Click);
            // 
            // menuComboGraph_PageSetup
            // 
            this.menuComboGraph_PageSetup.Name = "menuComboGraph_PageSetup";
            this.menuComboGraph_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuComboGraph_PageSetup.Text = "Page &Setup...";
            this.menuComboGraph_PageSetup.Click += new System.EventHandler(this.ComboGraphPageSetup_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuComboGraph_ShowLegend});
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem14.Text = "&View";
            // 
            // menuComboGraph_ShowLegend
            // 
            this.menuComboGraph_ShowLegend.Checked = true;
            this.menuComboGraph_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuComboGraph_ShowLegend.Name = "menuComboGraph_ShowLegend";
            this.menuComboGraph_ShowLegend.Size = new System.Drawing.Size(145, 22);
            this.menuComboGraph_ShowLegend.Text = "Show &Legend";
            this.menuComboGraph_ShowLegend.Click += new System.EventHandler(this.ComboGraphLegend_Click);
            // 
            // pnlComboGraph
            // 
            this.pnlComboGraph.Controls.Add(this.zedGraphCombo);
            this.pnlComboGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlComboGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlComboGraph.Name = "pnlComboGraph";
            this.pnlComboGraph.Size = new System.Drawing.Size(776, 487);
            this.pnlComboGraph.TabIndex = 31;
            // 
            // zedGraphCombo
            // 
            this.zedGraphCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphCombo.IsShowPointValues = true;
            this.zedGraphCombo.Location = new System.Drawing.Point(0, 0);
            this.zedGraphCombo.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphCombo.Name = "zedGraphCombo";
            this.zedGraphCombo.ScrollGrace = 0D;
            this.zedGraphCombo.ScrollMaxX = 0D;
            this.zedGraphCombo.ScrollMaxY = 0D;
            this.zedGraphCombo.ScrollMaxY2 = 0D;
            this.zedGraphCombo.ScrollMinX = 0D;
            this.zedGraphCombo.ScrollMinY = 0D;
            this.zedGraphCombo.ScrollMinY2 = 0D;
            this.zedGraphCombo.Size = new System.Drawing.Size(776, 487);
            this.zedGraphCombo.TabIndex = 0;
            this.zedGraphCombo.UseExtendedPrintDialog = true;
            this.zedGraphCombo.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphCombo_ContextMenuBuilder);
            // 
            // pnlNote
            // 
            this.pnlNote.Controls.Add(this.lblNote);
            this.pnlNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNote.Location = new System.Drawing.Point(0, 487);
            this.pnlNote.Name = "pnlNote";
            this.pnlNote.Size = new System.Drawing.Size(776, 24);
            this.pnlNote.TabIndex = 32;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.Location = new System.Drawing.Point(4, 4);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(454, 16);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "Please Note: The MSVT does not have a Multiple Choice subtest";
            // 
            // tabNVMSVTGraph
            // 
            this.tabNVMSVTGraph.Controls.Add(this.menuNvMsvtGraph);
            this.tabNVMSVTGraph.Controls.Add(this.pnlNvMsvtGraph);
            this.tabNVMSVTGraph.Location = new System.Drawing.Point(4, 22);
            this.tabNVMSVTGraph.Name = "tabNVMSVTGraph";
            this.tabNVMSVTGraph.Size = new System.Drawing.Size(776, 511);
            this.tabNVMSVTGraph.TabIndex = 6;
            this.tabNVMSVTGraph.Text = "NV-MSVT - Graph";
            this.tabNVMSVTGraph.UseVisualStyleBackColor = true;
            this.tabNVMSVTGraph.Resize += new System.EventHandler(this.tabNVMSVTGraph_Resize);
            // 
            // menuNvMsvtGraph
            // 
            this.menuNvMsvtGraph.AllowMerge = false;
            this.menuNvMsvtGraph.BackColor = System.Drawing.SystemColors.Control;
            this.menuNvMsvtGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem41,
            this.toolStripMenuItem45,
            this.toolStripMenuItem47,
            this.toolStripMenuItem49,
            this.toolStripMenuItem54});
            this.menuNvMsvtGraph.Location = new System.Drawing.Point(0, 0);
            this.menuNvMsvtGraph.Name = "menuNvMsvtGraph";
            this.menuNvMsvtGraph.Size = new System.Drawing.Size(776, 24);
            this.menuNvMsvtGraph.TabIndex = 31;
            this.menuNvMsvtGraph.Text = "menuStrip2";
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvtGraph_Print,
            this.menuNvmsvtGraph_PrintPreview,
            this.menuNvmsvtGraph_PageSetup});
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(106, 20);
            this.toolStripMenuItem41.Text = "NV-MSVT &Graph";
            // 
            // menuNvmsvtGraph_Print
            // 
            this.menuNvmsvtGraph_Print.Name = "menuNvmsvtGraph_Print";
            this.menuNvmsvtGraph_Print.Size = new System.Drawing.Size(152, 22);
            this.menuNvmsvtGraph_Print.Text = "&Print...";
            this.menuNvmsvtGraph_Print.Click += new System.EventHandler(this.NvMsvtGraphPrint_Click);
            // 
            // menuNvmsvtGraph_PrintPreview
            // 
            this.menuNvmsvtGraph_PrintPreview.Name = "menuNvmsvtGraph_PrintPreview";
            this.menuNvmsvtGraph_PrintPreview.Size = new System.Drawing.Size(152, 22);
            this.menuNvmsvtGraph_PrintPreview.Text = "Print P&review...";
            this.menuNvmsvtGraph_PrintPreview.Click += new System.EventHandler(this.NvMsvtGraphPrintPreview_Click);
            // 
            // menuNvmsvtGraph_PageSetup
            // 
            this.menuNvmsvtGraph_PageSetup.Name = "menuNvmsvtGraph_PageSetup";
            this.menuNvmsvtGraph_PageSetup.Size = new System.Drawing.Size(152, 22);
            this.menuNvmsvtGraph_PageSetup.Text = "Page &Setup...";
            this.menuNvmsvtGraph_PageSetup.Click += new System.EventHandler(this.NvMsvtGraphPageSetup_Click);
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvtGraph_SelectGroups});
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(125, 20);
            this.toolStripMenuItem45.Text = "Comparison &Groups";
            // 
            // menuNvmsvtGraph_SelectGroups
            // 
            this.menuNvmsvtGraph_SelectGroups.Name = "menuNvmsvtGraph_SelectGroups";
            this.menuNvmsvtGraph_SelectGroups.Size = new System.Drawing.Size(155, 22);
            this.menuNvmsvtGraph_SelectGroups.Text = "&Select Groups...";
            this.menuNvmsvtGraph_SelectGroups.Click += new System.EventHandler(this.NvMsvtGraphSelectGroups_Click);
            // 
            // toolStripMenuItem47
            // 
            this.toolStripMenuItem47.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvtGraph_ShowLegend});
            this.toolStripMenuItem47.Name = "toolStripMenuItem47";
            this.toolStripMenuItem47.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem47.Text = "&View";
            // 
            // menuNvmsvtGraph_ShowLegend
            // 
            this.menuNvmsvtGraph_ShowLegend.Checked = true;
            this.menuNvmsvtGraph_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuNvmsvtGraph_ShowLegend.Name = "menuNvmsvtGraph_ShowLegend";
            this.menuNvmsvtGraph_ShowLegend.Size = new System.Drawing.Size(145, 22);
            this.menuNvmsvtGraph_ShowLegend.Text = "Show &Legend";
            this.menuNvmsvtGraph_ShowLegend.Click += new System.EventHandler(this.NvMsvtGraphLegend_Click);
            // 
            // toolStripMenuItem49
            // 
            this.toolStripMenuItem49.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvtGraph_BestFit,
            this.menuNvmsvtGraph_WorstFit});
            this.toolStripMenuItem49.Name = "toolStripMenuItem49";
            this.toolStripMenuItem49.Size = new System.Drawing.Size(93, 20);
            this.toolStripMenuItem49.Text = "Best/Worst &Fit";
            // 
            // menuNvmsvtGraph_BestFit
            // 
            this.menuNvmsvtGraph_BestFit.Name = "menuNvmsvtGraph_BestFit";
            this.menuNvmsvtGraph_BestFit.Size = new System.Drawing.Size(268, 22);
            this.menuNvmsvtGraph_BestFit.Tag = "NVMSVT";
            this.menuNvmsvtGraph_BestFit.Text = "&Best Fit: Weighted Averages (WA)...";
            this.menuNvmsvtGraph_BestFit.Click += new System.EventHandler(this.GraphBestFit_Click);
            // 
            // menuNvmsvtGraph_WorstFit
            // 
            this.menuNvmsvtGraph_WorstFit.Name = "menuNvmsvtGraph_WorstFit";
            this.menuNvmsvtGraph_WorstFit.Size = new System.Drawing.Size(268, 22);
            this.menuNvmsvtGraph_WorstFit.Tag = "NVMSVT";
            this.menuNvmsvtGraph_WorstFit.Text = "&Worst Fit: Weighted Averages (WA)...";
            this.menuNvmsvtGraph_WorstFit.Click += new System.EventHandler(this.GraphWorstFit_Click);
            // 
            // toolStripMenuItem54
            // 
            this.toolStripMenuItem54.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuNvmsvtGraph_WAList,
            this.menuNvmsvtGraph_WADescription});
            this.toolStripMenuItem54.Name = "toolStripMenuItem54";
            this.toolStripMenuItem54.Size = new System.Drawing.Size(151, 20);
            this.toolStripMenuItem54.Text = "&Weighted Averages (WA)";
            // 
            // menuNvmsvtGraph_WAList
            // 
            this.menuNvmsvtGraph_WAList.Name = "menuNvmsvtGraph_WAList";
            this.menuNvmsvtGraph_WAList.Size = new System.Drawing.Size(262, 22);
            this.menuNvmsvtGraph_WAList.Tag = "NVMSVT";
            this.menuNvmsvtGraph_WAList.Text = "Show Weighted Averages &List...";
            this.menuNvmsvtGraph_WAList.Click += new System.EventHandler(this.GraphWAList_Click);
            // 
            // menuNvmsvtGraph_WADescription
            // 
            this.menuNvmsvtGraph_WADescription.Name = "menuNvmsvtGraph_WADescription";
            this.menuNvmsvtGraph_WADescription.Size = new System.Drawing.Size(262, 22);
            this.menuNvmsvtGraph_WADescription.Tag = "NVMSVT";
            this.menuNvmsvtGraph_WADescription.Text = "&Description of Weighted Averages...";
            this.menuNvmsvtGraph_WADescription.Click += new System.EventHandler(this.NvMsvtGraphWADescription_Click);
            // 
            // pnlNvMsvtGraph
            // 
            this.pnlNvMsvtGraph.Controls.Add(this.zedGraphNvMsvt);
            this.pnlNvMsvtGraph.Controls.Add(this.statusStrip3);
            this.pnlNvMsvtGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNvMsvtGraph.Location = new System.Drawing.Point(0, 0);
            this.pnlNvMsvtGraph.Name = "pnlNvMsvtGraph";
            this.pnlNvMsvtGraph.Size = new System.Drawing.Size(776, 511);
            this.pnlNvMsvtGraph.TabIndex = 29;
            // 
            // zedGraphNvMsvt
            // 
            this.zedGraphNvMsvt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphNvMsvt.IsShowPointValues = true;
            this.zedGraphNvMsvt.Location = new System.Drawing.Point(0, 0);
            this.zedGraphNvMsvt.Margin = new System.Windows.Forms.Padding(4);
            this.zedGraphNvMsvt.Name = "zedGraphNvMsvt";
            this.zedGraphNvMsvt.ScrollGrace = 0D;
            this.zedGraphNvMsvt.ScrollMaxX = 0D;
            this.zedGraphNvMsvt.ScrollMaxY = 0D;
            this.zedGraphNvMsvt.ScrollMaxY2 = 0D;
            this.zedGraphNvMsvt.ScrollMinX = 0D;
            this.zedGraphNvMsvt.ScrollMinY = 0D;
            this.zedGraphNvMsvt.ScrollMinY2 = 0D;
            this.zedGraphNvMsvt.Size = new System.Drawing.Size(776, 489);
            this.zedGraphNvMsvt.TabIndex = 0;
            this.zedGraphNvMsvt.UseExtendedPrintDialog = true;
            this.zedGraphNvMsvt.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zedGraphNvMsvt_ContextMenuBuilder);
            // 
            // statusStrip3
            // 
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel4,
            this.nvmsvtGraphStatusLabel});
            this.statusStrip3.Location = new System.Drawing.Point(0, 489);
            this.statusStrip3.Name = "statusStrip3";
            this.statusStrip3.Size = new System.Drawing.Size(776, 22);
            this.statusStrip3.TabIndex = 2;
            this.statusStrip3.Text = "statusStrip3";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(0, 17);
            // 
            // nvmsvtGraphStatusLabel
            // 
            this.nvmsvtGraphStatusLabel.Name = "nvmsvtGraphStatusLabel";
            this.nvmsvtGraphStatusLabel.Size = new System.Drawing.Size(152, 17);
            this.nvmsvtGraphStatusLabel.Text = "Displayed: Standard Groups";
            // 
            // tabMCI
            // 
            this.tabMCI.BackColor = System.Drawing.Color.Gainsboro;
            this.tabMCI.Controls.Add(this.pnlMciReportPicker);
            this.tabMCI.Controls.Add(this.rchTxtMciReport);
            this.tabMCI.Controls.Add(this.pnlDgvMci);
            this.tabMCI.Location = new System.Drawing.Point(4, 22);
            this.tabMCI.Name = "tabMCI";
            this.tabMCI.Padding = new System.Windows.Forms.Padding(3);
            this.tabMCI.Size = new System.Drawing.Size(776, 511);
            this.tabMCI.TabIndex = 9;
            this.tabMCI.Text = "MCI";
            this.tabMCI.Click += new System.EventHandler(this.tabMCI_Click);
            // 
            // pnlMciReportPicker
            // 
            this.pnlMciReportPicker.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMciReportPicker.BackColor = System.Drawing.Color.White;
            this.pnlMciReportPicker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMciReportPicker.Controls.Add(this.lblMciCondensed);
            this.pnlMciReportPicker.Controls.Add(this.label4);
            this.pnlMciReportPicker.Controls.Add(this.label3);
            this.pnlMciReportPicker.Controls.Add(this.label2);
            this.pnlMciReportPicker.Controls.Add(this.groupBox1);
            this.pnlMciReportPicker.Controls.Add(this.btnMciShowReport);
            this.pnlMciReportPicker.Controls.Add(this.menuMci);
            this.pnlMciReportPicker.Controls.Add(this.pnlRdoButtons);
            this.pnlMciReportPicker.Location = new System.Drawing.Point(1, 1);
            this.pnlMciReportPicker.Name = "pnlMciReportPicker";
            this.pnlMciReportPicker.Size = new System.Drawing.Size(779, 507);
            this.pnlMciReportPicker.TabIndex = 0;
            // 
            // lblMciCondensed
            // 
            this.lblMciCondensed.AutoSize = true;
            this.lblMciCondensed.Location = new System.Drawing.Point(31, 116);
            this.lblMciCondensed.Name = "lblMciCondensed";
            this.lblMciCondensed.Size = new System.Drawing.Size(398, 13);
            this.lblMciCondensed.TabIndex = 89;
            this.lblMciCondensed.Text = "If you want a complete report including all commentary and explanation, click here: ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(477, 13);
            this.label4.TabIndex = 96;
            this.label4.Text = "If you want a condensed report, showing only sections with specific results from this case click here:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(61, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 16);
            this.label3.TabIndex = 95;
            this.label3.Text = "- Select Report(s)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(15, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 24);
            this.label2.TabIndex = 94;
            this.label2.Text = "MCI";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Window;
            this.groupBox1.Controls.Add(this.lblMciFilterReport);
            this.groupBox1.Controls.Add(this.chkMci_All);
            this.groupBox1.Controls.Add(this.chkMci_ZScores);
            this.groupBox1.Controls.Add(this.chkMci_Notable);
            this.groupBox1.Controls.Add(this.chkMci_Top4Scales);
            this.groupBox1.Controls.Add(this.chkMci_Plausibility);
            this.groupBox1.Controls.Add(this.chkMci_SevereTBI);
            this.groupBox1.Controls.Add(this.chkMci_PatientGroups);
            this.groupBox1.Controls.Add(this.chkMci_HealthyAdults);
            this.groupBox1.Controls.Add(this.chkMci_Overall);
            this.groupBox1.Location = new System.Drawing.Point(34, 161);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(679, 267);
            this.groupBox1.TabIndex = 87;
            this.groupBox1.TabStop = false;
            // 
            // lblMciFilterReport
            // 
            this.lblMciFilterReport.AutoSize = true;
            this.lblMciFilterReport.Location = new System.Drawing.Point(6, 16);
            this.lblMciFilterReport.Name = "lblMciFilterReport";
            this.lblMciFilterReport.Size = new System.Drawing.Size(294, 13);
            this.lblMciFilterReport.TabIndex = 11;
            this.lblMciFilterReport.Text = "Please select reports below or choose VIEW ALL REPORTS";
            // 
            // chkMci_All
            // 
            this.chkMci_All.AutoSize = true;
            this.chkMci_All.Checked = true;
            this.chkMci_All.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMci_All.Location = new System.Drawing.Point(20, 225);
            this.chkMci_All.Name = "chkMci_All";
            this.chkMci_All.Size = new System.Drawing.Size(131, 17);
            this.chkMci_All.TabIndex = 10;
            this.chkMci_All.Text = "VIEW ALL REPORTS";
            this.chkMci_All.UseVisualStyleBackColor = true;
            this.chkMci_All.CheckedChanged += new System.EventHandler(this.chkMci_All_CheckedChanged);
            // 
            // chkMci_ZScores
            // 
            this.chkMci_ZScores.AutoSize = true;
            this.chkMci_ZScores.Location = new System.Drawing.Point(20, 202);
            this.chkMci_ZScores.Name = "chkMci_ZScores";
            this.chkMci_ZScores.Size = new System.Drawing.Size(103, 17);
            this.chkMci_ZScores.TabIndex = 9;
            this.chkMci_ZScores.Text = "8)  Z-score table";
            this.chkMci_ZScores.UseVisualStyleBackColor = true;
            this.chkMci_ZScores.CheckedChanged += new System.EventHandler(this.chkMcis_CheckedChanged);
            // 
            // chkMci_Notable
            // 
            this.chkMci_Notable.AutoSize = true;
            this.chkMci_Notable.Location = new System.Drawing.Point(20, 179);
            this.chkMci_Notable.Name = "chkMci_Notable";
            this.chkMci_Notable.Size = new System.Drawing.Size(152, 17);
            this.chkMci_Notable.TabIndex = 8;
            this.chkMci_Notable.Text = "7)  Notable items endorsed";
            this.chkMci_Notable.UseVisualStyleBackColor = true;
        }
    }
}
