using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.IO;
using System.Drawing;
using Shared;
using ZedGraph;
using VALRELIO.Contracts;
using log4net;
using VALRELIO.Contracts.Resources;


namespace AI
{
    public partial class Interpretation : Form
    {
        #region NV MSVT Graph
        private void NvMsvtGraphLegend_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // set check boxes
            if (_nvMsvtGraphPane.Legend.IsVisible)
            {
                _nvMsvtGraphPane.Legend.IsVisible = false;
                // The menu check mark mirrors the legend state. Both change together, so the menu
                // never disagrees with what is drawn.
                menuNvmsvtGraph_ShowLegend.Checked = false;
            }
            else
            {
                _nvMsvtGraphPane.Legend.IsVisible = true;
                menuNvmsvtGraph_ShowLegend.Checked = true;
            }
            // Showing or hiding the legend changes the space left for the chart. AxisChange
            // recomputes the layout before the tab is redrawn.
            zedGraphNvMsvt.AxisChange();

            this.tabNVMSVTGraph.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region MCI Graph
        private void MciGraphLegend_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (_mciGraphPane.Legend.IsVisible)
            {
                // The menu check mark mirrors the legend state. Both change together, so the menu
                // never disagrees with what is drawn.
                _mciGraphPane.Legend.IsVisible = false;
                menuMciGraph_ShowLegend.Checked = false;
            }
            else
            {
                _mciGraphPane.Legend.IsVisible = true;
                menuMciGraph_ShowLegend.Checked = true;
            }
            zedGraphMci.AxisChange();
            this.tabMCIGraph.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region Combo Graph
        private void ComboGraphLegend_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // set check boxes
            if (_comboGraphPane.Legend.IsVisible)
            {
                // The menu check mark mirrors the legend state. Both change together, so the menu
                // never disagrees with what is drawn.
                _comboGraphPane.Legend.IsVisible = false;
                menuComboGraph_ShowLegend.Checked = false; ;
            }
            else
            {
                _comboGraphPane.Legend.IsVisible = true;
                menuComboGraph_ShowLegend.Checked = true;
            }
            zedGraphCombo.AxisChange();

