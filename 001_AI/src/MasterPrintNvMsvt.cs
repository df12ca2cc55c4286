/******************************************************************************
Description    :            Class that contains the print details and display for Nv-Msvt
******************************************************************************/
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace AI
{
    /// <summary>
    /// Subclass of MasterPrint for the NV-MSVT report. The constructor stores the form's
    /// NvMsvtScore in TestScore. AppendHeader reads it back through a cast to NvScore, so both
    /// places must name the same type.
    /// </summary>
    public class MasterPrintNvMsvt : MasterPrint
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The base constructor completes before TestScore is assigned below. The assigned value is
        /// not checked, so a null or wrong type only surfaces when AppendHeader runs.
        /// </summary>
        public MasterPrintNvMsvt(Interpretation frmInterpret, System.Collections.Generic.List<Details> frmsDetails)
            : base(frmInterpret, frmsDetails)
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - ");
            this.TestScore = frmInterpret.NvMsvtScore; 
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " DONE - ");
        }
     
        /// <summary>
        /// Builds the NV-MSVT header in the same layout as the MSVT one. There are seven score
        /// lines instead of five: DRA and DRV sit between CNS and PA. Font sizes step down from 16
        /// bold to 14 bold to 12 regular.
        /// </summary>
        public override void AppendHeader()
        {
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " STARTED - ");
            // A failed cast, a null patient or a null score raises an exception that lands in the
            // catch. Text appended up to that point is kept rather than rolled back.
            try
            {
                this.AppendColoredText("NV-MSVT Test Results: " + FrmInterpretation.CurrentPatient.ToString().ToUpper() + "\r\n", Color.Black, new Font("Courier New", 16, FontStyle.Bold));
                // TestDate is concatenated as is, so whatever text the score object holds is
                // printed unchanged.
                this.AppendColoredText("Administration Date: " + ((NvScore)this.TestScore).TestDate + "\r\n\r\n", Color.Black, new Font("Courier New", 14, FontStyle.Bold));

                this.AppendColoredText("IR: " + ((NvScore)this.TestScore).IR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("DR: " + ((NvScore)this.TestScore).DR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("CNS: " + ((NvScore)this.TestScore).CNS.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("DRA: " + ((NvScore)this.TestScore).DRA.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("DRV: " + ((NvScore)this.TestScore).DRV.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("PA: " + ((NvScore)this.TestScore).PA.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("FR: " + ((NvScore)this.TestScore).FR.ToString() + "\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
                this.AppendColoredText("\r\n\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
            }
            catch (Exception except)
            {
                // The same message goes to the log, together with the exception, and to the user
                // through ErrorMsg. The caret move below still executes afterwards.
                log.Error("Warning: Nv-Msvt Header information may not be included (i.e. patient Name, administration date and subtest scores)", except);
                ErrorMsg.ShowError(except, "Warning: Nv-Msvt Header information may not be included (i.e. patient Name, administration date and subtest scores)", "Warning");
            }
            // Setting SelectionStart to TextLength places the caret after all existing text.
            // ScrollToCaret then brings the end of the header into view.
            FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart = FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
            FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();
            log.Info(MethodBase.GetCurrentMethod().Name.ToString()
                    + " DONE - ");
        }
    }
}
