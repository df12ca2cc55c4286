/*
 * Builds the explanatory Details dialogs for the MSVT and Nv-MSVT criteria, choosing a title and
 * an RTF file name from the flags and scores held in MsvtScore and NvMsvtScore. Each click handler
 * builds one dialog and shows it modally. The same form also prints the three flowchart panels: a
 * Prepare method copies the panel from the screen into a JPEG in the default directory, reopens it
 * as a read stream kept in _streamToPrint, and hooks printDoc_PrintPage onto the print document.
 * The print or preview handler then runs its dialog, closes the stream and deletes the file, so
 * Prepare must come first. Two legend handlers flip legend visibility on the WMT and MSVT graph
 * panes and keep the menu check marks in step.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Shared;
using ZedGraph;

namespace AI
{
    public partial class Interpretation : Form
    {
        #region Methods (40)

        // Private Methods (35) 

        /// <summary>
        /// Creates the details dialog for the msvt criterion A
        /// </summary>
        /// <returns></returns>
        private Details InitializeMsvtCritA()
        {
            // The STARTED and DONE log entries take the method name by reflection, so renaming a
            // method changes what appears in the log.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details critA;
            // A true CritA selects the failed-easy-subtests title and text, and false the passed
            // one; only the title and the RTF file name differ between the two branches, and the
            // form itself is passed to Details in both.
            if (MsvtScore.CritA)
            {
                critA = new Details("Msvt Criterion A: Failed Easy Subtests", "Msvt_CritA_Fail.rtf", this);
            }
            else
            {
                critA = new Details("Msvt Criterion A: Passed Easy Subtests", "Msvt_CritA_Pass.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return critA;
        }

        /// <summary>
        /// ShowDialog blocks until the user closes the dialog, so the DONE entry is logged only
        /// after it is dismissed; the same holds for every click handler below.
        /// </summary>
        private void MsvtCritB_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeMsvtCritB().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private Details InitializeMsvtCritB()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details critB;
            // Here a true flag means the criterion is met and selects the Met file; false selects
            // NotMet.
            if (MsvtScore.CritB)
            {
                critB = new Details("Msvt Criterion B is Met", "Msvt_CritB_Met.rtf", this);
            }
            else
            {
                critB = new Details("Msvt Criterion B is Not Met", "Msvt_CritB_NotMet.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return critB;
        }

        private void MsvtOrderViolations_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeMsvtOrderViolations().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// No score is consulted: the order-violations dialog always shows the same title and file.
        /// </summary>
        private Details InitializeMsvtOrderViolations()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var msvtViolation = new Details("Msvt Order Violations",
                                            "Msvt_OrderViolations.rtf", this);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return msvtViolation;
        }

        private void NvMsvtSummary_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtSummary().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Chooses the summary text in three tiers checked in order. First, if any of IR, DR, CNS
        /// or DRA is 30 or below, or DRV is 20 or below, the failed-chance file is used. Otherwise,
        /// if IRplusDR_pcent is 35 or below, DRAplusDRV_pcent 30 or below, or Sum4_pcent 39 or
        /// below, the passed-chance file is used. Only when both tiers are cleared do the A and B
        /// flags pick the file.
        /// </summary>
        private Details InitializeNvMsvtSummary()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvMsvtSummaryDetail;
            //If test is invalid
            if (NvMsvtScore.IR <= 30 || NvMsvtScore.DR <= 30 || NvMsvtScore.CNS <= 30 || NvMsvtScore.DRA <= 30 ||
                NvMsvtScore.DRV <= 20)
            {
                // Example: with IR at 25 this branch is taken whatever the percentages or the A
                // and B flags hold; with IR at 31 and the other four above their cutoffs, the next
                // test is tried.
                nvMsvtSummaryDetail = new Details("Nv-Msvt Failed Chance", "NvMsvt_FailChance.rtf", this);
            }
                //If test is valid
            else if (NvMsvtScore.IRplusDR_pcent <= 35 || NvMsvtScore.DRAplusDRV_pcent <= 30 ||
                     NvMsvtScore.Sum4_pcent <= 39)
            {
                // Reached only when all five subtest scores are above their cutoffs. Example:
                // IRplusDR_pcent at 35 lands here, while 36 with the other two sums above their
                // cutoffs falls through to the criteria tier.
                nvMsvtSummaryDetail = new Details("Nv-Msvt Passed Chance", "NvMsvt_PassChance.rtf", this);                
            }
            else
            {
                // Starts empty and is filled by one of the criteria branches below before Details
                // is built.
                var rtfFile = "";
                // When neither A1 nor A2 is set, criterion A counts as not met and the B flags are
                // not consulted at all.
                if (!NvMsvtScore.BoolA1 && !NvMsvtScore.BoolA2)
                {
                    rtfFile = "NvMsvt_Summary_A_NotMet.rtf";
                }
                else if (NvMsvtScore.BoolA1 || NvMsvtScore.BoolA2)
                {
                    // These eight tests are independent ifs, but together they cover all eight
                    // combinations of the three B flags exactly once, so one of them sets rtfFile.
                    // The number of true flags picks the file: three, two, one or none. Example:
                    // B1 true, B2 false, B3 true is two met, so the 2Met file is chosen.
                    if (NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        rtfFile = "NvMsvt_Summary_A_Met_B_3Met.rtf";
                    if (NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && (!NvMsvtScore.BoolB3))
                        rtfFile = "NvMsvt_Summary_A_Met_B_2Met.rtf";
                    if (NvMsvtScore.BoolB1 && (!NvMsvtScore.BoolB2) && NvMsvtScore.BoolB3)
                        rtfFile = "NvMsvt_Summary_A_Met_B_2Met.rtf";
                    if ((!NvMsvtScore.BoolB1) && NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        rtfFile = "NvMsvt_Summary_A_Met_B_2Met.rtf";
                    if (NvMsvtScore.BoolB1 && (!NvMsvtScore.BoolB2) && (!NvMsvtScore.BoolB3))
                        rtfFile = "NvMsvt_Summary_A_Met_B_1Met.rtf";
                    if ((!NvMsvtScore.BoolB1) && NvMsvtScore.BoolB2 && (!NvMsvtScore.BoolB3))
                        rtfFile = "NvMsvt_Summary_A_Met_B_1Met.rtf";
                    if ((!NvMsvtScore.BoolB1) && (!NvMsvtScore.BoolB2) && NvMsvtScore.BoolB3)
                        rtfFile = "NvMsvt_Summary_A_Met_B_1Met.rtf";
                    if ((!NvMsvtScore.BoolB1) && (!NvMsvtScore.BoolB2) && (!NvMsvtScore.BoolB3))
                        rtfFile = "NvMsvt_Summary_A_Met_B_NoneMet.rtf";

                }
                else
                {
                    // Logs the raw criteria values before reporting. A1 goes through
                    // Util.To2DecimalPoints, while the others use the "0.##" format, which keeps
                    // at most two decimals and drops trailing zeros, so 2.50 prints as 2.5 and
                    // 3.00 as 3.
                    Log.Error("Error calculating Nv-Msvt Criteria in NvMsvtSummary_Click.  A1:" +
                        Util.To2DecimalPoints(NvMsvtScore.A1) + ", A2:" + String.Format("{0:0.##}", NvMsvtScore.A2) +
                        ", B1:" + String.Format("{0:0.##}", NvMsvtScore.B1) +
                        ", B2:" + String.Format("{0:0.##}", NvMsvtScore.B2) + ", B3:" + String.Format("{0:0.##}", NvMsvtScore.B3));
                    ErrorMsg.ShowError("Error calculating Nv-Msvt Criteria in NvMsvtSummary_Click.  A1:" +
                          Util.To2DecimalPoints(NvMsvtScore.A1) + ", A2:" + String.Format("{0:0.##}", NvMsvtScore.A2) +
                          ", B1:" + String.Format("{0:0.##}", NvMsvtScore.B1) +
                          ", B2:" + String.Format("{0:0.##}", NvMsvtScore.B2) + ", B3:" + String.Format("{0:0.##}", NvMsvtScore.B3),
                          "Error");
                    // Returns null instead of a dialog, and skips the DONE log entry.
                    return null;
                }
                // The title is the same for every criteria outcome; only the RTF file differs.
                nvMsvtSummaryDetail = new Details("Nv-Msvt Summary", rtfFile, this);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvMsvtSummaryDetail;
        }

        private void NvMsvtChance_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCheckChance().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Applies the same five subtest cutoffs as the first tier of the summary, so the two
        /// dialogs agree about chance performance; a cutoff changed in one method alone would make
        /// them disagree. Example: DRV at 20 gives the failed text, DRV at 21 with the other four
        /// above 30 gives the passed text.
        /// </summary>
        private Details InitializeNvMsvtCheckChance()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvMsvtCheckSubtestFail;
            if (NvMsvtScore.IR <= 30 || NvMsvtScore.DR <= 30 || NvMsvtScore.CNS <= 30 || NvMsvtScore.DRA <= 30 ||
                NvMsvtScore.DRV <= 20)
            {
                nvMsvtCheckSubtestFail = new Details("Nv-Msvt Failed Chance", "NvMsvt_FailChance.rtf", this);
            }
            else
            {
                nvMsvtCheckSubtestFail = new Details("Nv-Msvt Passed Chance", "NvMsvt_PassChance.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvMsvtCheckSubtestFail;
        }

        private void NvMsvtCritA1_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCritA1().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// For A1 a true flag selects the Fail text, unlike the B criteria, where a true flag means
        /// Met.
        /// </summary>
        private Details InitializeNvMsvtCritA1()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvCritA1;

            if (NvMsvtScore.BoolA1)
            {
                nvCritA1 = new Details("Nv-Msvt Crit A1 Fail", "NvMsvt_CritA1_Fail.rtf", this);
                
            }
            else
            {
                nvCritA1 = new Details("Nv-Msvt Crit A1 Pass", "NvMsvt_CritA1_Pass.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - "); 
            return nvCritA1;
        }

        private void NvMsvtCritA2_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCritA2().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        private Details InitializeNvMsvtCritA2()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvCritA2;

            // As with A1, a true BoolA2 selects the Fail text and false the Pass text.
            if (NvMsvtScore.BoolA2)
            {
                nvCritA2 = new Details("Nv-Msvt Crit A2 Fail", "NvMsvt_CritA2_Fail.rtf", this);

            }
            else
            {
                nvCritA2 = new Details("Nv-Msvt Crit A2 Pass", "NvMsvt_CritA2_Pass.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvCritA2;
        }

        private void NvMsvtCritB1_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCritB1().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Nv-Msvt Criterion B1 Subtest.  Met: Failed fewer than 2 of 3 subtests.
        /// </summary>
        /// <returns></returns>
        private Details InitializeNvMsvtCritB1()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvCritB1;

            // The test is negated, so a false BoolB1 selects Not Met and a true one selects Met.
            if (!NvMsvtScore.BoolB1)
            {
                nvCritB1 = new Details("Nv-Msvt Crit B1 Not Met", "NvMsvt_CritB1_NotMet.rtf", this);

            }
            else
            {
                nvCritB1 = new Details("Nv-Msvt Crit B1 Met", "NvMsvt_CritB1_Met.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvCritB1;
        }

        private void NvMsvtCritB2_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCritB2().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        ///  Nv-Msvt Criterion B2 Subtest.
        /// </summary>
        /// <returns></returns>
        private Details InitializeNvMsvtCritB2()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvCritB2;

            // Same pattern as B1: a false BoolB2 selects Not Met.
            if (!NvMsvtScore.BoolB2)
            {
                nvCritB2 = new Details("Nv-Msvt Crit B2 Not Met", "NvMsvt_CritB2_NotMet.rtf", this);

            }
            else
            {
                nvCritB2 = new Details("Nv-Msvt Crit B2 Met", "NvMsvt_CritB2_Met.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvCritB2;
        }

        private void NvMsvtCritB3_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtCritB3().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        
        /// <summary>
        ///  Nv-Msvt Criterion B3 Subtest.
        /// </summary>
        /// <returns></returns>
        private Details InitializeNvMsvtCritB3()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details nvCritB3;

            // Same pattern as B1 and B2: a false BoolB3 selects Not Met.
            if (!NvMsvtScore.BoolB3)
            {
                nvCritB3 = new Details("Nv-Msvt Crit B3 Not Met", "NvMsvt_CritB3_NotMet.rtf", this);

            }
            else
            {
                nvCritB3 = new Details("Nv-Msvt Crit B3 Met", "NvMsvt_CritB3_Met.rtf", this);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvCritB3;
        }

        private void NvMsvtOrderViolations_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeNvMsvtOrderViolations().ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Like the MSVT version, this dialog does not depend on any score.
        /// </summary>
        private Details InitializeNvMsvtOrderViolations()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var nvMsvtViolation = new Details("Nv-Msvt Order Violations", "NvMsvt_OrderViolations.rtf", this);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return nvMsvtViolation;
        }

        /// <summary>
        /// Prints the image to be printed from the flowchart panel
        /// </summary>
        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Reads the image from _streamToPrint, which the last Prepare method set, so that
            // method must run before any printing or preview. HasMorePages is left at its default
            // of false, so a single page is produced per print job.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var img = Image.FromStream(_streamToPrint);
            var x = e.MarginBounds.X;
            var y = e.MarginBounds.Y;
            var wid = img.Width;
            var ht = img.Height;
            // Fifty units are taken off the usable margin height when scaling, leaving room under
            // the image for the patient line.
            int offSet = 50;

            //Add patient name to the print (at a point: on a printer's Graphics Mono prints nothing
            //for a string drawn into a rectangle)
            var namePoint = new PointF(x, y + ht + 14);
            try
            {
                // Writes the patient's ToString text in upper case in 14-point Courier New. Any
                // exception is logged and shown, and the method then carries on to draw the
                // flowchart image.
                e.Graphics.DrawString("Patient: " + _currentPatient.ToString().ToUpper(), 
                    new Font("Courier New", 14, FontStyle.Regular), new SolidBrush(Color.Black), namePoint);
            }
            catch (Exception ex)
            {
                Log.Error("Error drawing patient Name to printing output of flowchart", ex);
                ErrorMsg.ShowError("Error drawing patient Name to printing output of flowchart \n\n" + ex.Message, "Error drawing patient Name");
            }

            //If the image is too big for the margins, resize it
            if ((double)wid / e.MarginBounds.Width > (double)ht / (e.MarginBounds.Height - offSet))
            {
                wid = e.MarginBounds.Width;
                ht = (img.Height * e.MarginBounds.Width) / img.Width;
            }
            else
            {
                // Height-bound case. Example: 400x900 into 650x900 gives 0.62 against 1.06, so the
                // height becomes 850 and the width 400*850/900 = 377, truncated by integer
                // division.
                ht = (e.MarginBounds.Height - offSet);
                wid = (img.Width * (e.MarginBounds.Height - offSet)) / img.Height;
            }
            // The scaled image is anchored at the top-left corner of the margins.
            var printImage = new Rectangle(x, y, wid, ht);
            // The whole image is drawn into the scaled target rectangle (on a printer's Graphics Mono
            // scales the overload taking a source rectangle in pixels by 100/72).
            e.Graphics.DrawImage(img, printImage);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Print button in the menu to print the page
        /// </summary>        
        private void WmtFlowchartPrint_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // The capture happens before the print dialog opens, so the image shows the panel as
            // it was when the menu item was chosen; the returned stream is closed by this handler
            // once printing ends.
            var stream = WmtPreparePrintImage(printDoc, printDoc_PrintPage);

            // Cancelling the dialog skips printing, but the stream is still closed and the
            // temporary file removed below.
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // The printer and options the user chose are copied onto the document before
                // printing.
                printDoc.PrinterSettings = printDialog1.PrinterSettings;
                // Mono's print preview leaves its own controller on the document, and its print
                // dialog wraps whatever it finds there: Print prints through the standard one (which
                // the next preview replaces with its own).
                printDoc.PrintController = new StandardPrintController();
                printDoc.Print();
            }
            
            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            // The stream is closed first because it still holds the JPEG open; deletion happens
            // only if the file is present.
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Preview button in the menu to view the printed page
        /// </summary>        
        private void WmtFlowchartPrintPreview_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // The capture is made and printDoc_PrintPage hooked before the preview opens, because
            // any page it draws reads _streamToPrint.
            var stream = WmtPreparePrintImage(printDoc, printDoc_PrintPage);

            try
            {
                // With no printers installed a message box is shown instead of the preview.
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    printPreviewDialog1.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("No printers are installed.  Please install a printer for a print preview.", "No printers installed");
                }
            }
            catch (InvalidPrinterException ex)
            {
                // An InvalidPrinterException gets the install-a-printer message, any other
                // exception a generic one; in both cases this WMT handler closes the preview
                // dialog before reporting.
                printPreviewDialog1.Close();
                Log.Error("No printers installed.", ex);
                ErrorMsg.ShowError(ex, "Please install a printer for a print preview.", "Error");
            }
            catch (Exception ex)
            {
                printPreviewDialog1.Close();
                Log.Error("Error in print preview.", ex);
                ErrorMsg.ShowError(ex, "Error in print preview.", "Error");
            }
            

            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Page setup button in the menu
        /// </summary>        
        private void WmtFlowchartPageSetup_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Page setup is only offered when at least one printer is installed; otherwise the
            // user gets a message.
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                pageSetupDialog1.ShowDialog();   
            }
            else
            {
                MessageBox.Show("No printers are installed.  Please install a printer for a page setup.", "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        /// <summary>
        /// Copies the WMT panel from the screen into a bitmap the size of the panel, saves it as
        /// WmtPrintPage.jpg in the default directory, overwriting any earlier copy, and reopens it
        /// read-only. Unlike the MSVT and Nv-MSVT versions it takes the document and page handler
        /// as arguments. Because the copy comes from the screen, anything covering the panel at
        /// that moment ends up in the print.
        /// </summary>
        public FileStream WmtPreparePrintImage(PrintDocument pDoc, PrintPageEventHandler printPageEventMethod)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            //This copies the wmt flowchart
            var g = CreateGraphics();
            Point pt = pnlWmtTab.FindForm().PointToClient(pnlWmtTab.Parent.PointToScreen(pnlWmtTab.Location));
            // The bitmap is created with the form's Graphics, so it takes that surface's
            // resolution.
            var memBmp = new Bitmap(pnlWmtTab.Width, pnlWmtTab.Height, g);
            Graphics memoryGraphics = Graphics.FromImage(memBmp);
            // Copies the panel as it stands on the screen (gdi32 BitBlt does not exist on Mono), once
            // the pending paints are done: until then the menu just closed stays drawn over it.
            Application.DoEvents();
            // Parent.PointToScreen turns the panel's location, given in its parent's coordinates,
            // into the screen position of the panel's top-left corner, which is where the copy
            // starts.
            memoryGraphics.CopyFromScreen(pnlWmtTab.Parent.PointToScreen(pnlWmtTab.Location), Point.Empty, memBmp.Size);
            memBmp.Save(Path.Combine(Shared.Util.AIDefaultDirectory, "WmtPrintPage.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            // The file is reopened only after Save has finished writing it; the caller owns this
            // stream and must close it.
            var stream = new FileStream(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg", FileMode.Open, FileAccess.Read);
            // The page handler is taken off the supplied document before it is added, so the
            // document holds it once however often this runs.
            pDoc.PrintPage -= printPageEventMethod;
            pDoc.PrintPage += printPageEventMethod;
            // _streamToPrint is shared by the three Prepare methods and printDoc_PrintPage, so
            // each call replaces the image the next print or preview uses.
            _streamToPrint = stream;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + stream.Name);
            return stream;
        }

        /// <summary>
        /// Follows the same capture, dialog, print and cleanup sequence as the WMT print handler,
        /// on the MSVT panel and its own file.
        /// </summary>
        private void MsvtFlowchartPrint_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var stream = MsvtPreparePrintImage();

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDoc.PrinterSettings = printDialog1.PrinterSettings;
                // As in the WMT handler, the standard controller is set before every print so a
                // controller left by a preview is not used.
                printDoc.PrintController = new StandardPrintController();
                printDoc.Print();
            }

            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            // Closing the stream before deleting matters here too, since the JPEG is still held
            // open.
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\MsvtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\MsvtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Preview button in the menu to view the printed page
        /// </summary>        
        private void MsvtFlowchartPrintPreview_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // The MSVT capture must be in place before the preview opens, for the same reason as
            // in the WMT preview.
            var stream = MsvtPreparePrintImage();

            try
            {
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    printPreviewDialog1.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("No printers are installed.  Please install a printer for a print preview.", "No printers installed");
                }
            }
            catch (InvalidPrinterException ex)
            {
                // Unlike the WMT preview handler, the catches here do not close the preview
                // dialog; they only log and report.
                Log.Error("No printers installed.", ex);
                ErrorMsg.ShowError(ex, "Please install a printer for a print preview.", "Error");
            }
            catch (Exception ex)
            {
                Log.Error("Error in print preview.", ex);
                ErrorMsg.ShowError(ex, "Error in print preview.", "Error");
            }


            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\MsvtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\MsvtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Page setup button in the menu
        /// </summary>        
        private void MsvtFlowchartPageSetup_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same printer check as the WMT page setup handler.
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                pageSetupDialog1.ShowDialog();
            }
            else
            {
                MessageBox.Show("No printers are installed.  Please install a printer for a page setup.", "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Same steps as WmtPreparePrintImage, but it copies pnlMsvtTab into MsvtPrintPage.jpg and
        /// works on the printDoc field and printDoc_PrintPage directly.
        /// </summary>
        private FileStream MsvtPreparePrintImage()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            //This copies the msvt flowchart
            var g = CreateGraphics();
            Point pt = pnlMsvtTab.FindForm().PointToClient(pnlMsvtTab.Parent.PointToScreen(pnlMsvtTab.Location));
            var memBmp = new Bitmap(pnlMsvtTab.Width, pnlMsvtTab.Height, g);
            Graphics memoryGraphics = Graphics.FromImage(memBmp);
            // Copies the panel as it stands on the screen (gdi32 BitBlt does not exist on Mono), once
            // the pending paints are done: until then the menu just closed stays drawn over it.
            Application.DoEvents();
            memoryGraphics.CopyFromScreen(pnlMsvtTab.Parent.PointToScreen(pnlMsvtTab.Location), Point.Empty, memBmp.Size);
            memBmp.Save(Path.Combine(Shared.Util.AIDefaultDirectory, "MsvtPrintPage.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            var stream = new FileStream(Shared.Util.AIDefaultDirectory + "\\MsvtPrintPage.jpg", FileMode.Open, FileAccess.Read);
            // Removing before adding keeps exactly one subscription, however often a flowchart is
            // prepared.
            printDoc.PrintPage -= printDoc_PrintPage;
            printDoc.PrintPage += printDoc_PrintPage;
            _streamToPrint = stream;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + stream.Name);
            return stream;
        }

        /// <summary>
        /// Same print sequence as the other two flowcharts, using the Nv-MSVT panel and
        /// NvMsvtPrintPage.jpg.
        /// </summary>
        private void NvMsvtFlowchartPrint_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            var stream = NvMsvtPreparePrintImage();

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDoc.PrinterSettings = printDialog1.PrinterSettings;
                printDoc.PrintController = new StandardPrintController();
                printDoc.Print();
            }

            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\NvMsvtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\NvMsvtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Preview button in the menu to view the printed page
        /// </summary>        
        private void NvMsvtFlowchartPrintPreview_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // The Nv-MSVT capture must exist before the preview opens, because the page handler
            // reads _streamToPrint.
            var stream = NvMsvtPreparePrintImage();

            try
            {
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    printPreviewDialog1.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("No printers are installed.  Please install a printer for a print preview.", "No printers installed");
                }
            }
            catch (InvalidPrinterException ex)
            {
                // As in the MSVT preview, the catches log and report without closing the preview
                // dialog.
                Log.Error("No printers installed.", ex);
                ErrorMsg.ShowError(ex, "Please install a printer for a print preview.", "Error");
            }
            catch (Exception ex)
            {
                Log.Error("Error in print preview.", ex);
                ErrorMsg.ShowError(ex, "Error in print preview.", "Error");
            }


            //Close new print image stream and delete the temporary file that was created.
            stream.Close();
            if (File.Exists(Shared.Util.AIDefaultDirectory + "\\NvMsvtPrintPage.jpg"))
            {
                File.Delete(Shared.Util.AIDefaultDirectory + "\\NvMsvtPrintPage.jpg");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Page setup button in the menu
        /// </summary>        
        private void NvMsvtFlowchartPageSetup_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same printer check as the other page setup handlers.
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                pageSetupDialog1.ShowDialog();
            }
            else
            {
                MessageBox.Show("No printers are installed.  Please install a printer for a page setup.", "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        /// <summary>
        /// Same steps as the MSVT version, applied to pnlNvMsvtTab and NvMsvtPrintPage.jpg.
        /// </summary>
        private FileStream NvMsvtPreparePrintImage()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            //This copies the nv-msvt flowchart
            var g = CreateGraphics();
            Point pt = pnlNvMsvtTab.FindForm().PointToClient(pnlNvMsvtTab.Parent.PointToScreen(pnlNvMsvtTab.Location));
            var memBmp = new Bitmap(pnlNvMsvtTab.Width, pnlNvMsvtTab.Height, g);
            Graphics memoryGraphics = Graphics.FromImage(memBmp);
            // Copies the panel as it stands on the screen (gdi32 BitBlt does not exist on Mono), once
            // the pending paints are done: until then the menu just closed stays drawn over it.
            Application.DoEvents();
            memoryGraphics.CopyFromScreen(pnlNvMsvtTab.Parent.PointToScreen(pnlNvMsvtTab.Location), Point.Empty, memBmp.Size);
            memBmp.Save(Path.Combine(Shared.Util.AIDefaultDirectory, "NvMsvtPrintPage.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            var stream = new FileStream(Shared.Util.AIDefaultDirectory + "\\NvMsvtPrintPage.jpg", FileMode.Open, FileAccess.Read);
            // Keeps a single subscription of printDoc_PrintPage on printDoc, as the other Prepare
            // methods do.
            printDoc.PrintPage -= printDoc_PrintPage;
            printDoc.PrintPage += printDoc_PrintPage;
            _streamToPrint = stream;
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + stream.Name);
            return stream;
        }

        /// <summary>
        /// When the user checks or unchecks the legend check box on the wmt tab, either show or hide the legend
        /// </summary>
        private void WmtGraphLegend_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // The toggle reads the pane's current legend state rather than the menu item, and the
            // menu check mark is set to match, so the two cannot drift apart.
            if (_wmtGraphPane.Legend.IsVisible)
            {
                _wmtGraphPane.Legend.IsVisible = false;
                menuWmtGraph_ShowLegend.Checked = false;
            }
            else
            {
                _wmtGraphPane.Legend.IsVisible = true;
                menuWmtGraph_ShowLegend.Checked = true;
            }
            // AxisChange recomputes the axis scales after the layout change, and the tab is
            // repainted so the change shows at once.
            zedGraphWmt.AxisChange();
            tabWMTGraph.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// When the user checks or unchecks the legend check box on the msvt tab, either show or hide the legend
        /// </summary>
        private void MsvtGraphLegend_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Same toggle as the WMT graph, applied to the MSVT pane and its menu item.
            if (_msvtGraphPane.Legend.IsVisible)
            {
                _msvtGraphPane.Legend.IsVisible = false;
                menuMsvtGraph_ShowLegend.Checked = false;
            }
            else
            {
                _msvtGraphPane.Legend.IsVisible = true;
                menuMsvtGraph_ShowLegend.Checked = true;
            }
            // Recomputes the MSVT axes and repaints its tab so the legend change is visible
            // immediately.
            zedGraphMsvt.AxisChange();
            tabMSVTGraph.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        #endregion Methods
    }
}
