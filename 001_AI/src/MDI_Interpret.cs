/*
 * Hosts an Interpretation form as a maximized MDI child, with a File menu whose only item closes
 * the window. The constructor builds the designer controls and sets the title from the patient. It
 * then creates the child and passes it the menu strip, the patient and four arrays of grid rows.
 * The child is only parented and shown in the Load handler, after this window has become an MDI
 * container. So Initialize runs before the child is visible, and Show runs once the parent can
 * host it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GradientForms;
using Shared;

namespace AI
{
    public class MDI_Interpret : BaseFormGradient
    {
        // ************************************************************************
        // PUBLIC ATTRIBUTES
        // ************************************************************************
        #region PUBLIC ATTRIBUTES

        public MenuStrip menuStrip1;

        #endregion // PUBLIC ATTRIBUTES

        // ************************************************************************
        // PRIVATE ATTRIBUTES
        // ************************************************************************

        #region PRIVATE ATTRIBUTES 

        private Interpretation _frmInterpret;

        private IContainer components;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem closeToolStripMenuItem;

        #endregion

        // ************************************************************************
        // CONSTRUCTORS
        // ************************************************************************

        public MDI_Interpret(Patient patient, DataGridViewRow[] dgvMci, DataGridViewRow[] dgvMsvt, DataGridViewRow[] dgvNvMsvt, DataGridViewRow[] dgvWmt) 
        {
            // Must run first: it creates menuStrip1, which the child's Initialize receives below,
            // and the Load handler that shows the child.
            InitializeComponent();

            Text = patient.ToString() + " - Advanced Interpretation";

            _frmInterpret = new Interpretation();
            // Any exception from Initialize is passed on to the caller, so no window is built
            // around a half-initialized child form.
            _frmInterpret.Initialize(menuStrip1, patient, dgvMci, dgvMsvt, dgvNvMsvt, dgvWmt);
        }

        /// <summary>
        /// Chains to the patient constructor with frmMain.CurrentPatient, so the child form is
        /// already built when the title is set again here.
        /// </summary>
        public MDI_Interpret(MainForm frmMain, DataGridViewRow[] dgvMci, DataGridViewRow[] dgvMsvt, DataGridViewRow[] dgvNvMsvt, DataGridViewRow[] dgvWmt)
            : this(frmMain.CurrentPatient, dgvMci, dgvMsvt, dgvNvMsvt, dgvWmt)
        {
            Text = frmMain.CurrentPatient.ToString() + " - Advanced Interpretation";
        }

        // ************************************************************************
        // PRIVATE METHODS
        // ************************************************************************
        #region PRIVATE METHODS

        private void MdiInterpret_Load(object sender, EventArgs e)
        {
            // The gradient colors from Util replace the MediumTurquoise and DarkSlateGray values
            // set by the designer.
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = (float)Util.GradientAngle;

            // WinForms throws if MdiParent is set to a form that is not an MDI container, so this
            // must come before the next line.
            IsMdiContainer = true;

            _frmInterpret.MdiParent = this;
            // Maximized fills the MDI area (docking the child as well hangs Mono's layout).
            _frmInterpret.WindowState = FormWindowState.Maximized;
            _frmInterpret.Show();
            // Overrides the Transparent back color the designer gave the menu strip.
            menuStrip1.BackColor = SystemColors.Control;
        }

        private void MdiInterpret_Resize(object sender, EventArgs e)
        {
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing this MDI parent also closes the child Interpretation form it hosts.
            Close();
        }

        #endregion // PRIVATE METHODS

        #region Windows Form Designer generated code
        /// <summary>
        /// Releases the designer's component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing ) {
                if ( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDI_Interpret));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "&File";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.closeToolStripMenuItem.Text = "&Close Interpretation";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // MdiInterpret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkSlateGray;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Color1 = System.Drawing.Color.MediumTurquoise;
            this.Color2 = System.Drawing.Color.DarkSlateGray;
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MDI_Interpret";
            this.RightToLeftLayout = true;
            this.Text = "";
            this.Load += new System.EventHandler(this.MdiInterpret_Load);
            this.Resize += new System.EventHandler(this.MdiInterpret_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
