/*
 * Handles printing and the menus of the interpretation form's tabs. For the WMT, MSVT and NVMSVT
 * text summaries, PreparePrintText reads the clicked menu item's Tag, builds an ordered list of
 * Details sections from the matching score, and stores a MasterPrint. The print, preview and page
 * setup handlers then use that MasterPrint, so PreparePrintText must run before any of them
 * touches it. The GMIP and MCI rich text boxes print page by page, each through a character offset
 * field that is reset at the start of every job. Chart handlers pass work to the ZedGraph
 * controls, tab changes merge and unmerge each tab's menu into the parent MDI menu, and the MCI
 * checkboxes keep All and the individual filters exclusive while gating the show report button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GradientForms;
using ZedGraph;

namespace AI {
    public partial class Interpretation : Form {
        /// <summary>
        /// Runs at the start of a print job, before any PrintPage call. Resetting the offset to 0
        /// makes every job start at the first character of rchTextGmip rather than where a previous
        /// job stopped.
        /// </summary>
        private void printDocGmip_BeginPrint(object sender, PrintEventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            _checkPrintGmip = 0;
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void printDocGmip_PrintPage(object sender, PrintPageEventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Set the left margin
            int leftMargin = e.MarginBounds.Left;

            // Set the right margin
            int rightMargin = e.MarginBounds.Right;

            // Set the top margin
            int topMargin = e.MarginBounds.Top;

            // Set the bottom margin
            int bottomMargin = e.MarginBounds.Bottom;

            // Prints from the stored offset to the end of the text onto this page and keeps the
            // returned position, which the check below treats as the next page's start. For
            // example, with 5000 characters, if the first page returns 2300 the job asks for
            // another page and the next call starts at 2300.
            _checkPrintGmip = rchTextGmip.Print(_checkPrintGmip, rchTextGmip.TextLength, e);

            // Check for more pages
            if (_checkPrintGmip < rchTextGmip.TextLength) {
                e.HasMorePages = true;
            }
            else {
                e.HasMorePages = false;
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
            return;
        }

        /// <summary>
        /// Builds MasterPrint for the clicked menu item and reports whether it is ready. The sender
        /// is cast to ToolStripMenuItem, so only menu items can be wired here, and their Tag must
        /// be one of the three strings tested below. Returns true only when a new MasterPrint was
        /// created.
        /// </summary>
        private bool PreparePrintText(object sender, out ToolStripMenuItem menuItem) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - " + ((ToolStripMenuItem)sender).Name);
            menuItem = (ToolStripMenuItem)sender;
            List<Details> details = new List<Details>();

            // Tag decides which test's sections are assembled and which MasterPrint subclass
            // receives them; each subclass gets this form and the ordered section list.
            if (menuItem.Tag.ToString() == "WMT") {
                details = WmtPrepareMasterPrintText();
                // The WMT builder returns null when its summary could not be initialized;
                // MasterPrint is cleared so no later handler prints a stale document.
                if (details == null) {
                    MasterPrint = null;
                    return false;
                }

                MasterPrint = new MasterPrintWmt(this, details);
            }
            else if (menuItem.Tag.ToString() == "MSVT") {
                // Unlike the WMT branch, the MSVT and NVMSVT builders always return a list, so
                // these two branches always succeed.
                details = MsvtPrepareMasterPrintText();

                MasterPrint = new MasterPrintMsvt(this, details);
            }

            else if (menuItem.Tag.ToString() == "NVMSVT") {
                details = NvMsvtPrepareMasterPrintText();

                MasterPrint = new MasterPrintNvMsvt(this, details);
            }

            else {
                // Any other Tag is reported to the log and the user, and false stops the caller
                // from printing or previewing; MasterPrint is not changed in this branch.
                Log.Error("An unknown button was pushed. Master printing will not work properly. Button Name: " +
                          menuItem.Name);
                ErrorMsg.ShowError("An unknown button was pushed. Master printing will not work properly. Button Name: " +
                                   menuItem.Name, "Error in master print");
                return false;
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
            return true;
        }

        /// <summary>
        /// Prints the sections for the clicked item after the user confirms the print dialog;
        /// cancelling the dialog prints nothing.
        /// </summary>
        private void InterpretationPrint_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            ToolStripMenuItem tempButton;
            if (PreparePrintText(sender, out tempButton)) {
                if (MasterPrint != null) {
                    // The dialog, document and settings all come from the MasterPrint just built,
                    // so they belong to the sections of the clicked item.
                    if (MasterPrint.PrintDialog.ShowDialog() == DialogResult.OK) {
                        try {
                            // The printer chosen in the dialog is copied onto the document before
                            // Print so the job goes to that printer.
                            MasterPrint.PrintDoc.PrinterSettings = MasterPrint.PrintDialog.PrinterSettings;
                            MasterPrint.PrintDoc.Print();
                        }
                        catch (Exception ex) {
                            // Any failure while printing is logged with the menu item and current
                            // patient and then shown, instead of escaping the click handler.
                            Log.Error("Error printing all " + tempButton + " text summaries for " +
                                      CurrentPatient, ex);
                            ErrorMsg.ShowError(ex, "Error printing all " + tempButton + " text summaries for " +
                                                   CurrentPatient, "Error");
                        }
                    }
                }
                else {
                    Log.Error("MasterPrint object is null when trying to do a master print.");
                    ErrorMsg.ShowError("Error printing. MasterPrint object is null", "Error");
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Shows a preview of the clicked item's sections. The preview opens only when
        /// PreparePrintText succeeded and at least one printer is installed, because building
        /// preview pages needs printer settings.
        /// </summary>
        private void InterpretationPrintPreview_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            ToolStripMenuItem tempButton;
            bool previewReady = true;

            previewReady = PreparePrintText(sender, out tempButton);

            try {
                if (previewReady) {
                    if (PrinterSettings.InstalledPrinters.Count > 0) {
                        // Passing this form as owner keeps the preview tied to it while it is
                        // open.
                        MasterPrint.PrintPreviewDialog.ShowDialog(this);
                    }
                    else {
                        MessageBox.Show("No printers are installed.  Please install a printer for a print preview.",
                            "No printers installed");
                    }
                }
            }
            catch (InvalidPrinterException ex) {
                // A printer error raised during the preview closes the dialog and asks the user to
                // install a printer; other failures close it with a general message.
                MasterPrint.PrintPreviewDialog.Close();
                Log.Error("No printers installed.", ex);
                ErrorMsg.ShowError(ex, "Please install a printer for a print preview.", "Error");
            }
            catch (Exception ex) {
                MasterPrint.PrintPreviewDialog.Close();
                Log.Error("Error in master print preview.", ex);
                ErrorMsg.ShowError(ex, "Error in master print preview.", "Error");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Opens page setup for the clicked item's MasterPrint. The result of PreparePrintText is
        /// not checked. Instead, the null test below skips the dialog, which covers the WMT case
        /// where preparation cleared MasterPrint.
        /// </summary>
        private void btnWmtMasterPageSetup_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            ToolStripMenuItem tempButton;
            PreparePrintText(sender, out tempButton);

            if (PrinterSettings.InstalledPrinters.Count > 0) {
                if (MasterPrint != null) {
                    MasterPrint.PageSetupDialog.ShowDialog();
                }
            }
            else {
                MessageBox.Show("No printers are installed.  Please install a printer for a page setup.",
                    "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        /// <summary>
        /// Collects the WMT sections in print order, or returns null when the summary is
        /// unavailable. Every section is created up front, even those that are not added.
        /// </summary>
        private List<Details> WmtPrepareMasterPrintText() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // The Wmt details.
            Details wmtSummary = InitializeWmtSummary();

            if (wmtSummary == null) {
                return null;
            }

            Details wmtCheckChance = InitializeWmtCheckChance();

            Details critA = InitializeWmtCritA();
            Details critB = InitializeWmtCritB();

            Details wmtOrderViolations = InitializeWmtOrderViolations();

            // Start building the print.
            List<Details> details = new List<Details>();
            // With poor effort only the check chance section is printed. Otherwise summary, check
            // chance and criterion A follow, with criterion B only when criterion A holds.
            if (WmtScore.PoorEffort) {
                details.Add(wmtCheckChance);
            }
            else {
                details.Add(wmtSummary);

                details.Add(wmtCheckChance);
                details.Add(critA);
                if (WmtScore.CritA) {
                    details.Add(critB);
                }
            }
            // Order violations are appended last in both branches. Example: poor effort false,
            // CritA true and violations present give five sections: summary, check chance,
            // criterion A, criterion B, order violations. Poor effort true with no violations
            // gives one.
            if (WmtScore.CheckWMT_OrderViolations()) {
                details.Add(wmtOrderViolations);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - " + details.Count);
            return details;
        }

        /// <summary>
        /// Collects the MSVT sections with the same rules and order as the WMT version. There is no
        /// null check on the summary, so a list is always returned.
        /// </summary>
        private List<Details> MsvtPrepareMasterPrintText() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // The Msvt details.
            Details msvtSummary = InitializeMsvtSummary();

            Details msvtCheckChance = InitializeMsvtCheckChance();

            Details critA = InitializeMsvtCritA();
            Details critB = InitializeMsvtCritB();

            Details msvtOrderViolations = InitializeMsvtOrderViolations();

            // Start building the print.
            List<Details> details = new List<Details>();
            if (MsvtScore.PoorEffort) {
                details.Add(msvtCheckChance);
            }
            else {
                details.Add(msvtSummary);

                details.Add(msvtCheckChance);
                details.Add(critA);
                if (MsvtScore.CritA) {
                    details.Add(critB);
                }
            }
            if (MsvtScore.CheckMSVT_OrderViolations()) {
                details.Add(msvtOrderViolations);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - " + details.Count);
            return details;
        }

        /// <summary>
        /// Collects the NVMSVT sections in print order. Unless effort is poor, criterion A1 always
        /// follows summary and check chance. The three B criteria are printed when A1 holds, or
        /// else when A2 holds.
        /// </summary>
        private List<Details> NvMsvtPrepareMasterPrintText() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // The NvMsvt details.
            Details nvmsvtSummary = InitializeNvMsvtSummary();

            Details nvmsvtCheckChance = InitializeNvMsvtCheckChance();

            Details critA1 = InitializeNvMsvtCritA1();
            Details critA2 = InitializeNvMsvtCritA2();
            Details critB1 = InitializeNvMsvtCritB1();
            Details critB2 = InitializeNvMsvtCritB2();
            Details critB3 = InitializeNvMsvtCritB3();

            Details nvmsvtOrderViolations = InitializeNvMsvtOrderViolations();

            // Start building the print.
            List<Details> details = new List<Details>();
            if (NvMsvtScore.PoorEffort) {
                details.Add(nvmsvtCheckChance);
            }
            else {
                details.Add(nvmsvtSummary);

                details.Add(nvmsvtCheckChance);

                details.Add(critA1);
                if (NvMsvtScore.BoolA1) {
                    details.Add(critB1);
                    details.Add(critB2);
                    details.Add(critB3);
                }
                else {
                    // When A1 fails, A2 is printed and decides the B criteria instead. Example:
                    // BoolA1 false and BoolA2 true give summary, check chance, A1, A2, B1, B2, B3;
                    // with order violations that makes eight sections, the most this method
                    // returns.
                    details.Add(critA2);
                    if (NvMsvtScore.BoolA2) {
                        details.Add(critB1);
                        details.Add(critB2);
                        details.Add(critB3);
                    }
                }
            }
            if (NvMsvtScore.CheckNVMSVT_OrderViolations()) {
                details.Add(nvmsvtOrderViolations);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - " + details.Count);
            return details;
        }

        private void WmtGraphWADescription_Click(object sender, EventArgs e) {
            // Each explanation button opens the same modal WA_Explanation form, keyed by the test
            // name passed to its constructor.
            WA_Explanation explanation = new WA_Explanation("WMT");
            explanation.ShowDialog();
        }

        private void MsvtGraphWADescription_Click(object sender, EventArgs e) {
            WA_Explanation explanation = new WA_Explanation("MSVT");
            explanation.ShowDialog();
        }

        private void NvMsvtGraphWADescription_Click(object sender, EventArgs e) {
            WA_Explanation explanation = new WA_Explanation("NVMSVT");
            explanation.ShowDialog();
        }

        private void MciGraphWADescription_Click(object sender, EventArgs e) {
            WA_Explanation explanation = new WA_Explanation("MCI");
            explanation.ShowDialog();
        }

        private void Interpretation_FormClosed(object sender, FormClosedEventArgs e) {
            // Shows the main form again when this one closes, so the user returns to it.
            _frmMain.Show();
        }

        /// <summary>
        /// These handlers hand printing, preview and page setup of each chart to the ZedGraph
        /// control, which shows its own dialogs. Print and Print Preview first give the control's
        /// one document the standard print controller: Mono's print dialog leaves it wrapped in a
        /// status dialog, which a preview keeps and prints through, and a preview leaves its own.
        /// </summary>
        private void WmtGraphPrint_Click(object sender, EventArgs e) {
            zedGraphWmt.PrintDocument.PrintController = new StandardPrintController();
            zedGraphWmt.DoPrint();
        }

        private void WmtGraphPrintPreview_Click(object sender, EventArgs e) {
            zedGraphWmt.PrintDocument.PrintController = new StandardPrintController();
            zedGraphWmt.DoPrintPreview();
        }

        private void WmtGraphPageSetup_Click(object sender, EventArgs e) {
            // Page setup only changes settings and prints nothing, so the print controller is left
            // as it is.
            zedGraphWmt.DoPageSetup();
        }

        private void MsvtGraphPrint_Click(object sender, EventArgs e) {
            zedGraphMsvt.PrintDocument.PrintController = new StandardPrintController();
            zedGraphMsvt.DoPrint();
        }

        private void MsvtGraphPrintPreview_Click(object sender, EventArgs e) {
            zedGraphMsvt.PrintDocument.PrintController = new StandardPrintController();
            zedGraphMsvt.DoPrintPreview();
        }

        private void MsvtGraphPageSetup_Click(object sender, EventArgs e) {
            zedGraphMsvt.DoPageSetup();
        }

        private void NvMsvtGraphPrint_Click(object sender, EventArgs e) {
            this.zedGraphNvMsvt.PrintDocument.PrintController = new StandardPrintController();
            this.zedGraphNvMsvt.DoPrint();
        }

        private void NvMsvtGraphPrintPreview_Click(object sender, EventArgs e) {
            this.zedGraphNvMsvt.PrintDocument.PrintController = new StandardPrintController();
            this.zedGraphNvMsvt.DoPrintPreview();
        }

        private void NvMsvtGraphPageSetup_Click(object sender, EventArgs e) {
            this.zedGraphNvMsvt.DoPageSetup();
        }

        private void MciGraphPrint_Click(object sender, EventArgs e) {
            zedGraphMci.PrintDocument.PrintController = new StandardPrintController();
            zedGraphMci.DoPrint();
        }

        private void MciGraphPrintPreview_Click(object sender, EventArgs e) {
            zedGraphMci.PrintDocument.PrintController = new StandardPrintController();
            zedGraphMci.DoPrintPreview();
        }

        private void MciGraphPageSetup_Click(object sender, EventArgs e) {
            zedGraphMci.DoPageSetup();
        }

        /// <summary>
        /// Merges the selected tab's menu strip into the parent MDI menu so its commands appear
        /// there. AllowMerge is set before each merge; a null page, or a tab not listed here,
        /// merges nothing.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e) {
            if (e.TabPage != null) {
                if (e.TabPage.Equals(tabWMT)) {
                    menuWmt.AllowMerge = true;
                    ToolStripManager.Merge(menuWmt, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabMSVT)) {
                    menuMsvt.AllowMerge = true;
                    ToolStripManager.Merge(menuMsvt, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabNVMSVT)) {
                    menuNvMsvt.AllowMerge = true;
                    ToolStripManager.Merge(menuNvMsvt, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabWMTGraph)) {
                    menuWmtGraph.AllowMerge = true;
                    ToolStripManager.Merge(menuWmtGraph, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabMSVTGraph)) {
                    menuMsvtGraph.AllowMerge = true;
                    ToolStripManager.Merge(menuMsvtGraph, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabCombo)) {
                    menuComboGraph.AllowMerge = true;
                    ToolStripManager.Merge(menuComboGraph, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabNVMSVTGraph)) {
                    menuNvMsvtGraph.AllowMerge = true;
                    ToolStripManager.Merge(menuNvMsvtGraph, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabMCI)) {
                    menuMci.AllowMerge = true;
                    ToolStripManager.Merge(menuMci, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabMCIGraph)) {
                    menuMciGraph.AllowMerge = true;
                    ToolStripManager.Merge(menuMciGraph, _parentMdiMenu);
                }
                else if (e.TabPage.Equals(tabGMIP)) {
                    menuGmip.AllowMerge = true;
                    ToolStripManager.Merge(menuGmip, _parentMdiMenu);
                }
            }
        }

        /// <summary>
        /// Undoes the merge made when the tab was selected. Each tab merged in tabControl1_Selected
        /// has a matching revert here, so the items of the tab being left are removed before the
        /// next tab's are merged. The branch order differs from Selected, which does not matter
        /// because a page matches at most one branch.
        /// </summary>
        private void tabControl1_Deselected(object sender, TabControlEventArgs e) {
            if (e.TabPage != null) {
                if (e.TabPage.Equals(tabWMT)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuWmt);
                }
                else if (e.TabPage.Equals(tabMSVT)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuMsvt);
                }
                else if (e.TabPage.Equals(tabNVMSVT)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuNvMsvt);
                }
                else if (e.TabPage.Equals(tabWMTGraph)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuWmtGraph);
                }
                else if (e.TabPage.Equals(tabMSVTGraph)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuMsvtGraph);
                }
                else if (e.TabPage.Equals(tabCombo)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuComboGraph);
                }
                else if (e.TabPage.Equals(tabNVMSVTGraph)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuNvMsvtGraph);
                }
                else if (e.TabPage.Equals(tabMCIGraph)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuMciGraph);
                }
                else if (e.TabPage.Equals(tabGMIP)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuGmip);
                }
                else if (e.TabPage.Equals(tabMCI)) {
                    ToolStripManager.RevertMerge(_parentMdiMenu, menuMci);
                }
            }
        }

        /// <summary>
        /// Same pattern as the other chart handlers, here for the combined chart.
        /// </summary>
        private void ComboGraphPrint_Click(object sender, EventArgs e) {
            zedGraphCombo.PrintDocument.PrintController = new StandardPrintController();
            zedGraphCombo.DoPrint();
        }

        private void ComboGraphPrintPreview_Click(object sender, EventArgs e) {
            zedGraphCombo.PrintDocument.PrintController = new StandardPrintController();
            zedGraphCombo.DoPrintPreview();
        }

        private void ComboGraphPageSetup_Click(object sender, EventArgs e) {
            zedGraphCombo.DoPageSetup();
        }

        private void dgvWmt_CellContentClick(object sender, DataGridViewCellEventArgs e) {
        }

        private void tabWMT_Resize(object sender, EventArgs e) {
        }

        private void tabMCI_Click(object sender, EventArgs e) {
        }

        private void rdosMciReport_CheckedChanged(object sender, EventArgs e) {
            // The button is enabled first and then re-evaluated, so it stays enabled only if All
            // or at least one filter box is checked.
            btnMciShowReport.Enabled = true;
            EnableDisableBtnShowMciReport();
        }

        /// <summary>
        /// While All is checked the individual filter boxes are disabled, since All already covers
        /// them; clearing All makes them selectable again. The filter label and the All box are
        /// always enabled.
        /// </summary>
        private void EnableDisableMciCheckBoxes() {
            lblMciFilterReport.Enabled = true;
            chkMci_All.Enabled = true;
            if (chkMci_All.Checked) {
                chkMci_Overall.Enabled = false;
                chkMci_HealthyAdults.Enabled = false;
                chkMci_PatientGroups.Enabled = false;
                chkMci_SevereTBI.Enabled = false;
                chkMci_Plausibility.Enabled = false;
                chkMci_Top4Scales.Enabled = false;
                chkMci_Notable.Enabled = false;
                chkMci_ZScores.Enabled = false;
            }
            else {
                chkMci_Overall.Enabled = true;
                chkMci_HealthyAdults.Enabled = true;
                chkMci_PatientGroups.Enabled = true;
                chkMci_SevereTBI.Enabled = true;
                chkMci_Plausibility.Enabled = true;
                chkMci_Top4Scales.Enabled = true;
                chkMci_Notable.Enabled = true;
                chkMci_ZScores.Enabled = true;
            }
        }

        /// <summary>
        /// Builds a new report from MciScore and shows it. The report is condensed or full
        /// depending on the radio button, and it replaces any previous report.
        /// </summary>
        private void btnMciShowReport_Click(object sender, EventArgs e) {
            // Clear the box.
            rchTxtMciReport.Clear();
            // The box is writable only while MciReport is constructed with a reference to this
            // form. It is read-only again before it is shown, so the user cannot edit the report.
            rchTxtMciReport.ReadOnly = false;
            _mciReport = new MciReport(MciScore, this, rdoCondensedReport.Checked);
            rchTxtMciReport.ReadOnly = true;
            // Panel and text box are both made visible and brought to front. The reporting menu,
            // which menuMci_SelectReport_Click disables, is enabled again.
            pnlDgvMci.BringToFront();
            rchTxtMciReport.Visible = true;
            rchTxtMciReport.BringToFront();
            pnlDgvMci.Visible = true;
            menuMci_Reporting.Enabled = true;
        }

        private void chkMci_All_CheckedChanged(object sender, EventArgs e) {
            // Checking All clears every individual filter, so the two kinds of selection never
            // overlap. Unchecking All does nothing here beyond re-evaluating the button.
            EnableDisableBtnShowMciReport();

            if (chkMci_All.Checked) {
                chkMci_Overall.Checked = false;
                chkMci_HealthyAdults.Checked = false;
                chkMci_PatientGroups.Checked = false;
                chkMci_SevereTBI.Checked = false;
                chkMci_Plausibility.Checked = false;
                chkMci_Top4Scales.Checked = false;
                chkMci_Notable.Checked = false;
                chkMci_ZScores.Checked = false;

                // If the individual boxes are wired to chkMcis_CheckedChanged, unchecking them one
                // at a time can clear All while a later box is still checked, for example with
                // Overall and Notable both checked. This line sets All back; when it is already
                // checked, no event is raised.
                chkMci_All.Checked = true;
            }
        }

        /// <summary>
        /// Checking any individual filter clears All, the reverse of chkMci_All_CheckedChanged. The
        /// button is evaluated before All is cleared, which gives the same result because a checked
        /// filter keeps it enabled anyway.
        /// </summary>
        private void chkMcis_CheckedChanged(object sender, EventArgs e) {
            EnableDisableBtnShowMciReport();

            if (chkMci_All.Checked) {
                if (chkMci_Overall.Checked ||
                    chkMci_HealthyAdults.Checked ||
                    chkMci_PatientGroups.Checked ||
                    chkMci_SevereTBI.Checked ||
                    chkMci_Plausibility.Checked ||
                    chkMci_Top4Scales.Checked ||
                    chkMci_Notable.Checked ||
                    chkMci_ZScores.Checked) {
                    chkMci_All.Checked = false;
                }
            }
        }

        /// <summary>
        /// Enables the show report button exactly when All or any of the eight filters is checked,
        /// and returns that same state. With nothing checked it returns false and disables the
        /// button.
        /// </summary>
        private bool EnableDisableBtnShowMciReport() {
            bool result = true;

            if (!chkMci_All.Checked &&
                !chkMci_Overall.Checked && !chkMci_HealthyAdults.Checked && !chkMci_PatientGroups.Checked &&
                !chkMci_SevereTBI.Checked &&
                !chkMci_Plausibility.Checked && !chkMci_Top4Scales.Checked && !chkMci_Notable.Checked &&
                !chkMci_ZScores.Checked)
            {
                btnMciShowReport.Enabled = false;
                result = false;
            }
            else {
                btnMciShowReport.Enabled = true;
            }

            return result;
        }

        private void menuMci_SelectReport_Click(object sender, EventArgs e) {
            // Returns to the report picker by hiding the report box and its panel. The reporting
            // menu stays disabled until btnMciShowReport_Click shows a report again.
            rchTxtMciReport.Visible = false;
            pnlDgvMci.Visible = false;
            pnlMciReportPicker.Visible = true;
            pnlMciReportPicker.BringToFront();

            menuMci_Reporting.Enabled = false;
        }

        private void toolStripMenuItem40_DropDownOpening(object sender, EventArgs e) {
            // Before the menu drops down, print, preview and page setup are disabled when the
            // report box has no text, so none of them runs on an empty report.
            if (rchTxtMciReport.Text.Equals(String.Empty)) {
                menuMci_Print.Enabled = false;
                menuMci_PrintPreview.Enabled = false;
                menuMci_PageSetup.Enabled = false;
            }
        }

        private void menuMci_Print_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Cancelling the dialog prints nothing.
            if (printDialogMci.ShowDialog() == DialogResult.OK) {
                // The standard controller, not the one Mono's print preview left on the document
                // (see WmtFlowchartPrint_Click).
                printDocumentMci.PrintController = new StandardPrintController();
                printDocumentMci.Print();
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void menuMci_PrintPreview_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Preview and page setup need an installed printer, so without one the user gets a
            // message instead of the dialog.
            if (PrinterSettings.InstalledPrinters.Count > 0) {
                printPreviewDialogMci.ShowDialog();
            }
            else {
                MessageBox.Show("No printers are installed.  Please install a printer for a print preview.",
                    "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void menuMci_PageSetup_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            if (PrinterSettings.InstalledPrinters.Count > 0) {
                pageSetupDialogMci.ShowDialog();
            }
            else {
                MessageBox.Show("No printers are installed.  Please install a printer for a page setup.",
                    "No printers installed");
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void printDocumentMci_BeginPrint(object sender, PrintEventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Resets the MCI offset so each job starts at the first character of the report
            // instead of where an earlier job ended.
            _checkPrintMci = 0;
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void printDocumentMci_PrintPage(object sender, PrintPageEventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Set the left margin
            int leftMargin = e.MarginBounds.Left;

            // Set the right margin
            int rightMargin = e.MarginBounds.Right;

            // Set the top margin
            int topMargin = e.MarginBounds.Top;

            // Set the bottom margin
            int bottomMargin = e.MarginBounds.Bottom;

            // Same paging as the GMIP document: the returned position is kept in _checkPrintMci
            // and becomes the next page's start. An empty report prints one page.
            _checkPrintMci = rchTxtMciReport.Print(_checkPrintMci, rchTxtMciReport.TextLength, e);

            // Check for more pages
            if (_checkPrintMci < rchTxtMciReport.TextLength) {
                e.HasMorePages = true;
            }
            else {
                e.HasMorePages = false;
            }
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void btnMesWesInfo_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Opens the explanation as a modal Details window, titled and loaded from the named
            // RTF file. The three MesWes menu handlers reuse this by forwarding their arguments.
            Details details = new Details("Mes_Wes", "Mes_Wes.rtf", this);
            details.ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private void lblWmt_MesWes_Click(object sender, EventArgs e) {
        }

        private void lblMsvt_MesWes_Click(object sender, EventArgs e) {
        }

        private void menuWmt_MesWes_Click(object sender, EventArgs e) {
            btnMesWesInfo_Click(sender, e);
        }

        private void menuMsvt_MesWes_Click(object sender, EventArgs e) {
            btnMesWesInfo_Click(sender, e);
        }

        private void menuComboGraph_MesWes_Click(object sender, EventArgs e) {
            btnMesWesInfo_Click(sender, e);
        }

        private void WmtCritD_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Criterion D is shown in a Details window built by the matching Initialize method;
            // the WMT, MSVT and NVMSVT versions create identical windows.
            Details details = InitializeWmtCritD();
            details.ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private Details InitializeWmtCritD() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            // Creates the window without showing it, leaving the caller to show it.
            Details details = new Details("Criterion D", "CritD.rtf", this);
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
            return details;
        }

        private void MsvtCritD_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            Details details = InitializeMsvtCritD();
            details.ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private Details InitializeMsvtCritD() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            Details details = new Details("Criterion D", "CritD.rtf", this);
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
            return details;
        }

        private void lblNvMsvt_CritD_Click(object sender, EventArgs e) {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            Details details = InitializeNvMsvtCritD();
            details.ShowDialog();
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        private Details InitializeNvMsvtCritD() {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            Details details = new Details("Criterion D", "CritD.rtf", this);
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
            return details;
        }

        protected override void Dispose(bool disposing) {
            // Releases the designer's component container only on an explicit dispose. When called
            // from a finalizer, disposing is false and only the base form cleans up; base.Dispose
            // runs last in both cases.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
