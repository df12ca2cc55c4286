namespace AI
{
    public partial class Interpretation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only sets properties on controls, so those fields must already be created.
        /// </summary>
        private void InitializeComponentPart3()
        {
            var dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_Msvt_Legend.Size = new System.Drawing.Size(328, 70);
            this.pnl_Msvt_Legend.TabIndex = 72;
            this.rchTxt_Msvt_Legend.BackColor = System.Drawing.Color.White;
            this.rchTxt_Msvt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchTxt_Msvt_Legend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchTxt_Msvt_Legend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchTxt_Msvt_Legend.Location = new System.Drawing.Point(0, 0);
            this.rchTxt_Msvt_Legend.Name = "rchTxt_Msvt_Legend";
            this.rchTxt_Msvt_Legend.ReadOnly = true;
            this.rchTxt_Msvt_Legend.Size = new System.Drawing.Size(326, 68);
            this.rchTxt_Msvt_Legend.TabIndex = 70;
            this.rchTxt_Msvt_Legend.Text = "";
            //
            // lblMsvt_OrderViolations
            // 
            this.lblMsvt_OrderViolations.AutoSize = true;
            this.lblMsvt_OrderViolations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_OrderViolations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_OrderViolations.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_OrderViolations.Location = new System.Drawing.Point(660, 256);
            this.lblMsvt_OrderViolations.Name = "lblMsvt_OrderViolations";
            this.lblMsvt_OrderViolations.Size = new System.Drawing.Size(39, 13);
            this.lblMsvt_OrderViolations.TabIndex = 35;
            this.lblMsvt_OrderViolations.Text = "Details";
            this.lblMsvt_OrderViolations.Click += new System.EventHandler(this.MsvtOrderViolations_Click);
            // 
            // pnlMsvt_OrderViolations
            // 
            this.pnlMsvt_OrderViolations.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_OrderViolations.Controls.Add(this.txtMsvt_OrderViolations);
            this.pnlMsvt_OrderViolations.Location = new System.Drawing.Point(660, 219);
            this.pnlMsvt_OrderViolations.Name = "pnlMsvt_OrderViolations";
            this.pnlMsvt_OrderViolations.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_OrderViolations.Size = new System.Drawing.Size(82, 37);
            this.pnlMsvt_OrderViolations.TabIndex = 34;
            // 
            // txtMsvt_OrderViolations
            // 
            this.txtMsvt_OrderViolations.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_OrderViolations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_OrderViolations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_OrderViolations.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_OrderViolations.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_OrderViolations.Multiline = true;
            this.txtMsvt_OrderViolations.Name = "txtMsvt_OrderViolations";
            this.txtMsvt_OrderViolations.ReadOnly = true;
            this.txtMsvt_OrderViolations.Size = new System.Drawing.Size(78, 33);
            this.txtMsvt_OrderViolations.TabIndex = 35;
            this.txtMsvt_OrderViolations.Text = "Order Violations";
            this.txtMsvt_OrderViolations.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMsvt_Summary
            // 
            this.lblMsvt_Summary.AutoSize = true;
            this.lblMsvt_Summary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_Summary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_Summary.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_Summary.Location = new System.Drawing.Point(6, 26);
            this.lblMsvt_Summary.Name = "lblMsvt_Summary";
            this.lblMsvt_Summary.Size = new System.Drawing.Size(170, 16);
            this.lblMsvt_Summary.TabIndex = 33;
            this.lblMsvt_Summary.Text = "Click Here for Summary";
            this.lblMsvt_Summary.Click += new System.EventHandler(this.MsvtSummary_Click);
            // 
            // lblMsvt_CritA
            // 
            this.lblMsvt_CritA.AutoSize = true;
            this.lblMsvt_CritA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_CritA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_CritA.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_CritA.Location = new System.Drawing.Point(149, 97);
            this.lblMsvt_CritA.Name = "lblMsvt_CritA";
            this.lblMsvt_CritA.Size = new System.Drawing.Size(39, 13);
            this.lblMsvt_CritA.TabIndex = 26;
            this.lblMsvt_CritA.Text = "Details";
            this.lblMsvt_CritA.Click += new System.EventHandler(this.MsvtCritA_Click);
            // 
            // txtMsvt_PassChance_Info
            // 
            this.txtMsvt_PassChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_PassChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_PassChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_PassChance_Info.Location = new System.Drawing.Point(95, 153);
            this.txtMsvt_PassChance_Info.Name = "txtMsvt_PassChance_Info";
            this.txtMsvt_PassChance_Info.ReadOnly = true;
            this.txtMsvt_PassChance_Info.Size = new System.Drawing.Size(33, 14);
            this.txtMsvt_PassChance_Info.TabIndex = 32;
            this.txtMsvt_PassChance_Info.Text = "No";
            this.txtMsvt_PassChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMsvt_FailChance_Info
            // 
            this.txtMsvt_FailChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_FailChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_FailChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_FailChance_Info.Location = new System.Drawing.Point(123, 227);
            this.txtMsvt_FailChance_Info.Name = "txtMsvt_FailChance_Info";
            this.txtMsvt_FailChance_Info.ReadOnly = true;
            this.txtMsvt_FailChance_Info.Size = new System.Drawing.Size(33, 14);
            this.txtMsvt_FailChance_Info.TabIndex = 31;
            this.txtMsvt_FailChance_Info.Text = "Yes";
            this.txtMsvt_FailChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMsvt_CritB
            // 
            this.lblMsvt_CritB.AutoSize = true;
            this.lblMsvt_CritB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_CritB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_CritB.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_CritB.Location = new System.Drawing.Point(240, 357);
            this.lblMsvt_CritB.Name = "lblMsvt_CritB";
            this.lblMsvt_CritB.Size = new System.Drawing.Size(39, 13);
            this.lblMsvt_CritB.TabIndex = 30;
            this.lblMsvt_CritB.Text = "Details";
            this.lblMsvt_CritB.Click += new System.EventHandler(this.MsvtCritB_Click);
            // 
            // lblMsvt_CheckChance
            // 
            this.lblMsvt_CheckChance.AutoSize = true;
            this.lblMsvt_CheckChance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMsvt_CheckChance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_CheckChance.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_CheckChance.Location = new System.Drawing.Point(9, 258);
            this.lblMsvt_CheckChance.Name = "lblMsvt_CheckChance";
            this.lblMsvt_CheckChance.Size = new System.Drawing.Size(39, 13);
            this.lblMsvt_CheckChance.TabIndex = 29;
            this.lblMsvt_CheckChance.Text = "Details";
            this.lblMsvt_CheckChance.Click += new System.EventHandler(this.MsvtChance_Click);
            // 
            // pnlMsvt_CheckChance
            // 
            this.pnlMsvt_CheckChance.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_CheckChance.Controls.Add(this.txtMsvt_CheckChance);
            this.pnlMsvt_CheckChance.Location = new System.Drawing.Point(9, 194);
            this.pnlMsvt_CheckChance.Name = "pnlMsvt_CheckChance";
            this.pnlMsvt_CheckChance.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_CheckChance.Size = new System.Drawing.Size(87, 64);
            this.pnlMsvt_CheckChance.TabIndex = 28;
            // 
            // txtMsvt_CheckChance
            // 
            this.txtMsvt_CheckChance.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_CheckChance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_CheckChance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_CheckChance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_CheckChance.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_CheckChance.Multiline = true;
            this.txtMsvt_CheckChance.Name = "txtMsvt_CheckChance";
            this.txtMsvt_CheckChance.ReadOnly = true;
            this.txtMsvt_CheckChance.Size = new System.Drawing.Size(83, 60);
            this.txtMsvt_CheckChance.TabIndex = 0;
            this.txtMsvt_CheckChance.Text = "Is IR, DR\r\nor CNS \r\nworse than \r\nchance?";
            this.txtMsvt_CheckChance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_CritA
            // 
            this.pnlMsvt_CritA.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_CritA.Controls.Add(this.txtMsvt_CritA);
            this.pnlMsvt_CritA.Location = new System.Drawing.Point(144, 61);
            this.pnlMsvt_CritA.Name = "pnlMsvt_CritA";
            this.pnlMsvt_CritA.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_CritA.Size = new System.Drawing.Size(59, 36);
            this.pnlMsvt_CritA.TabIndex = 5;
            // 
            // txtMsvt_CritA
            // 
            this.txtMsvt_CritA.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_CritA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_CritA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_CritA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_CritA.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_CritA.Multiline = true;
            this.txtMsvt_CritA.Name = "txtMsvt_CritA";
            this.txtMsvt_CritA.ReadOnly = true;
            this.txtMsvt_CritA.Size = new System.Drawing.Size(55, 32);
            this.txtMsvt_CritA.TabIndex = 0;
            this.txtMsvt_CritA.Text = "Criterion\r\nA";
            this.txtMsvt_CritA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_PassEasy
            // 
            this.pnlMsvt_PassEasy.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_PassEasy.Controls.Add(this.textBox15);
            this.pnlMsvt_PassEasy.Location = new System.Drawing.Point(358, 61);
            this.pnlMsvt_PassEasy.Name = "pnlMsvt_PassEasy";
            this.pnlMsvt_PassEasy.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_PassEasy.Size = new System.Drawing.Size(81, 36);
            this.pnlMsvt_PassEasy.TabIndex = 6;
            // 
            // textBox15
            // 
            this.textBox15.BackColor = System.Drawing.SystemColors.Window;
            this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox15.Location = new System.Drawing.Point(2, 2);
            this.textBox15.Multiline = true;
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.Size = new System.Drawing.Size(77, 32);
            this.textBox15.TabIndex = 0;
            this.textBox15.Text = "Pass Easy\r\nSubtests";
            this.textBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgvMsvt
            // 
            this.dgvMsvt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMsvt.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvMsvt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvMsvt.DefaultCellStyle = dataGridViewCellStyle21;
            this.dgvMsvt.Location = new System.Drawing.Point(358, 460);
            this.dgvMsvt.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.dgvMsvt.Name = "dgvMsvt";
            this.dgvMsvt.ReadOnly = true;
            this.dgvMsvt.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvMsvt.Size = new System.Drawing.Size(411, 43);
            this.dgvMsvt.TabIndex = 22;
            // 
            // lblMsvt_Legend
            // 
            this.lblMsvt_Legend.AutoSize = true;
            this.lblMsvt_Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsvt_Legend.ForeColor = System.Drawing.Color.Blue;
            this.lblMsvt_Legend.Location = new System.Drawing.Point(4, 416);
            this.lblMsvt_Legend.Margin = new System.Windows.Forms.Padding(0);
            this.lblMsvt_Legend.Name = "lblMsvt_Legend";
            this.lblMsvt_Legend.Size = new System.Drawing.Size(64, 16);
            this.lblMsvt_Legend.TabIndex = 21;
            this.lblMsvt_Legend.Text = "Legend:";
            // 
            // pnlMsvt_Interpret
            // 
            this.pnlMsvt_Interpret.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_Interpret.Controls.Add(this.textBox17);
            this.pnlMsvt_Interpret.Location = new System.Drawing.Point(658, 350);
            this.pnlMsvt_Interpret.Name = "pnlMsvt_Interpret";
            this.pnlMsvt_Interpret.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_Interpret.Size = new System.Drawing.Size(113, 63);
            this.pnlMsvt_Interpret.TabIndex = 19;
            // 
            // textBox17
            // 
            this.textBox17.BackColor = System.Drawing.SystemColors.Window;
            this.textBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox17.Location = new System.Drawing.Point(2, 2);
            this.textBox17.Multiline = true;
            this.textBox17.Name = "textBox17";
            this.textBox17.ReadOnly = true;
            this.textBox17.Size = new System.Drawing.Size(109, 59);
            this.textBox17.TabIndex = 34;
            this.textBox17.Text = "Interpret Relative\r\nTo Appropriate\r\nComparison \r\nGroups";
            this.textBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_FRCouldBeValid
            // 
            this.pnlMsvt_FRCouldBeValid.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_FRCouldBeValid.Controls.Add(this.textBox18);
            this.pnlMsvt_FRCouldBeValid.Location = new System.Drawing.Point(525, 350);
            this.pnlMsvt_FRCouldBeValid.Name = "pnlMsvt_FRCouldBeValid";
            this.pnlMsvt_FRCouldBeValid.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_FRCouldBeValid.Size = new System.Drawing.Size(115, 62);
            this.pnlMsvt_FRCouldBeValid.TabIndex = 18;
            // 
            // textBox18
            // 
            this.textBox18.BackColor = System.Drawing.SystemColors.Window;
            this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox18.Location = new System.Drawing.Point(2, 2);
            this.textBox18.Multiline = true;
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new System.Drawing.Size(111, 58);
            this.textBox18.TabIndex = 0;
            this.textBox18.Text = "Memory Subtests\r\nCould Be Valid\r\n(Apply Slick et al \r\ncriterion D)";
            this.textBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_FRLess60
            // 
            this.pnlMsvt_FRLess60.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_FRLess60.Controls.Add(this.txtMsvt_FRLess60);
            this.pnlMsvt_FRLess60.Location = new System.Drawing.Point(502, 108);
            this.pnlMsvt_FRLess60.Name = "pnlMsvt_FRLess60";
            this.pnlMsvt_FRLess60.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_FRLess60.Size = new System.Drawing.Size(79, 39);
            this.pnlMsvt_FRLess60.TabIndex = 8;
            // 
            // txtMsvt_FRLess60
            // 
            this.txtMsvt_FRLess60.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_FRLess60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_FRLess60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_FRLess60.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_FRLess60.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_FRLess60.Multiline = true;
            this.txtMsvt_FRLess60.Name = "txtMsvt_FRLess60";
            this.txtMsvt_FRLess60.ReadOnly = true;
            this.txtMsvt_FRLess60.Size = new System.Drawing.Size(75, 35);
            this.txtMsvt_FRLess60.TabIndex = 0;
            this.txtMsvt_FRLess60.Text = "Free Recall\r\n< 60";
            this.txtMsvt_FRLess60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_FRProbInvalid
            // 
            this.pnlMsvt_FRProbInvalid.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_FRProbInvalid.Controls.Add(this.textBox20);
            this.pnlMsvt_FRProbInvalid.Location = new System.Drawing.Point(524, 277);
            this.pnlMsvt_FRProbInvalid.Name = "pnlMsvt_FRProbInvalid";
            this.pnlMsvt_FRProbInvalid.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_FRProbInvalid.Size = new System.Drawing.Size(117, 38);
            this.pnlMsvt_FRProbInvalid.TabIndex = 17;
            // 
            // textBox20
            // 
            this.textBox20.BackColor = System.Drawing.SystemColors.Window;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox20.Location = new System.Drawing.Point(2, 2);
            this.textBox20.Multiline = true;
            this.textBox20.Name = "textBox20";
            this.textBox20.ReadOnly = true;
            this.textBox20.Size = new System.Drawing.Size(113, 34);
            this.textBox20.TabIndex = 0;
            this.textBox20.Text = "Memory Subtests\r\nProbably Invalid";
            this.textBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMsvt_CritBNotMet_Info
            // 
            this.txtMsvt_CritBNotMet_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_CritBNotMet_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_CritBNotMet_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_CritBNotMet_Info.Location = new System.Drawing.Point(359, 357);
            this.txtMsvt_CritBNotMet_Info.Name = "txtMsvt_CritBNotMet_Info";
            this.txtMsvt_CritBNotMet_Info.ReadOnly = true;
            this.txtMsvt_CritBNotMet_Info.Size = new System.Drawing.Size(33, 14);
            this.txtMsvt_CritBNotMet_Info.TabIndex = 16;
            this.txtMsvt_CritBNotMet_Info.Text = "≥ 20";
            this.txtMsvt_CritBNotMet_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMsvt_CritBMet_Info
            // 
            this.txtMsvt_CritBMet_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_CritBMet_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_CritBMet_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_CritBMet_Info.Location = new System.Drawing.Point(359, 307);
            this.txtMsvt_CritBMet_Info.Name = "txtMsvt_CritBMet_Info";
            this.txtMsvt_CritBMet_Info.ReadOnly = true;
            this.txtMsvt_CritBMet_Info.Size = new System.Drawing.Size(33, 14);
            this.txtMsvt_CritBMet_Info.TabIndex = 15;
            this.txtMsvt_CritBMet_Info.Text = "< 20";
            this.txtMsvt_CritBMet_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_PossibleGmip
            // 
            this.pnlMsvt_PossibleGmip.AutoScroll = true;
            this.pnlMsvt_PossibleGmip.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_PossibleGmip.Controls.Add(this.textBox23);
            this.pnlMsvt_PossibleGmip.Location = new System.Drawing.Point(416, 344);
            this.pnlMsvt_PossibleGmip.Name = "pnlMsvt_PossibleGmip";
            this.pnlMsvt_PossibleGmip.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_PossibleGmip.Size = new System.Drawing.Size(85, 75);
            this.pnlMsvt_PossibleGmip.TabIndex = 12;
            // 
            // textBox23
            // 
            this.textBox23.BackColor = System.Drawing.SystemColors.Window;
            this.textBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox23.Location = new System.Drawing.Point(2, 2);
            this.textBox23.Multiline = true;
            this.textBox23.Name = "textBox23";
            this.textBox23.ReadOnly = true;
            this.textBox23.Size = new System.Drawing.Size(81, 71);
            this.textBox23.TabIndex = 0;
            this.textBox23.Text = "Possible\r\nGenuine Memory Impairment Profile";
            this.textBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_WeakMem
            // 
            this.pnlMsvt_WeakMem.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_WeakMem.Controls.Add(this.txtMsvt_WeakMem);
            this.pnlMsvt_WeakMem.Location = new System.Drawing.Point(628, 96);
            this.pnlMsvt_WeakMem.Name = "pnlMsvt_WeakMem";
            this.pnlMsvt_WeakMem.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_WeakMem.Size = new System.Drawing.Size(141, 62);
            this.pnlMsvt_WeakMem.TabIndex = 9;
            // 
            // txtMsvt_WeakMem
            // 
            this.txtMsvt_WeakMem.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_WeakMem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_WeakMem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_WeakMem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_WeakMem.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_WeakMem.Multiline = true;
            this.txtMsvt_WeakMem.Name = "txtMsvt_WeakMem";
            this.txtMsvt_WeakMem.ReadOnly = true;
            this.txtMsvt_WeakMem.Size = new System.Drawing.Size(137, 58);
            this.txtMsvt_WeakMem.TabIndex = 35;
            this.txtMsvt_WeakMem.Text = "Weak Memory.\r\nInterpret Relative \r\nTo Appropriate \r\nComparison Groups";
            this.txtMsvt_WeakMem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_PoorEffort
            // 
            this.pnlMsvt_PoorEffort.AutoScroll = true;
            this.pnlMsvt_PoorEffort.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_PoorEffort.Controls.Add(this.textBox25);
            this.pnlMsvt_PoorEffort.Location = new System.Drawing.Point(421, 277);
            this.pnlMsvt_PoorEffort.Name = "pnlMsvt_PoorEffort";
            this.pnlMsvt_PoorEffort.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_PoorEffort.Size = new System.Drawing.Size(75, 38);
            this.pnlMsvt_PoorEffort.TabIndex = 11;
            // 
            // textBox25
            // 
            this.textBox25.BackColor = System.Drawing.SystemColors.Window;
            this.textBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox25.Location = new System.Drawing.Point(2, 2);
            this.textBox25.Multiline = true;
            this.textBox25.Name = "textBox25";
            this.textBox25.ReadOnly = true;
            this.textBox25.Size = new System.Drawing.Size(71, 34);
            this.textBox25.TabIndex = 0;
            this.textBox25.Text = "Poor Effort\r\nProfile";
            this.textBox25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_NormRange
            // 
            this.pnlMsvt_NormRange.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_NormRange.Controls.Add(this.txtMsvt_NormRange);
            this.pnlMsvt_NormRange.Location = new System.Drawing.Point(628, 7);
            this.pnlMsvt_NormRange.Name = "pnlMsvt_NormRange";
            this.pnlMsvt_NormRange.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_NormRange.Size = new System.Drawing.Size(141, 64);
            this.pnlMsvt_NormRange.TabIndex = 8;
            // 
            // txtMsvt_NormRange
            // 
            this.txtMsvt_NormRange.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_NormRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_NormRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_NormRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_NormRange.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_NormRange.Multiline = true;
            this.txtMsvt_NormRange.Name = "txtMsvt_NormRange";
            this.txtMsvt_NormRange.ReadOnly = true;
            this.txtMsvt_NormRange.Size = new System.Drawing.Size(137, 60);
            this.txtMsvt_NormRange.TabIndex = 34;
            this.txtMsvt_NormRange.Text = "Normal Range Memory\r\n(But Compare With\r\nRelevant Comparison\r\nGroups)";
            this.txtMsvt_NormRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_FailEasySubs
            // 
            this.pnlMsvt_FailEasySubs.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_FailEasySubs.Controls.Add(this.txtMsvt_FailEasySubs);
            this.pnlMsvt_FailEasySubs.Location = new System.Drawing.Point(138, 320);
            this.pnlMsvt_FailEasySubs.Name = "pnlMsvt_FailEasySubs";
            this.pnlMsvt_FailEasySubs.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_FailEasySubs.Size = new System.Drawing.Size(71, 36);
            this.pnlMsvt_FailEasySubs.TabIndex = 6;
            // 
            // txtMsvt_FailEasySubs
            // 
            this.txtMsvt_FailEasySubs.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_FailEasySubs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_FailEasySubs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_FailEasySubs.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_FailEasySubs.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_FailEasySubs.Multiline = true;
            this.txtMsvt_FailEasySubs.Name = "txtMsvt_FailEasySubs";
            this.txtMsvt_FailEasySubs.ReadOnly = true;
            this.txtMsvt_FailEasySubs.Size = new System.Drawing.Size(67, 32);
            this.txtMsvt_FailEasySubs.TabIndex = 0;
            this.txtMsvt_FailEasySubs.Text = "Fail Easy\r\nSubtests";
            this.txtMsvt_FailEasySubs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_CritB
            // 
            this.pnlMsvt_CritB.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_CritB.Controls.Add(this.txtMsvt_CritB);
            this.pnlMsvt_CritB.Location = new System.Drawing.Point(240, 320);
            this.pnlMsvt_CritB.Name = "pnlMsvt_CritB";
            this.pnlMsvt_CritB.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_CritB.Size = new System.Drawing.Size(86, 37);
            this.pnlMsvt_CritB.TabIndex = 10;
            // 
            // txtMsvt_CritB
            // 
            this.txtMsvt_CritB.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_CritB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_CritB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_CritB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_CritB.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_CritB.Multiline = true;
            this.txtMsvt_CritB.Name = "txtMsvt_CritB";
            this.txtMsvt_CritB.ReadOnly = true;
            this.txtMsvt_CritB.Size = new System.Drawing.Size(82, 33);
            this.txtMsvt_CritB.TabIndex = 0;
            this.txtMsvt_CritB.Text = "Criterion B\r\n(Easy - Hard)";
            this.txtMsvt_CritB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMsvt_FailCritA_Info
            // 
            this.txtMsvt_FailCritA_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_FailCritA_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_FailCritA_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_FailCritA_Info.Location = new System.Drawing.Point(141, 131);
            this.txtMsvt_FailCritA_Info.Multiline = true;
            this.txtMsvt_FailCritA_Info.Name = "txtMsvt_FailCritA_Info";
            this.txtMsvt_FailCritA_Info.ReadOnly = true;
            this.txtMsvt_FailCritA_Info.Size = new System.Drawing.Size(65, 77);
            this.txtMsvt_FailCritA_Info.TabIndex = 1;
            this.txtMsvt_FailCritA_Info.Text = "IR ≤ 85%\r\nOR\r\nDR ≤ 85%\r\nOR\r\nCNS ≤ 85%";
            this.txtMsvt_FailCritA_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMsvt_PassCritA_Info
            // 
            this.txtMsvt_PassCritA_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_PassCritA_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsvt_PassCritA_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_PassCritA_Info.Location = new System.Drawing.Point(236, 61);
            this.txtMsvt_PassCritA_Info.Multiline = true;
            this.txtMsvt_PassCritA_Info.Name = "txtMsvt_PassCritA_Info";
            this.txtMsvt_PassCritA_Info.ReadOnly = true;
            this.txtMsvt_PassCritA_Info.Size = new System.Drawing.Size(74, 36);
            this.txtMsvt_PassCritA_Info.TabIndex = 0;
            this.txtMsvt_PassCritA_Info.Text = "IR, DR & CNS\r\nALL > 85%";
            this.txtMsvt_PassCritA_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlMsvt_FRGreater60
            // 
            this.pnlMsvt_FRGreater60.BackColor = System.Drawing.Color.Transparent;
            this.pnlMsvt_FRGreater60.Controls.Add(this.txtMsvt_FRGreater60);
            this.pnlMsvt_FRGreater60.Location = new System.Drawing.Point(502, 21);
            this.pnlMsvt_FRGreater60.Name = "pnlMsvt_FRGreater60";
            this.pnlMsvt_FRGreater60.Padding = new System.Windows.Forms.Padding(2);
            this.pnlMsvt_FRGreater60.Size = new System.Drawing.Size(79, 37);
            this.pnlMsvt_FRGreater60.TabIndex = 7;
            // 
            // txtMsvt_FRGreater60
            // 
            this.txtMsvt_FRGreater60.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvt_FRGreater60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMsvt_FRGreater60.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMsvt_FRGreater60.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMsvt_FRGreater60.Location = new System.Drawing.Point(2, 2);
            this.txtMsvt_FRGreater60.Multiline = true;
            this.txtMsvt_FRGreater60.Name = "txtMsvt_FRGreater60";
            this.txtMsvt_FRGreater60.ReadOnly = true;
            this.txtMsvt_FRGreater60.Size = new System.Drawing.Size(75, 33);
            this.txtMsvt_FRGreater60.TabIndex = 0;
            this.txtMsvt_FRGreater60.Text = "Free Recall\r\n≥ 60";
            this.txtMsvt_FRGreater60.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabWMT
            // 
            this.tabWMT.BackColor = System.Drawing.Color.Gainsboro;
            this.tabWMT.Controls.Add(this.pnlWmtTab);
            this.tabWMT.Location = new System.Drawing.Point(4, 22);
            this.tabWMT.Name = "tabWMT";
            this.tabWMT.Size = new System.Drawing.Size(776, 511);
            this.tabWMT.TabIndex = 0;
            this.tabWMT.Text = "WMT";
            this.tabWMT.Paint += new System.Windows.Forms.PaintEventHandler(this.tabWMT_Paint);
            this.tabWMT.Resize += new System.EventHandler(this.tabWMT_Resize);
            // 
            // pnlWmtTab
            // 
            this.pnlWmtTab.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlWmtTab.AutoScroll = true;
            this.pnlWmtTab.BackColor = System.Drawing.Color.White;
            this.pnlWmtTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWmtTab.Controls.Add(this.lblWmt_CritD);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_PassEasy);
            this.pnlWmtTab.Controls.Add(this.txtWmt_CritAFail_Info);
            this.pnlWmtTab.Controls.Add(this.txtWmt_CritaAPass_Info);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_CritA);
            this.pnlWmtTab.Controls.Add(this.lblWmtTitle);
            this.pnlWmtTab.Controls.Add(this.menuWmt);
            this.pnlWmtTab.Controls.Add(this.pnl_Wmt_Legend);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_NormRange);
            this.pnlWmtTab.Controls.Add(this.lblWmt_Summary);
            this.pnlWmtTab.Controls.Add(this.lblWmt_OrderViolations);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_OrderViolations);
            this.pnlWmtTab.Controls.Add(this.lblWmt_CritA);
            this.pnlWmtTab.Controls.Add(this.txtWmt_PassChance_Info);
            this.pnlWmtTab.Controls.Add(this.lblWmt_CritB);
            this.pnlWmtTab.Controls.Add(this.lblWmt_CheckChance);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_CheckChance);
            this.pnlWmtTab.Controls.Add(this.dgvWmt);
            this.pnlWmtTab.Controls.Add(this.lblWmt_Legend);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_Interpret);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_FRCouldBeValid);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_FRProbInvalid);
            this.pnlWmtTab.Controls.Add(this.txtWmt_CritBNotMet_Info);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_PossibleGmip);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_WeakMem);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_PoorEffort);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_FailEasySubs);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_CritB);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_FRGreater40);
            this.pnlWmtTab.Controls.Add(this.richTextBoxPrintCtrl1);
            this.pnlWmtTab.Controls.Add(this.txtWmt_CritBMet_Info);
            this.pnlWmtTab.Controls.Add(this.txtWmt_FailChance_Info);
            this.pnlWmtTab.Controls.Add(this.pnlWmt_FRLess40);
            this.pnlWmtTab.Location = new System.Drawing.Point(-2, 1);
            this.pnlWmtTab.Margin = new System.Windows.Forms.Padding(50);
            this.pnlWmtTab.Name = "pnlWmtTab";
            this.pnlWmtTab.Size = new System.Drawing.Size(779, 507);
            this.pnlWmtTab.TabIndex = 12;
            this.pnlWmtTab.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlWmtTab_Paint);
            // 
            // lblWmt_CritD
            // 
            this.lblWmt_CritD.AutoSize = true;
            this.lblWmt_CritD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_CritD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_CritD.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_CritD.Location = new System.Drawing.Point(527, 415);
            this.lblWmt_CritD.Name = "lblWmt_CritD";
            this.lblWmt_CritD.Size = new System.Drawing.Size(80, 13);
            this.lblWmt_CritD.TabIndex = 74;
            this.lblWmt_CritD.Text = "CLICK HERE";
            this.lblWmt_CritD.Click += new System.EventHandler(this.WmtCritD_Click);
            // 
            // pnlWmt_PassEasy
            // 
            this.pnlWmt_PassEasy.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_PassEasy.Controls.Add(this.txtWmt_PassEasy);
            this.pnlWmt_PassEasy.Location = new System.Drawing.Point(358, 61);
            this.pnlWmt_PassEasy.Name = "pnlWmt_PassEasy";
            this.pnlWmt_PassEasy.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_PassEasy.Size = new System.Drawing.Size(81, 36);
            this.pnlWmt_PassEasy.TabIndex = 6;
            // 
            // txtWmt_PassEasy
            // 
            this.txtWmt_PassEasy.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_PassEasy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_PassEasy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_PassEasy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_PassEasy.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_PassEasy.Multiline = true;
            this.txtWmt_PassEasy.Name = "txtWmt_PassEasy";
            this.txtWmt_PassEasy.ReadOnly = true;
            this.txtWmt_PassEasy.Size = new System.Drawing.Size(77, 32);
            this.txtWmt_PassEasy.TabIndex = 0;
            this.txtWmt_PassEasy.Text = "Pass Easy\r\nSubtests";
            this.txtWmt_PassEasy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWmt_CritAFail_Info
            // 
            this.txtWmt_CritAFail_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritAFail_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_CritAFail_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritAFail_Info.Location = new System.Drawing.Point(136, 131);
            this.txtWmt_CritAFail_Info.Multiline = true;
            this.txtWmt_CritAFail_Info.Name = "txtWmt_CritAFail_Info";
            this.txtWmt_CritAFail_Info.ReadOnly = true;
            this.txtWmt_CritAFail_Info.Size = new System.Drawing.Size(75, 78);
            this.txtWmt_CritAFail_Info.TabIndex = 1;
            this.txtWmt_CritAFail_Info.Text = "IR ≤ 82.5%\r\nOR\r\nDR ≤ 82.5%\r\nOR\r\nCNS ≤ 82.5%";
            this.txtWmt_CritAFail_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtWmt_CritaAPass_Info
            // 
            this.txtWmt_CritaAPass_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritaAPass_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_CritaAPass_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritaAPass_Info.Location = new System.Drawing.Point(236, 61);
            this.txtWmt_CritaAPass_Info.Multiline = true;
            this.txtWmt_CritaAPass_Info.Name = "txtWmt_CritaAPass_Info";
            this.txtWmt_CritaAPass_Info.ReadOnly = true;
            this.txtWmt_CritaAPass_Info.Size = new System.Drawing.Size(74, 36);
            this.txtWmt_CritaAPass_Info.TabIndex = 0;
            this.txtWmt_CritaAPass_Info.Text = "IR, DR & CNS\r\nALL > 82.5%";
            this.txtWmt_CritaAPass_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlWmt_CritA
            // 
            this.pnlWmt_CritA.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_CritA.Controls.Add(this.txtWmt_CritA);
            this.pnlWmt_CritA.Location = new System.Drawing.Point(144, 61);
            this.pnlWmt_CritA.Name = "pnlWmt_CritA";
            this.pnlWmt_CritA.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_CritA.Size = new System.Drawing.Size(59, 36);
            this.pnlWmt_CritA.TabIndex = 5;
            // 
            // txtWmt_CritA
            // 
            this.txtWmt_CritA.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CritA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_CritA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_CritA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CritA.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_CritA.Multiline = true;
            this.txtWmt_CritA.Name = "txtWmt_CritA";
            this.txtWmt_CritA.ReadOnly = true;
            this.txtWmt_CritA.Size = new System.Drawing.Size(55, 32);
            this.txtWmt_CritA.TabIndex = 0;
            this.txtWmt_CritA.Text = "Criterion\r\nA";
            this.txtWmt_CritA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWmtTitle
            // 
            this.lblWmtTitle.AutoSize = true;
            this.lblWmtTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmtTitle.Location = new System.Drawing.Point(6, 3);
            this.lblWmtTitle.Name = "lblWmtTitle";
            this.lblWmtTitle.Size = new System.Drawing.Size(59, 24);
            this.lblWmtTitle.TabIndex = 73;
            this.lblWmtTitle.Text = "WMT";
            // 
            // menuWmt
            // 
            this.menuWmt.AllowMerge = false;
            this.menuWmt.BackColor = System.Drawing.SystemColors.Control;
            this.menuWmt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.flowchartToolStripMenuItem,
            this.detailsToolStripMenuItem});
            this.menuWmt.Location = new System.Drawing.Point(0, 0);
            this.menuWmt.Name = "menuWmt";
            this.menuWmt.Size = new System.Drawing.Size(777, 24);
            this.menuWmt.TabIndex = 13;
            this.menuWmt.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmt_InterpretationPrint,
            this.menuWmt_InterpretationPrintPreview,
            this.menuWmt_InterpretationPageSetup});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(91, 20);
            this.toolStripMenuItem1.Text = "&Interpretation";
            // 
            // menuWmt_InterpretationPrint
            // 
            this.menuWmt_InterpretationPrint.Name = "menuWmt_InterpretationPrint";
            this.menuWmt_InterpretationPrint.Size = new System.Drawing.Size(183, 22);
            this.menuWmt_InterpretationPrint.Tag = "WMT";
            this.menuWmt_InterpretationPrint.Text = "&Print Interpretation...";
            this.menuWmt_InterpretationPrint.Click += new System.EventHandler(this.InterpretationPrint_Click);
            // 
            // menuWmt_InterpretationPrintPreview
            // 
            this.menuWmt_InterpretationPrintPreview.Name = "menuWmt_InterpretationPrintPreview";
            this.menuWmt_InterpretationPrintPreview.Size = new System.Drawing.Size(183, 22);
            this.menuWmt_InterpretationPrintPreview.Tag = "WMT";
            this.menuWmt_InterpretationPrintPreview.Text = "Print P&review...";
            this.menuWmt_InterpretationPrintPreview.Click += new System.EventHandler(this.InterpretationPrintPreview_Click);
            // 
            // flowchartToolStripMenuItem
            // 
            this.flowchartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmt_FlowchartPrint,
            this.menuWmt_FlowchartPrintPreview,
            this.menuWmt_FlowchartPageSetup});
            this.flowchartToolStripMenuItem.Name = "flowchartToolStripMenuItem";
            this.flowchartToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.flowchartToolStripMenuItem.Text = "&Flowchart";
            // 
            // menuWmt_FlowchartPrint
            // 
            this.menuWmt_FlowchartPrint.Name = "menuWmt_FlowchartPrint";
            this.menuWmt_FlowchartPrint.Size = new System.Drawing.Size(163, 22);
            this.menuWmt_FlowchartPrint.Text = "&Print Flowchart...";
            this.menuWmt_FlowchartPrint.Click += new System.EventHandler(this.WmtFlowchartPrint_Click);
            // 
            // menuWmt_FlowchartPrintPreview
            // 
            this.menuWmt_FlowchartPrintPreview.Name = "menuWmt_FlowchartPrintPreview";
            this.menuWmt_FlowchartPrintPreview.Size = new System.Drawing.Size(163, 22);
            this.menuWmt_FlowchartPrintPreview.Text = "Print P&review...";
            this.menuWmt_FlowchartPrintPreview.Click += new System.EventHandler(this.WmtFlowchartPrintPreview_Click);
            // 
            // menuWmt_FlowchartPageSetup
            // 
            this.menuWmt_FlowchartPageSetup.Name = "menuWmt_FlowchartPageSetup";
            this.menuWmt_FlowchartPageSetup.Size = new System.Drawing.Size(163, 22);
            this.menuWmt_FlowchartPageSetup.Text = "Page &Setup...";
            this.menuWmt_FlowchartPageSetup.Click += new System.EventHandler(this.WmtFlowchartPageSetup_Click);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWmt_Summary,
            this.toolStripSeparator1,
            this.menuWmt_Chance,
            this.menuWmt_CritA,
            this.menuWmt_CritB,
            this.menuWmt_CritD,
            this.toolStripSeparator2,
            this.menuWmt_OrderViolations,
            this.menuWmt_MesWes});
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.detailsToolStripMenuItem.Text = "&Details";
            // 
            // menuWmt_Summary
            // 
            this.menuWmt_Summary.Name = "menuWmt_Summary";
            this.menuWmt_Summary.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_Summary.Text = "&Summary...";
            this.menuWmt_Summary.Click += new System.EventHandler(this.WmtSummary_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(165, 6);
            // 
            // menuWmt_Chance
            // 
            this.menuWmt_Chance.Name = "menuWmt_Chance";
            this.menuWmt_Chance.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_Chance.Text = "&Chance...";
            this.menuWmt_Chance.Click += new System.EventHandler(this.WmtChance_Click);
            // 
            // menuWmt_CritA
            // 
            this.menuWmt_CritA.Name = "menuWmt_CritA";
            this.menuWmt_CritA.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_CritA.Text = "Criterion &A...";
            this.menuWmt_CritA.Click += new System.EventHandler(this.WmtCritA_Click);
            // 
            // menuWmt_CritB
            // 
            this.menuWmt_CritB.Name = "menuWmt_CritB";
            this.menuWmt_CritB.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_CritB.Text = "Criterion &B...";
            this.menuWmt_CritB.Click += new System.EventHandler(this.WmtCritB_Click);
            // 
            // menuWmt_CritD
            // 
            this.menuWmt_CritD.Name = "menuWmt_CritD";
            this.menuWmt_CritD.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_CritD.Text = "Criterion &D...";
            this.menuWmt_CritD.Click += new System.EventHandler(this.WmtCritD_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // menuWmt_OrderViolations
            // 
            this.menuWmt_OrderViolations.Name = "menuWmt_OrderViolations";
            this.menuWmt_OrderViolations.Size = new System.Drawing.Size(168, 22);
            this.menuWmt_OrderViolations.Text = "&Order Violations...";
            this.menuWmt_OrderViolations.Click += new System.EventHandler(this.WmtOrderViolations_Click);
            // 
            // pnl_Wmt_Legend
            // 
            this.pnl_Wmt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Wmt_Legend.Controls.Add(this.rchText_Wmt_Legend);
            this.pnl_Wmt_Legend.Location = new System.Drawing.Point(6, 429);
            this.pnl_Wmt_Legend.Name = "pnl_Wmt_Legend";
            this.pnl_Wmt_Legend.Size = new System.Drawing.Size(342, 74);
            this.pnl_Wmt_Legend.TabIndex = 72;
            // 
            // rchText_Wmt_Legend
            // 
            this.rchText_Wmt_Legend.BackColor = System.Drawing.Color.White;
            this.rchText_Wmt_Legend.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchText_Wmt_Legend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rchText_Wmt_Legend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchText_Wmt_Legend.Location = new System.Drawing.Point(0, 0);
            this.rchText_Wmt_Legend.Name = "rchText_Wmt_Legend";
            this.rchText_Wmt_Legend.ReadOnly = true;
            this.rchText_Wmt_Legend.Size = new System.Drawing.Size(340, 72);
            this.rchText_Wmt_Legend.TabIndex = 70;
            this.rchText_Wmt_Legend.Text = "";
            // 
            // pnlWmt_NormRange
            // 
            this.pnlWmt_NormRange.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_NormRange.Controls.Add(this.txtWmt_NormRange);
            this.pnlWmt_NormRange.Location = new System.Drawing.Point(628, 7);
            this.pnlWmt_NormRange.Name = "pnlWmt_NormRange";
            this.pnlWmt_NormRange.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_NormRange.Size = new System.Drawing.Size(141, 64);
            this.pnlWmt_NormRange.TabIndex = 8;
            // 
            // txtWmt_NormRange
            // 
            this.txtWmt_NormRange.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_NormRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_NormRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_NormRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_NormRange.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_NormRange.Multiline = true;
            this.txtWmt_NormRange.Name = "txtWmt_NormRange";
            this.txtWmt_NormRange.ReadOnly = true;
            this.txtWmt_NormRange.Size = new System.Drawing.Size(137, 60);
            this.txtWmt_NormRange.TabIndex = 34;
            this.txtWmt_NormRange.Text = "Normal Range Memory\r\n(But Compare With\r\nRelevant Comparison\r\nGroups)";
            this.txtWmt_NormRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWmt_Summary
            // 
            this.lblWmt_Summary.AutoSize = true;
            this.lblWmt_Summary.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_Summary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_Summary.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_Summary.Location = new System.Drawing.Point(6, 26);
            this.lblWmt_Summary.Name = "lblWmt_Summary";
            this.lblWmt_Summary.Size = new System.Drawing.Size(170, 16);
            this.lblWmt_Summary.TabIndex = 33;
            this.lblWmt_Summary.Text = "Click Here for Summary";
            this.lblWmt_Summary.Click += new System.EventHandler(this.WmtSummary_Click);
            // 
            // lblWmt_OrderViolations
            // 
            this.lblWmt_OrderViolations.AutoSize = true;
            this.lblWmt_OrderViolations.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_OrderViolations.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_OrderViolations.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_OrderViolations.Location = new System.Drawing.Point(656, 241);
            this.lblWmt_OrderViolations.Name = "lblWmt_OrderViolations";
            this.lblWmt_OrderViolations.Size = new System.Drawing.Size(39, 13);
            this.lblWmt_OrderViolations.TabIndex = 35;
            this.lblWmt_OrderViolations.Text = "Details";
            this.lblWmt_OrderViolations.Click += new System.EventHandler(this.WmtOrderViolations_Click);
            // 
            // pnlWmt_OrderViolations
            // 
            this.pnlWmt_OrderViolations.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_OrderViolations.Controls.Add(this.txtWmt_OrderViolations);
            this.pnlWmt_OrderViolations.Location = new System.Drawing.Point(656, 204);
            this.pnlWmt_OrderViolations.Name = "pnlWmt_OrderViolations";
            this.pnlWmt_OrderViolations.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_OrderViolations.Size = new System.Drawing.Size(82, 37);
            this.pnlWmt_OrderViolations.TabIndex = 34;
            // 
            // txtWmt_OrderViolations
            // 
            this.txtWmt_OrderViolations.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_OrderViolations.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_OrderViolations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_OrderViolations.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_OrderViolations.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_OrderViolations.Multiline = true;
            this.txtWmt_OrderViolations.Name = "txtWmt_OrderViolations";
            this.txtWmt_OrderViolations.ReadOnly = true;
            this.txtWmt_OrderViolations.Size = new System.Drawing.Size(78, 33);
            this.txtWmt_OrderViolations.TabIndex = 35;
            this.txtWmt_OrderViolations.Text = "Order Violations";
            this.txtWmt_OrderViolations.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWmt_CritA
            // 
            this.lblWmt_CritA.AutoSize = true;
            this.lblWmt_CritA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_CritA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_CritA.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_CritA.Location = new System.Drawing.Point(149, 97);
            this.lblWmt_CritA.Name = "lblWmt_CritA";
            this.lblWmt_CritA.Size = new System.Drawing.Size(39, 13);
            this.lblWmt_CritA.TabIndex = 26;
            this.lblWmt_CritA.Text = "Details";
            this.lblWmt_CritA.Click += new System.EventHandler(this.WmtCritA_Click);
            // 
            // txtWmt_PassChance_Info
            // 
            this.txtWmt_PassChance_Info.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_PassChance_Info.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWmt_PassChance_Info.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_PassChance_Info.Location = new System.Drawing.Point(95, 153);
            this.txtWmt_PassChance_Info.Name = "txtWmt_PassChance_Info";
            this.txtWmt_PassChance_Info.ReadOnly = true;
            this.txtWmt_PassChance_Info.Size = new System.Drawing.Size(33, 14);
            this.txtWmt_PassChance_Info.TabIndex = 32;
            this.txtWmt_PassChance_Info.Text = "No";
            this.txtWmt_PassChance_Info.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblWmt_CritB
            // 
            this.lblWmt_CritB.AutoSize = true;
            this.lblWmt_CritB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_CritB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_CritB.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_CritB.Location = new System.Drawing.Point(240, 357);
            this.lblWmt_CritB.Name = "lblWmt_CritB";
            this.lblWmt_CritB.Size = new System.Drawing.Size(39, 13);
            this.lblWmt_CritB.TabIndex = 30;
            this.lblWmt_CritB.Text = "Details";
            this.lblWmt_CritB.Click += new System.EventHandler(this.WmtCritB_Click);
            // 
            // lblWmt_CheckChance
            // 
            this.lblWmt_CheckChance.AutoSize = true;
            this.lblWmt_CheckChance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWmt_CheckChance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWmt_CheckChance.ForeColor = System.Drawing.Color.Blue;
            this.lblWmt_CheckChance.Location = new System.Drawing.Point(9, 258);
            this.lblWmt_CheckChance.Name = "lblWmt_CheckChance";
            this.lblWmt_CheckChance.Size = new System.Drawing.Size(39, 13);
            this.lblWmt_CheckChance.TabIndex = 29;
            this.lblWmt_CheckChance.Text = "Details";
            this.lblWmt_CheckChance.Click += new System.EventHandler(this.WmtChance_Click);
            // 
            // pnlWmt_CheckChance
            // 
            this.pnlWmt_CheckChance.BackColor = System.Drawing.Color.Transparent;
            this.pnlWmt_CheckChance.Controls.Add(this.txtWmt_CheckChance);
            this.pnlWmt_CheckChance.Location = new System.Drawing.Point(9, 194);
            this.pnlWmt_CheckChance.Name = "pnlWmt_CheckChance";
            this.pnlWmt_CheckChance.Padding = new System.Windows.Forms.Padding(2);
            this.pnlWmt_CheckChance.Size = new System.Drawing.Size(87, 64);
            this.pnlWmt_CheckChance.TabIndex = 28;
            // 
            // txtWmt_CheckChance
            // 
            this.txtWmt_CheckChance.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmt_CheckChance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWmt_CheckChance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtWmt_CheckChance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWmt_CheckChance.Location = new System.Drawing.Point(2, 2);
            this.txtWmt_CheckChance.Multiline = true;
            this.txtWmt_CheckChance.Name = "txtWmt_CheckChance";
            this.txtWmt_CheckChance.ReadOnly = true;
            this.txtWmt_CheckChance.Size = new System.Drawing.Size(83, 60);
            this.txtWmt_CheckChance.TabIndex = 0;
            this.txtWmt_CheckChance.Text = "Is IR, DR\r\nor CNS \r\nworse than \r\nchance?";
            this.txtWmt_CheckChance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dgvWmt
            // 
            this.dgvWmt.AllowUserToAddRows = false;
            this.dgvWmt.AllowUserToDeleteRows = false;
            this.dgvWmt.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWmt.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvWmt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }
    }
}