            this.tabCombo.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region Resize MCI
        private void tabMCIGraph_Resize(object sender, EventArgs e)
        {
            // Resize fires repeatedly while the window is dragged, so these handlers log at Debug
            // level rather than Info.
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // SetSize refits the graph control to its tab each time the tab changes size.
            SetSize(zedGraphMci);
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region Tab Resize
        /// <summary>
        /// Resize the ZedGraph control for WMT
        /// </summary>
        private void tabWMTGraph_Resize(object sender, EventArgs e)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            SetSize(zedGraphWmt);
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Resize the ZedGraph control for MSVT
        /// </summary>
        private void tabMSVTGraph_Resize(object sender, EventArgs e)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            SetSize(zedGraphMsvt);
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Resize the ZedGraph control for WMT and MSVT
        /// </summary>
        private void tabWMT_MSVT_Resize(object sender, EventArgs e)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            SetSize(zedGraphCombo);
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Resize the ZedGraph control for NV MSVT
        /// </summary>
        private void tabNVMSVTGraph_Resize(object sender, EventArgs e)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            SetSize(zedGraphNvMsvt);
            Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region Print Preview
        /// <summary>
        /// Add a new context menu item to the CurveItem context menu
        /// </summary>
        /// <param name="sender"> The ZedGraphControl</param>
        /// <param name="menuStrip">The context menu that is about to be displayed</param>
        /// <param name="mousePt">The screen point where the mouse was clicked</param>
        /// <param name="objState">An enum flag for what type of object was clicked</param>
        private void zedGraphWmt_ContextMenuBuilder (ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
           Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // ZedGraph's Print... and the Print Preview... below use the graph's one document: as
            // the menu bar's items do, they start from the standard print controller.
            sender.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Create one ToolStripMenuItem for the context menu
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                // Removing an item invalidates the foreach enumerator, so the loop must break
                // right after the removal. Only the first item tagged "show_val" is removed; if
                // none carries that tag the menu is left as ZedGraph built it.
                if ((string)i.Tag == "show_val")
                {
                    menuStrip.Items.Remove(i);
                    break;
                }
            }

            // A new item and handler are created each time the menu is built. ZedGraph rebuilds
            // the context menu on every right-click, so the entry is not duplicated.
            ToolStripMenuItem menuItemPrint;
            menuItemPrint = new ToolStripMenuItem();

            menuItemPrint.Name = "Print Preview...";
            menuItemPrint.Tag = "print_preview";
            menuItemPrint.Text = "Print Preview...";
            menuItemPrint.Click += new System.EventHandler(OpenWmtPrintPreview);

            // Index 4 places the entry among ZedGraph's built-in items. It requires at least four
            // items to remain after the removal above; with fewer, Insert throws
            // ArgumentOutOfRangeException.
            menuStrip.Items.Insert(4, menuItemPrint);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        protected void OpenWmtPrintPreview(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Opens ZedGraph's own print-preview dialog for this one graph control.
            zedGraphWmt.DoPrintPreview(); 
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Add a new context menu item to the CurveItem context menu
        /// </summary>
        /// <param name="sender"> The ZedGraphControl</param>
        /// <param name="menuStrip">The context menu that is about to be displayed</param>
        /// <param name="mousePt">The screen point where the mouse was clicked</param>
        /// <param name="objState">An enum flag for what type of object was clicked</param>
        private void zedGraphMsvt_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
           Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            sender.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Create one ToolStripMenuItem for the context menu
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                if ((string)i.Tag == "show_val")
                {
                    menuStrip.Items.Remove(i);
                    break;
                }
            }
            ToolStripMenuItem menuItemPrint;
            menuItemPrint = new ToolStripMenuItem();

            menuItemPrint.Name = "Print Preview...";
            menuItemPrint.Tag = "print_preview";
            menuItemPrint.Text = "Print Preview...";
            menuItemPrint.Click += new System.EventHandler(OpenMsvtPrintPreview);

            menuStrip.Items.Insert(4, menuItemPrint);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        protected void OpenMsvtPrintPreview(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            zedGraphMsvt.DoPrintPreview(); 
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        /// <summary>
        /// Add a new context menu item to the CurveItem context menu
        /// </summary>
        /// <param name="sender"> The ZedGraphControl</param>
        /// <param name="menuStrip">The context menu that is about to be displayed</param>
        /// <param name="mousePt">The screen point where the mouse was clicked</param>
        /// <param name="objState">An enum flag for what type of object was clicked</param>
        private void zedGraphCombo_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            sender.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Create one ToolStripMenuItem for the context menu
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                if ((string)i.Tag == "show_val")
                {
                    menuStrip.Items.Remove(i);
                    break;
                }
            }
           ToolStripMenuItem menuItemPrint;
            menuItemPrint = new ToolStripMenuItem();

            menuItemPrint.Name = "Print Preview...";
            menuItemPrint.Tag = "print_preview";
            menuItemPrint.Text = "Print Preview...";
            menuItemPrint.Click += new System.EventHandler(OpenComboPrintPreview);

            menuStrip.Items.Insert(4, menuItemPrint);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        protected void OpenComboPrintPreview(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            zedGraphCombo.DoPrintPreview(); 
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        /// <summary>
        /// Add a new context menu item to the CurveItem context menu
        /// </summary>
        /// <param name="sender"> The ZedGraphControl</param>
        /// <param name="menuStrip">The context menu that is about to be displayed</param>
        /// <param name="mousePt">The screen point where the mouse was clicked</param>
        /// <param name="objState">An enum flag for what type of object was clicked</param>
        private void zedGraphNvMsvt_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
           Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            sender.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Create one ToolStripMenuItem for the context menu
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                if ((string)i.Tag == "show_val")
                {
                    menuStrip.Items.Remove(i);
                    break;
                }
            }
            
            ToolStripMenuItem menuItemPrint;
            menuItemPrint = new ToolStripMenuItem();

            menuItemPrint.Name = "Print Preview...";
            menuItemPrint.Tag = "print_preview";
            menuItemPrint.Text = "Print Preview...";
            menuItemPrint.Click += new System.EventHandler(OpenNvMsvtPrintPreview);

            menuStrip.Items.Insert(4, menuItemPrint);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        protected void OpenNvMsvtPrintPreview(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            zedGraphNvMsvt.DoPrintPreview(); 
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        /// <summary>
        /// Add a new context menu item to the CurveItem context menu
        /// </summary>
        /// <param name="sender"> The ZedGraphControl</param>
        /// <param name="menuStrip">The context menu that is about to be displayed</param>
        /// <param name="mousePt">The screen point where the mouse was clicked</param>
        /// <param name="objState">An enum flag for what type of object was clicked</param>
        private void zedGraphMci_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            sender.PrintDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
            // Create one ToolStripMenuItem for the context menu
            foreach (ToolStripMenuItem i in menuStrip.Items)
            {
                if ((string)i.Tag == "show_val")
                {
                    menuStrip.Items.Remove(i);
                    break;
                }
            }

            ToolStripMenuItem menuItemPrint;
            menuItemPrint = new ToolStripMenuItem();

            menuItemPrint.Name = "Print Preview...";
            menuItemPrint.Tag = "print_preview";
            menuItemPrint.Text = "Print Preview...";
            menuItemPrint.Click += new System.EventHandler(OpenMciPrintPreview);

            menuStrip.Items.Insert(4, menuItemPrint);
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        protected void OpenMciPrintPreview(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            zedGraphMci.DoPrintPreview(); 
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion

        #region GMIP
        /// <summary>
        /// Open the linked file when clicked
        /// </summary>
        private void rchTextGmip_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            try
            {
                // A link is first resolved by file name only, under the common PDF_Files folder,
                // so a link may carry any directory part and still open the local copy.
                Process.Start(StringConstants.AICommonPath + @"\PDF_Files\" + Path.GetFileName(e.LinkText));
            }
            catch (Exception)
            {
                // If the local copy cannot be started, the raw link text is handed to the shell
                // instead. An exception here is not caught and leaves this handler.
                Process.Start(e.LinkText);
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
#endregion


#region WMT Graph

        /// <summary>
        /// Launch the chart builder dialog and get a new set of curves based on the user selection
        /// </summary>
        private void WmtGraphSelectGroups_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            ChartBuilder cb = new ChartBuilder("WMT", CurrentWmtNodeNames);
            DialogResult dr = cb.ShowDialog();
            // get the new node list
            CurrentWmtNodeNames = cb.CurrentlySelectedGroups;
            AddCurvesToWmtGraph();
            
            // Only a confirmed selection clears the best-fit and worst-fit checks and relabels the
            // status. On Cancel the previous mode label stays.
            if (dr != DialogResult.Cancel)
            {
                menuWmtGraph_BestFit.Checked = false;
                menuWmtGraph_WorstFit.Checked = false;
                wmtGraphStatusLabel.Text = "Displayed: Selected Comparison Groups";
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Add new sets of data points as curve items to the WMT graph
        /// </summary>
        private void AddCurvesToWmtGraph()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // clear out the old stuff
            zedGraphWmt.GraphPane.CurveList.Clear();
            // The control's pane and the cached field are both cleared. If they are the same
            // object, the second call simply finds an empty list. If they differ, both must start
            // empty before the curves are added.
            _wmtGraphPane.CurveList.Clear();

            // add the patient curve
            AddWmtPatientCurve();

            // Add a curve for each node selected
            int i = 0;
            // The patient curve is added before any comparison group, so it always comes first in
            // the curve list and legend.
            foreach (CompGroup compGroup in CurrentWmtNodeNames)
            {
                // Style comes from the five-entry colour, symbol and dash tables, indexed by
                // position. A sixth group would index past them, so at most five comparison curves
                // are drawn and extra groups are dropped silently. With an empty selection only
                // the patient curve and the shaded area remain. Example: seven selected groups
                // draw indexes 0 through 4.
                if(i >= 5)
                { break; }
                // Curve i uses entry i of every style table, so a group's look depends on its
                // position in the list, not on the group itself.
                AddWmtCurve(compGroup, _curveColors[i], _symbols[i], _dashLengths[i], _dashSpaces[i]);
                i ++;
            }
            // Add the optimal area 
            AddWmtShadedArea();            

            // make the scales adjust
            _wmtGraphPane.AxisChange();

            // Force redisplay
            this.Invalidate();
            // AxisChange recalculates the scales only. The controls still need invalidating and
            // refreshing for the new curves to appear at once, rather than on the next paint.
            this.zedGraphWmt.Invalidate();
            this.zedGraphWmt.Refresh();
            this.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

#endregion

#region MSVT Graph

        /// <summary>
        /// Launch the chart builder dialog and get a new set of curves based on the user selection
        /// </summary>
        private void MsvtGraphSelectGroups_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            ChartBuilder cb = new ChartBuilder("MSVT", CurrentMsvtNodeNames);
            DialogResult dr = cb.ShowDialog();
            // get the new node list
            CurrentMsvtNodeNames = cb.CurrentlySelectedGroups;
            AddCurvesToMsvtGraph();
            if (dr != DialogResult.Cancel)
            {
                menuMsvtGraph_BestFit.Checked = false;
                menuMsvtGraph_WorstFit.Checked = false;
                msvtGraphStatusLabel.Text = "Displayed: Selected Comparison Groups";
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Add new sets of data points as curve items to the MSVT graph
        /// </summary>
        private void AddCurvesToMsvtGraph()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // clear out the old stuff
            zedGraphMsvt.GraphPane.CurveList.Clear();
            _msvtGraphPane.CurveList.Clear();

            // add the patient curve
            AddMsvtPatientCurve();

            // Add a curve for each node selected
            int i = 0;
            foreach (CompGroup compGroup in CurrentMsvtNodeNames)
            {
                // Same five-curve cap as the WMT graph, tied to the size of the style tables.
                if (i >= 5)
                { break; }
                AddMsvtCurve(compGroup, _curveColors[i], _symbols[i], _dashLengths[i], _dashSpaces[i]);
                i++;
            }
            // Add the optimal area 
            AddMsvtShadedArea();

            // make the scales adjust
            _msvtGraphPane.AxisChange();

            // Force redisplay
            this.Invalidate();
            this.zedGraphMsvt.Invalidate();
            this.zedGraphMsvt.Refresh();
            this.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

#endregion

#region NVMSVT Graph

        /// <summary>
        /// Launch the chart builder dialog and get a new set of curves based on the user selection
        /// </summary>
        private void NvMsvtGraphSelectGroups_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            ChartBuilder cb = new ChartBuilder("NVMSVT", CurrentNvMsvtNodeNames);
            DialogResult dr = cb.ShowDialog();
            // get the new node list
            CurrentNvMsvtNodeNames = cb.CurrentlySelectedGroups;
            AddCurvesToNvMsvtGraph();
            if (dr != DialogResult.Cancel)
            {
                menuNvmsvtGraph_BestFit.Checked = false;
                menuNvmsvtGraph_WorstFit.Checked = false;
                nvmsvtGraphStatusLabel.Text = "Displayed: Selected Comparison Groups";
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Add new sets of data points as curve items to the NVMSVT graph
        /// </summary>
        private void AddCurvesToNvMsvtGraph()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // clear out the old stuff
            zedGraphNvMsvt.GraphPane.CurveList.Clear();
            _nvMsvtGraphPane.CurveList.Clear();

            // add the patient curve
            AddNvMsvtPatientCurve();

            // Add a curve for each node selected
            int i = 0;
            foreach (CompGroup compGroup in CurrentNvMsvtNodeNames)
            {
                // Same five-curve cap as the WMT graph, tied to the size of the style tables.
                if (i >= 5)
                { break; }
                AddNvMsvtCurve(compGroup, _curveColors[i], _symbols[i], _dashLengths[i], _dashSpaces[i]);
                i++;
            }
            // Add the optimal area 
            AddNvMsvtShadedArea();

            // make the scales adjust
            _nvMsvtGraphPane.AxisChange();

            // Force redisplay
            this.Invalidate();
            this.zedGraphNvMsvt.Invalidate();
            this.zedGraphNvMsvt.Refresh();
            this.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

#endregion


#region Mci Graph

        /// <summary>
        /// Launch the chart builder dialog and get a new set of curves based on the user selection
        /// </summary>
        private void MciGraphSelectGroups_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            ChartBuilder cb = new ChartBuilder("MCI", CurrentMciNodeNames);
            DialogResult dr = cb.ShowDialog();
            // get the new node list
            CurrentMciNodeNames = cb.CurrentlySelectedGroups;
            AddCurvesToMciGraph();
            if (dr != DialogResult.Cancel)
            {
                menuMciGraph_BestFit.Checked = false;
                menuMciGraph_WorstFit.Checked = false;
                mciGraphStatusLabel.Text = "Displayed: Selected Comparison Groups";
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Add new sets of data points as curve items to the MCI graph
        /// </summary>
        private void AddCurvesToMciGraph()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // clear out the old stuff
            zedGraphMci.GraphPane.CurveList.Clear();
            _mciGraphPane.CurveList.Clear();

            // add the patient curve
            AddMciPatientCurve();

            // Add a curve for each node selected
            int i = 0;
            foreach (CompGroup compGroup in CurrentMciNodeNames)
            {
                // Same five-curve cap as the WMT graph, tied to the size of the style tables.
                if (i >= 5)
                { break; }
                AddMciCurve(compGroup, _curveColors[i], _symbols[i], _dashLengths[i], _dashSpaces[i]);
                i++;
            }

            // Unlike the other three graphs, the MCI graph gets no optimal shaded area. Only the
            // patient curve and the comparison curves are rescaled.
            _mciGraphPane.AxisChange();

            // Force redisplay
            this.Invalidate();
            this.zedGraphMci.Invalidate();
            this.zedGraphMci.Refresh();
            this.Refresh();
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

#endregion

        private void Interpretation_SizeChanged(object sender, EventArgs e)
        {

            
        }

#region Paint

        private void pnlWmtTab_Paint(object sender, PaintEventArgs e)
        {
            // Only the first paint is logged at Info. Later repaints happen often and are logged
            // at Debug below.
            if (_isFirstWmtPaint)
            {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
                
            }
            Graphics graph = e.Graphics;
            // Offset applied to the target end of most arrows. The check-chance to Crit A arrow
            // uses -12 instead, and several arrows use 0. The offsets keep arrows that enter the
            // same panel apart.
            int xTweak = -5;
            
            if(_isFirstWmtPaint)
            {
                // Records the state of every arrow flag at first paint. Each flag is passed to
                // DrawArrow below together with its panel pair.
                Log.Info("DrawArrows completed.   CheckChance_PoorEffort: " + _wmtCheckChancePoorEffort + "   PoorEffort_FRProbInvalid: " + _wmtPoorEffortFRProbInvalid + "   CheckChance_CritA: " + _wmtCheckChanceCritA + "   CritA_PassEasy: " + _wmtCritAPassEasy + "   PassEasy_FRGreater40: " + _wmtPassEasyFRGreater40 + "   FRGreater40_NormRangeMem: " + _wmtFRGreater40NormRangeMem + "   PassEasy_FRLess40: " + _wmtPassEasyFRLess40 + "   FRLess40_WeakMem: " + _wmtFRLess40WeakMem + "   CritA_FailEasy: " + _wmtCritAFailEasy + "   FailEasy_CritB: " + _wmtFailEasyCritB + "   CritB_PoorEffort: " + _wmtCritBPoorEffort + "   PoorEffort_FRProbInvalid: " + _wmtPoorEffortFRProbInvalid + "   CritB_PossGMIP: " + _wmtCritBPossGMIP + "   PossGMIP_FRCouldBeValid: " + _wmtPossGMIPFRCouldBeValid + "   FRCouldBeValid_Interpret: " + _wmtFRCouldBeValidInterpret);
            }
            else
            {
                Log.Debug("DrawArrows completed.   CheckChance_PoorEffort: " + _wmtCheckChancePoorEffort + "   PoorEffort_FRProbInvalid: " + _wmtPoorEffortFRProbInvalid + "   CheckChance_CritA: " + _wmtCheckChanceCritA + "   CritA_PassEasy: " + _wmtCritAPassEasy + "   PassEasy_FRGreater40: " + _wmtPassEasyFRGreater40 + "   FRGreater40_NormRangeMem: " + _wmtFRGreater40NormRangeMem + "   PassEasy_FRLess40: " + _wmtPassEasyFRLess40 + "   FRLess40_WeakMem: " + _wmtFRLess40WeakMem + "   CritA_FailEasy: " + _wmtCritAFailEasy + "   FailEasy_CritB: " + _wmtFailEasyCritB + "   CritB_PoorEffort: " + _wmtCritBPoorEffort + "   PoorEffort_FRProbInvalid: " + _wmtPoorEffortFRProbInvalid + "   CritB_PossGMIP: " + _wmtCritBPossGMIP + "   PossGMIP_FRCouldBeValid: " + _wmtPossGMIPFRCouldBeValid + "   FRCouldBeValid_Interpret: " + _wmtFRCouldBeValidInterpret);
            }
            // Check Chance check >  Poor Effort
            DrawArrow(pnlWmt_CheckChance, "R", 0, pnlWmt_PoorEffort, "L", xTweak, _wmtCheckChancePoorEffort, "WMT", graph);
            // Poor Effort check > FR Prob Invalid
            DrawArrow(pnlWmt_PoorEffort, "R", 0, pnlWmt_FRProbInvalid, "L", 0, _wmtPoorEffortFRProbInvalid, "WMT", graph);

            // Check Chance check > Crit A
            DrawArrow(pnlWmt_CheckChance, "R", 0, pnlWmt_CritA, "L", -12, _wmtCheckChanceCritA, "WMT", graph);
            // CirtA > Pass easy
            DrawArrow(pnlWmt_CritA, "R", 0, pnlWmt_PassEasy, "L", xTweak, _wmtCritAPassEasy, "WMT", graph);
            // Pass Easy > FR >40
            DrawArrow(pnlWmt_PassEasy, "R", 0, pnlWmt_FRGreater40, "L", xTweak, _wmtPassEasyFRGreater40, "WMT", graph);
            // FR >40 > Norm Range Mem
            DrawArrow(pnlWmt_FRGreater40, "R", 0, pnlWmt_NormRange, "L", xTweak, _wmtFRGreater40NormRangeMem, "WMT", graph);
            // Pass Easy > FR <40
            DrawArrow(pnlWmt_PassEasy, "R", 0, pnlWmt_FRLess40, "L", xTweak, _wmtPassEasyFRLess40, "WMT", graph);
            // FR <40 > Weak Mem
            DrawArrow(pnlWmt_FRLess40, "R", 0, pnlWmt_WeakMem, "L", xTweak, _wmtFRLess40WeakMem, "WMT", graph);


            // Cirt A > Fail Easy
            DrawArrow(pnlWmt_CritA, "B", 0, pnlWmt_FailEasySubs, "T", 0, _wmtCritAFailEasy, "WMT", graph);
            // Fail Easy > Crit B
            DrawArrow(pnlWmt_FailEasySubs, "R", 0, pnlWmt_CritB, "L", 0, _wmtFailEasyCritB, "WMT", graph);
            // Crit B > Poor Effort
            DrawArrow(pnlWmt_CritB, "R", 0, pnlWmt_PoorEffort, "L", xTweak, _wmtCritBPoorEffort, "WMT", graph);
            // PoorEffort > FRProbInvalid
            DrawArrow(pnlWmt_PoorEffort, "R", 0, pnlWmt_FRProbInvalid, "L", 0, _wmtPoorEffortFRProbInvalid, "WMT", graph);
            // Crit B > PossibleGmip
            DrawArrow(pnlWmt_CritB, "R", 0, pnlWmt_PossibleGmip, "L", xTweak, _wmtCritBPossGMIP, "WMT", graph);
            // PossibleGmip > FRCouldBeValid
            DrawArrow(pnlWmt_PossibleGmip, "R", 0, pnlWmt_FRCouldBeValid, "L", 0, _wmtPossGMIPFRCouldBeValid, "WMT", graph);
            // FRCouldBeValid > Interpret
            DrawArrow(pnlWmt_FRCouldBeValid, "R", 0, pnlWmt_Interpret, "L", 0, _wmtFRCouldBeValidInterpret, "WMT", graph);
            if (_isFirstWmtPaint) {
                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            }
            // Cleared after the first full paint so that every later paint logs at Debug. It stays
            // false for the life of the form.
            _isFirstWmtPaint = false;
        }

#endregion
    }
}
