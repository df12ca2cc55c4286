namespace AI
{
    partial class AdministrativeInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdministrativeInfo));
            this.lblLogFile = new System.Windows.Forms.Label();
            this.txtLogPath = new System.Windows.Forms.TextBox();
            this.lblSettingsFile = new System.Windows.Forms.Label();
            this.txtSettingsPath = new System.Windows.Forms.TextBox();
            this.lblWmtData = new System.Windows.Forms.Label();
            this.lblMsvtData = new System.Windows.Forms.Label();
            this.lblNvMsvtData = new System.Windows.Forms.Label();
            this.lblMciData = new System.Windows.Forms.Label();
            this.txtWmtPath = new System.Windows.Forms.TextBox();
            this.txtMsvtPath = new System.Windows.Forms.TextBox();
            this.txtNvMsvtPath = new System.Windows.Forms.TextBox();
            this.txtMciPath = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpAdminInfo = new System.Windows.Forms.GroupBox();
            this.btnSettingsHelp = new System.Windows.Forms.Button();
            this.btnLogHelp = new System.Windows.Forms.Button();
            this.btnSettingsCopy = new System.Windows.Forms.Button();
            this.btnLogCopy = new System.Windows.Forms.Button();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.btnWmtHelp = new System.Windows.Forms.Button();
            this.btnMsvtHelp = new System.Windows.Forms.Button();
            this.btnNvMsvtHelp = new System.Windows.Forms.Button();
            this.btnMciHelp = new System.Windows.Forms.Button();
            this.btnWmtCopy = new System.Windows.Forms.Button();
            this.btnMsvtCopy = new System.Windows.Forms.Button();
            this.btnNvMsvtCopy = new System.Windows.Forms.Button();
            this.btnMciCopy = new System.Windows.Forms.Button();
            this.toolTipLog = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.grpAdminInfo.SuspendLayout();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLogFile
            // 
            this.lblLogFile.AutoSize = true;
            this.lblLogFile.BackColor = System.Drawing.Color.Transparent;
            this.lblLogFile.Location = new System.Drawing.Point(50, 22);
            this.lblLogFile.Name = "lblLogFile";
            this.lblLogFile.Size = new System.Drawing.Size(47, 13);
            this.lblLogFile.TabIndex = 0;
            this.lblLogFile.Text = "Log File:";
            // 
            // txtLogPath
            // 
            this.txtLogPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtLogPath.Location = new System.Drawing.Point(103, 19);
            this.txtLogPath.Name = "txtLogPath";
            this.txtLogPath.ReadOnly = true;
            this.txtLogPath.Size = new System.Drawing.Size(479, 20);
            this.txtLogPath.TabIndex = 1;
            // 
            // lblSettingsFile
            // 
            this.lblSettingsFile.AutoSize = true;
            this.lblSettingsFile.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingsFile.Location = new System.Drawing.Point(30, 62);
            this.lblSettingsFile.Name = "lblSettingsFile";
            this.lblSettingsFile.Size = new System.Drawing.Size(67, 13);
            this.lblSettingsFile.TabIndex = 2;
            this.lblSettingsFile.Text = "Settings File:";
            // 
            // txtSettingsPath
            // 
            this.txtSettingsPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtSettingsPath.Location = new System.Drawing.Point(103, 59);
            this.txtSettingsPath.Name = "txtSettingsPath";
            this.txtSettingsPath.ReadOnly = true;
            this.txtSettingsPath.Size = new System.Drawing.Size(479, 20);
            this.txtSettingsPath.TabIndex = 3;
            // 
            // lblWmtData
            // 
            this.lblWmtData.AutoSize = true;
            this.lblWmtData.BackColor = System.Drawing.Color.Transparent;
            this.lblWmtData.Location = new System.Drawing.Point(34, 22);
            this.lblWmtData.Name = "lblWmtData";
            this.lblWmtData.Size = new System.Drawing.Size(63, 13);
            this.lblWmtData.TabIndex = 4;
            this.lblWmtData.Text = "WMT Data:";
            // 
            // lblMsvtData
            // 
            this.lblMsvtData.AutoSize = true;
            this.lblMsvtData.BackColor = System.Drawing.Color.Transparent;
            this.lblMsvtData.Location = new System.Drawing.Point(30, 62);
            this.lblMsvtData.Name = "lblMsvtData";
            this.lblMsvtData.Size = new System.Drawing.Size(66, 13);
            this.lblMsvtData.TabIndex = 5;
            this.lblMsvtData.Text = "MSVT Data:";
            // 
            // lblNvMsvtData
            // 
            this.lblNvMsvtData.AutoSize = true;
            this.lblNvMsvtData.BackColor = System.Drawing.Color.Transparent;
            this.lblNvMsvtData.Location = new System.Drawing.Point(13, 102);
            this.lblNvMsvtData.Name = "lblNvMsvtData";
            this.lblNvMsvtData.Size = new System.Drawing.Size(84, 13);
            this.lblNvMsvtData.TabIndex = 6;
            this.lblNvMsvtData.Text = "NV-MSVT Data:";
            // 
            // lblMciData
            // 
            this.lblMciData.AutoSize = true;
            this.lblMciData.BackColor = System.Drawing.Color.Transparent;
            this.lblMciData.Location = new System.Drawing.Point(41, 142);
            this.lblMciData.Name = "lblMciData";
            this.lblMciData.Size = new System.Drawing.Size(55, 13);
            this.lblMciData.TabIndex = 7;
            this.lblMciData.Text = "MCI Data:";
            // 
            // txtWmtPath
            // 
            this.txtWmtPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtWmtPath.Location = new System.Drawing.Point(103, 19);
            this.txtWmtPath.Name = "txtWmtPath";
            this.txtWmtPath.ReadOnly = true;
            this.txtWmtPath.Size = new System.Drawing.Size(479, 20);
            this.txtWmtPath.TabIndex = 8;
            // 
            // txtMsvtPath
            // 
            this.txtMsvtPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtMsvtPath.Location = new System.Drawing.Point(102, 59);
            this.txtMsvtPath.Name = "txtMsvtPath";
            this.txtMsvtPath.ReadOnly = true;
            this.txtMsvtPath.Size = new System.Drawing.Size(480, 20);
            this.txtMsvtPath.TabIndex = 9;
            // 
            // txtNvMsvtPath
            // 
            this.txtNvMsvtPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtNvMsvtPath.Location = new System.Drawing.Point(102, 99);
            this.txtNvMsvtPath.Name = "txtNvMsvtPath";
            this.txtNvMsvtPath.ReadOnly = true;
            this.txtNvMsvtPath.Size = new System.Drawing.Size(480, 20);
            this.txtNvMsvtPath.TabIndex = 10;
            // 
            // txtMciPath
            // 
            this.txtMciPath.BackColor = System.Drawing.SystemColors.Window;
            this.txtMciPath.Location = new System.Drawing.Point(102, 139);
            this.txtMciPath.Name = "txtMciPath";
            this.txtMciPath.ReadOnly = true;
            this.txtMciPath.Size = new System.Drawing.Size(480, 20);
            this.txtMciPath.TabIndex = 11;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.grpAdminInfo);
            this.panel1.Controls.Add(this.grpData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(722, 306);
            this.panel1.TabIndex = 12;
            // 
            // grpAdminInfo
            // 
            this.grpAdminInfo.BackColor = System.Drawing.Color.Transparent;
            this.grpAdminInfo.Controls.Add(this.btnSettingsHelp);
            this.grpAdminInfo.Controls.Add(this.btnLogHelp);
            this.grpAdminInfo.Controls.Add(this.btnSettingsCopy);
            this.grpAdminInfo.Controls.Add(this.btnLogCopy);
            this.grpAdminInfo.Controls.Add(this.txtLogPath);
            this.grpAdminInfo.Controls.Add(this.txtSettingsPath);
            this.grpAdminInfo.Controls.Add(this.lblLogFile);
            this.grpAdminInfo.Controls.Add(this.lblSettingsFile);
            this.grpAdminInfo.Location = new System.Drawing.Point(12, 12);
            this.grpAdminInfo.Name = "grpAdminInfo";
            this.grpAdminInfo.Size = new System.Drawing.Size(697, 91);
            this.grpAdminInfo.TabIndex = 13;
            this.grpAdminInfo.TabStop = false;
            this.grpAdminInfo.Text = "Administrative Information";
            // 
            // btnSettingsHelp
            // 
            this.btnSettingsHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnSettingsHelp.Image")));
            this.btnSettingsHelp.Location = new System.Drawing.Point(588, 56);
            this.btnSettingsHelp.Name = "btnSettingsHelp";
            this.btnSettingsHelp.Size = new System.Drawing.Size(24, 24);
            this.btnSettingsHelp.TabIndex = 7;
            this.btnSettingsHelp.UseVisualStyleBackColor = true;
            // 
            // btnLogHelp
            // 
            this.btnLogHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnLogHelp.Image")));
            this.btnLogHelp.Location = new System.Drawing.Point(588, 17);
            this.btnLogHelp.Name = "btnLogHelp";
            this.btnLogHelp.Size = new System.Drawing.Size(24, 24);
            this.btnLogHelp.TabIndex = 6;
            this.btnLogHelp.UseVisualStyleBackColor = true;
            // 
            // btnSettingsCopy
            // 
            this.btnSettingsCopy.Location = new System.Drawing.Point(616, 56);
            this.btnSettingsCopy.Name = "btnSettingsCopy";
            this.btnSettingsCopy.Size = new System.Drawing.Size(75, 24);
            this.btnSettingsCopy.TabIndex = 5;
            this.btnSettingsCopy.Text = "Copy Path";
            this.btnSettingsCopy.UseVisualStyleBackColor = true;
            this.btnSettingsCopy.Click += new System.EventHandler(this.btnSettingsCopy_Click);
            // 
            // btnLogCopy
            // 
            this.btnLogCopy.Location = new System.Drawing.Point(616, 17);
            this.btnLogCopy.Name = "btnLogCopy";
            this.btnLogCopy.Size = new System.Drawing.Size(75, 24);
            this.btnLogCopy.TabIndex = 4;
            this.btnLogCopy.Text = "Copy Path";
            this.btnLogCopy.UseVisualStyleBackColor = true;
            this.btnLogCopy.Click += new System.EventHandler(this.btnLogCopy_Click);
            // 
            // grpData
            // 
            this.grpData.BackColor = System.Drawing.Color.Transparent;
            this.grpData.Controls.Add(this.btnWmtHelp);
            this.grpData.Controls.Add(this.btnMsvtHelp);
            this.grpData.Controls.Add(this.btnNvMsvtHelp);
            this.grpData.Controls.Add(this.btnMciHelp);
            this.grpData.Controls.Add(this.btnWmtCopy);
            this.grpData.Controls.Add(this.btnMsvtCopy);
            this.grpData.Controls.Add(this.btnNvMsvtCopy);
            this.grpData.Controls.Add(this.btnMciCopy);
            this.grpData.Controls.Add(this.txtWmtPath);
            this.grpData.Controls.Add(this.txtNvMsvtPath);
            this.grpData.Controls.Add(this.lblMsvtData);
            this.grpData.Controls.Add(this.txtMciPath);
            this.grpData.Controls.Add(this.lblNvMsvtData);
            this.grpData.Controls.Add(this.lblWmtData);
            this.grpData.Controls.Add(this.lblMciData);
            this.grpData.Controls.Add(this.txtMsvtPath);
            this.grpData.Location = new System.Drawing.Point(12, 118);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(697, 174);
            this.grpData.TabIndex = 12;
            this.grpData.TabStop = false;
            this.grpData.Text = "Data";
            // 
            // btnWmtHelp
            // 
            this.btnWmtHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnWmtHelp.Image")));
            this.btnWmtHelp.Location = new System.Drawing.Point(588, 16);
            this.btnWmtHelp.Name = "btnWmtHelp";
            this.btnWmtHelp.Size = new System.Drawing.Size(24, 24);
            this.btnWmtHelp.TabIndex = 8;
            this.btnWmtHelp.UseVisualStyleBackColor = true;
            // 
            // btnMsvtHelp
            // 
            this.btnMsvtHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnMsvtHelp.Image")));
            this.btnMsvtHelp.Location = new System.Drawing.Point(588, 56);
            this.btnMsvtHelp.Name = "btnMsvtHelp";
            this.btnMsvtHelp.Size = new System.Drawing.Size(24, 24);
            this.btnMsvtHelp.TabIndex = 9;
            this.btnMsvtHelp.UseVisualStyleBackColor = true;
            // 
            // btnNvMsvtHelp
            // 
            this.btnNvMsvtHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnNvMsvtHelp.Image")));
            this.btnNvMsvtHelp.Location = new System.Drawing.Point(588, 96);
            this.btnNvMsvtHelp.Name = "btnNvMsvtHelp";
            this.btnNvMsvtHelp.Size = new System.Drawing.Size(24, 24);
            this.btnNvMsvtHelp.TabIndex = 10;
            this.btnNvMsvtHelp.UseVisualStyleBackColor = true;
            // 
            // btnMciHelp
            // 
            this.btnMciHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnMciHelp.Image")));
            this.btnMciHelp.Location = new System.Drawing.Point(588, 136);
            this.btnMciHelp.Name = "btnMciHelp";
            this.btnMciHelp.Size = new System.Drawing.Size(24, 24);
            this.btnMciHelp.TabIndex = 11;
            this.btnMciHelp.UseVisualStyleBackColor = true;
            // 
            // btnWmtCopy
            // 
            this.btnWmtCopy.Location = new System.Drawing.Point(616, 16);
            this.btnWmtCopy.Name = "btnWmtCopy";
            this.btnWmtCopy.Size = new System.Drawing.Size(75, 24);
            this.btnWmtCopy.TabIndex = 6;
            this.btnWmtCopy.Text = "Copy Path";
            this.btnWmtCopy.UseVisualStyleBackColor = true;
            this.btnWmtCopy.Click += new System.EventHandler(this.btnWmtCopy_Click);
            // 
            // btnMsvtCopy
            // 
            this.btnMsvtCopy.Location = new System.Drawing.Point(616, 56);
            this.btnMsvtCopy.Name = "btnMsvtCopy";
            this.btnMsvtCopy.Size = new System.Drawing.Size(75, 24);
            this.btnMsvtCopy.TabIndex = 7;
            this.btnMsvtCopy.Text = "Copy Path";
            this.btnMsvtCopy.UseVisualStyleBackColor = true;
            this.btnMsvtCopy.Click += new System.EventHandler(this.btnMsvtCopy_Click);
            // 
            // btnNvMsvtCopy
            // 
            this.btnNvMsvtCopy.Location = new System.Drawing.Point(616, 96);
            this.btnNvMsvtCopy.Name = "btnNvMsvtCopy";
            this.btnNvMsvtCopy.Size = new System.Drawing.Size(75, 24);
            this.btnNvMsvtCopy.TabIndex = 8;
            this.btnNvMsvtCopy.Text = "Copy Path";
            this.btnNvMsvtCopy.UseVisualStyleBackColor = true;
            this.btnNvMsvtCopy.Click += new System.EventHandler(this.btnNvMsvtCopy_Click);
            // 
            // btnMciCopy
            // 
            this.btnMciCopy.Location = new System.Drawing.Point(616, 136);
            this.btnMciCopy.Name = "btnMciCopy";
            this.btnMciCopy.Size = new System.Drawing.Size(75, 24);
            this.btnMciCopy.TabIndex = 9;
            this.btnMciCopy.Text = "Copy Path";
            this.btnMciCopy.UseVisualStyleBackColor = true;
            this.btnMciCopy.Click += new System.EventHandler(this.btnMciCopy_Click);
            // 
            // toolTipLog
            // 
            this.toolTipLog.IsBalloon = true;
            // 
            // AdministrativeInfo
            // 
            this.AcceptButton = this.btnLogCopy;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 306);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdministrativeInfo";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Administrative Information";
            this.Load += new System.EventHandler(this.AdministrativeInfo_Load);
            this.panel1.ResumeLayout(false);
            this.grpAdminInfo.ResumeLayout(false);
            this.grpAdminInfo.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblLogFile;
        private System.Windows.Forms.TextBox txtLogPath;
        private System.Windows.Forms.Label lblSettingsFile;
        private System.Windows.Forms.TextBox txtSettingsPath;
        private System.Windows.Forms.Label lblWmtData;
        private System.Windows.Forms.Label lblMsvtData;
        private System.Windows.Forms.Label lblNvMsvtData;
        private System.Windows.Forms.Label lblMciData;
        private System.Windows.Forms.TextBox txtWmtPath;
        private System.Windows.Forms.TextBox txtMsvtPath;
        private System.Windows.Forms.TextBox txtNvMsvtPath;
        private System.Windows.Forms.TextBox txtMciPath;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grpAdminInfo;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.Button btnSettingsCopy;
        private System.Windows.Forms.Button btnLogCopy;
        private System.Windows.Forms.Button btnWmtCopy;
        private System.Windows.Forms.Button btnMsvtCopy;
        private System.Windows.Forms.Button btnNvMsvtCopy;
        private System.Windows.Forms.Button btnMciCopy;
        private System.Windows.Forms.Button btnMciHelp;
        private System.Windows.Forms.Button btnNvMsvtHelp;
        private System.Windows.Forms.Button btnMsvtHelp;
        private System.Windows.Forms.Button btnWmtHelp;
        private System.Windows.Forms.Button btnSettingsHelp;
        private System.Windows.Forms.ToolTip toolTipLog;
        private System.Windows.Forms.Button btnLogHelp;
    }
}
