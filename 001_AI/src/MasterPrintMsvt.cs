/******************************************************************************
Description    :            Class that contains the print details and display for Msvt
******************************************************************************/
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace AI
{
    /// <summary>
    /// Subclass of MasterPrint for the MSVT report. The constructor puts the form's MSVT score into
    /// the shared TestScore. AppendHeader casts that value back to MsvtScore, so the two must stay
    /// in step.
    /// </summary>
    public class MasterPrintMsvt : MasterPrint
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The base constructor runs first. TestScore is set only after it returns, so any base
        /// code that reads TestScore during construction sees it unset.
        /// </summary>
        public MasterPrintMsvt(Interpretation frmInterpret, System.Collections.Generic.List<Details> frmsDetails)
            : base(frmInterpret, frmsDetails)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - ");
            // If MsvtScore is null or not an MsvtScore, nothing fails here. The failure comes
            // later, when AppendHeader casts or dereferences it inside its try block.
            this.TestScore = frmInterpret.MsvtScore;
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " DONE - ");
        }
     
        /// <summary>
        /// Writes the header in Courier New: a title with the upper-cased patient name at 16 bold,
        /// the administration date at 14 bold followed by a blank line, the five subtest scores one
        /// per line at 12 regular, and then two blank lines.
        /// </summary>
        public override void AppendHeader()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - ");
            // Any exception in this block is logged and shown as a warning. Lines appended before
            // the failure stay in the control, so the header can be partial.
            try
            {
                this.AppendColoredText("MSVT Test Results: " + FrmInterpretation.CurrentPatient.ToString().ToUpper() + "\r\n", Color.Black, new Font("Courier New", 16, FontStyle.Bold));
                this.AppendColoredText("Administration Date: " + ((MsvtScore)this.TestScore).TestDate + "\r\n\r\n", Color.Black, new Font("Courier New", 14, FontStyle.Bold));

                this.AppendColoredText("IR: " + ((MsvtScore)this.TestScore).IR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("DR: " + ((MsvtScore)this.TestScore).DR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("CNS: " + ((MsvtScore)this.TestScore).CNS.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("PA: " + ((MsvtScore)this.TestScore).PA.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("FR: " + ((MsvtScore)this.TestScore).FR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("\r\n\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
            }
            catch (Exception except)
            {
                log.Error("Warning: Msvt Header information may not be included (i.e. patient Name, administration date and subtest scores)", except);
                ErrorMsg.ShowError(except, "Warning: Msvt Header information may not be included (i.e. patient Name, administration date and subtest scores)", "Warning");
            }
            // Runs whether or not the header succeeded. It puts the caret after the last character
            // of the control and scrolls it into view.
            FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart = FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
            FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " DONE - ");
        }
    }
}
