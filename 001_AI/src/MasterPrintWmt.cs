/******************************************************************************
Description    :            Class that contains the print details and display for Wmt
******************************************************************************/

using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace AI
{
    /// <summary>
    /// Subclass of MasterPrint for the WMT report. The constructor copies the form's WmtScore into
    /// TestScore. AppendHeader relies on that value being a WmtScore, because every score line
    /// casts it.
    /// </summary>
    public class MasterPrintWmt : MasterPrint
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Runs the base constructor, then assigns TestScore. No check is made on the value, so
        /// problems appear only when the header is built.
        /// </summary>
        public MasterPrintWmt(Interpretation frmInterpret, System.Collections.Generic.List<Details> frmsDetails)
            : base(frmInterpret, frmsDetails)
           {
               log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                       + " STARTED - ");
               this.TestScore = frmInterpret.WmtScore; 

             log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                       + " DONE - ");
    }
        /// <summary>
        /// Writes the WMT header: the title with the upper-cased patient name, the administration
        /// date, and the IR, DR, CNS, MC, PA and FR lines. An LDFR line follows, then two blank
        /// lines. Fonts are Courier New at 16 bold, 14 bold and 12 regular.
        /// </summary>
        public override void AppendHeader()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - ");
            // If any step throws, for example a failed cast or a null patient, the rest of the
            // header is skipped. The lines already written remain.
            try
            {
                this.AppendColoredText("WMT Test Results: " +   FrmInterpretation.CurrentPatient.ToString().ToUpper() + "\r\n", Color.Black, new Font("Courier New", 16, FontStyle.Bold));
                this.AppendColoredText("Administration Date: " + ((WmtScore)this.TestScore).TestDate + "\r\n\r\n", Color.Black, new Font("Courier New", 14, FontStyle.Bold));

                this.AppendColoredText("IR: " + ((WmtScore)this.TestScore).IR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("DR: " + ((WmtScore)this.TestScore).DR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("CNS: " + ((WmtScore)this.TestScore).CNS.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("MC: " + ((WmtScore)this.TestScore).MC.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("PA: " + ((WmtScore)this.TestScore).PA.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("FR: " + ((WmtScore)this.TestScore).FR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                String ldfr;
                // LDFR can be NaN, and NaN never equals itself, so Double.IsNaN is the only
                // reliable test. In that case the report shows "N/A" instead of the text "NaN"
                // that ToString would produce. Any other value, for example 42.5, prints as
                // "42.5".
                if (Double.IsNaN(((WmtScore)this.TestScore).LDFR))
                {
                    ldfr = "N/A";
                }
                else
                {
                    ldfr = ((WmtScore)this.TestScore).LDFR.ToString();
                }
                this.AppendColoredText("LDFR: " +ldfr + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("\r\n\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
            }
            catch (Exception except)
            {
                // The warning is written to the log with the exception and also shown to the user.
                // Execution then continues to the caret move.
                log.Error("Warning: Wmt Header information may not be included (i.e. patient Name, administration date and subtest scores)", except);
                ErrorMsg.ShowError(except, "Warning: Wmt Header information may not be included (i.e. patient Name, administration date and subtest scores)", "Warning");
            }
            // Executes even after a failure. It moves the caret to the end of the control's text
            // and scrolls to it.
            FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart = FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
            FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " DONE - ");
        }
    }
}
