/*
 * A dialog that fills in the Interpretation window it was built with. Nothing is stored until OK
 * passes the gender check. Cancel closes through the form's CancelButton without touching that
 * window.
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
    /// Asks for the patient's age, years of education and gender before the WMT summary, which
    /// works out the FR and LDFR T-scores from them. OK stores them in the interpretation window's
    /// WmtTScore; Cancel leaves it unset and the summary is not shown.
    /// </summary>
    public class WmtTScoreForm : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly Interpretation _frmInterpretation;

        private Label label1;
        private Label label2;
        private Label label3;
        private NumericUpDown numAge;
        private NumericUpDown numEducation;
        private ComboBox comboGender;
        private Button btnOK;
        private Button btnCancel;

        public WmtTScoreForm(Interpretation frm)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            InitializeComponent();
            _frmInterpretation = frm;
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = Util.GradientAngle;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The gender list opens with nothing selected (index -1), so OK is refused until a
            // choice is made. Age and education always hold a value, 40 and 12 by default.
            if (comboGender.SelectedIndex < 0)
            {
                MessageBox.Show("Please select the patient's gender", "WMT T-Scores", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Gender is 1 for male and 2 for female, as the WMT summary reads it.
            _frmInterpretation.WmtTScore = new Wmt_TScore
            {
                Age = (int)numAge.Value,
                Education = (int)numEducation.Value,
                Gender = comboGender.SelectedIndex + 1
            };
            // DialogResult OK tells the caller that fresh values were just stored; Close then ends
            // the dialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Age is limited to 0–120 and education to 0–30. Gender is a drop-down list, so only Male
        /// or Female can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numAge = new System.Windows.Forms.NumericUpDown();
            this.numEducation = new System.Windows.Forms.NumericUpDown();
            this.comboGender = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEducation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Age (years):";
            // 
            // numAge
            // 
            this.numAge.Location = new System.Drawing.Point(150, 12);
            this.numAge.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numAge.Name = "numAge";
            this.numAge.Size = new System.Drawing.Size(80, 20);
            this.numAge.TabIndex = 0;
            this.numAge.Value = new decimal(new int[] { 40, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Education (years):";
            // 
            // numEducation
            // 
            this.numEducation.Location = new System.Drawing.Point(150, 38);
            this.numEducation.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numEducation.Name = "numEducation";
            this.numEducation.Size = new System.Drawing.Size(80, 20);
            this.numEducation.TabIndex = 1;
            this.numEducation.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Gender:";
            // 
            // comboGender
            // 
            this.comboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGender.Items.AddRange(new object[] { "Male", "Female" });
            this.comboGender.Location = new System.Drawing.Point(150, 64);
            this.comboGender.Name = "comboGender";
            this.comboGender.Size = new System.Drawing.Size(80, 21);
            this.comboGender.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // WmtTScoreForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(245, 136);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numAge);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numEducation);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboGender);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WmtTScoreForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WMT T-Scores";
            ((System.ComponentModel.ISupportInitialize)(this.numAge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEducation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
