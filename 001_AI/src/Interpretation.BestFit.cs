using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AI
{
  public partial class Interpretation : Form
  {
    /// <summary>
    /// Draws the MSVT decision-path arrows over the panel boxes. Each flag decides whether that
    /// arrow is shown for the current profile. The side codes (R, L, T, B) choose which edge of
    /// each box the arrow leaves from or points to.
    /// </summary>
    private void pnlMsvtTab_Paint(object sender, PaintEventArgs e)
    {
      // Write to the log the very first time arrows are drawn, but don't clutter the log with continuous console prints
      // on repainting (eg, resizing the window)
      if (_isFirstMsvtPaint) { Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - "); }

      Graphics g = e.Graphics;
      // Negative offsets pull the arrow tip left so it stops short of the target box border
      // instead of being hidden under it.
      int xTweak = -5;    // Number of pixels to tweak the left point of the arrows pointing left
      int xTweak2 = -12;  // Number of pixels to tweak the left point of the arrows pointing left
      Pen arrowPen = new Pen(Color.Red, 2f);
      Pen boxPen = new Pen(Color.Black);
      Brush arrowBrush = new SolidBrush(Color.Red);
      Brush boxBrush = new SolidBrush(Color.Black);

      if(_isFirstMsvtPaint)
      {
        // The full set of path flags is logged at Info level once. Later repaints log at Debug
        // level, so a resize does not flood the normal log.
        Log.Info("CheckChance_PoorEffort: " + _msvtCheckChancePoorEffort.ToString() + 
          "   PoorEffort_FRProbInvalid: "   + _msvtPoorEffortFRProbInvalid.ToString() +
          "   CheckChance_CritA: "          + _msvtCheckChanceCritA.ToString() + 
          "   CritA_PassEasy: "             + _msvtCritAPassEasy.ToString() + 
          "   PassEasy_FRGreater60: "       + _msvtPassEasyFRGreater60.ToString() + 
          "   FRGreater60_NormRangeMem: "   + _msvtFRGreater60NormRangeMem.ToString() + 
          "   PassEasy_FRLess60: "          + _msvtPassEasyFRLess60.ToString() + 
          "   FRLess60_WeakMem: "           + _msvtFRLess60WeakMem.ToString() + 
          "   CritA_FailEasy: "             + _msvtCritAFailEasy.ToString() + 
          "   FailEasy_CritB: "             + _msvtFailEasyCritB.ToString() + 
          "   CritB_PoorEffort: "           + _msvtCritBPoorEffort.ToString() + 
          "   PoorEffort_FRProbInvalid: "   + _msvtPoorEffortFRProbInvalid.ToString() + 
          "   CritB_PossGMIP: "             + _msvtCritBPossGMIP.ToString() + 
          "   PossGMIP_FRCouldBeValid: "    + _msvtPossGMIPFRCouldBeValid.ToString() + 
          "   FRCouldBeValid_Interpret: "   + _msvtFRCouldBeValidInterpret.ToString());
      }
      else
      {
        Log.Debug("CheckChance_PoorEffort: " + _msvtCheckChancePoorEffort.ToString() + 
          "   PoorEffort_FRProbInvalid: "   + _msvtPoorEffortFRProbInvalid.ToString() +
          "   CheckChance_CritA: "          + _msvtCheckChanceCritA.ToString() + 
          "   CritA_PassEasy: "             + _msvtCritAPassEasy.ToString() + 
          "   PassEasy_FRGreater60: "       + _msvtPassEasyFRGreater60.ToString() + 
          "   FRGreater60_NormRangeMem: "   + _msvtFRGreater60NormRangeMem.ToString() + 
          "   PassEasy_FRLess60: "          + _msvtPassEasyFRLess60.ToString() + 
          "   FRLess60_WeakMem: "           + _msvtFRLess60WeakMem.ToString() + 
          "   CritA_FailEasy: "             + _msvtCritAFailEasy.ToString() + 
          "   FailEasy_CritB: "             + _msvtFailEasyCritB.ToString() + 
          "   CritB_PoorEffort: "           + _msvtCritBPoorEffort.ToString() + 
          "   PoorEffort_FRProbInvalid: "   + _msvtPoorEffortFRProbInvalid.ToString() + 
          "   CritB_PossGMIP: "             + _msvtCritBPossGMIP.ToString() + 
          "   PossGMIP_FRCouldBeValid: "    + _msvtPossGMIPFRCouldBeValid.ToString() + 
          "   FRCouldBeValid_Interpret: "   + _msvtFRCouldBeValidInterpret.ToString());
      }
      
      // Check Chance -> Poor Effort
      DrawArrow(pnlMsvt_CheckChance, "R", 0, pnlMsvt_PoorEffort, "L", xTweak, _msvtCheckChancePoorEffort, "MSVT", g);
      // Poor Effort -> Poor FR
      DrawArrow(pnlMsvt_PoorEffort, "R", 0, pnlMsvt_FRProbInvalid, "L", 0, _msvtPoorEffortFRProbInvalid, "MSVT", g);

      // Check Chance -> Crit A
      DrawArrow(pnlMsvt_CheckChance, "R", 0, pnlMsvt_CritA, "L", xTweak2, _msvtCheckChanceCritA, "MSVT", g);
      // Crit A -> Pass Easy
      DrawArrow(pnlMsvt_CritA, "R", 0, pnlMsvt_PassEasy, "L", xTweak, _msvtCritAPassEasy, "MSVT", g);
      // Pass Easy -> FR >= 60
      DrawArrow(pnlMsvt_PassEasy, "R", 0, pnlMsvt_FRGreater60, "L", xTweak, _msvtPassEasyFRGreater60, "MSVT", g);
      // FR >= 60 -> Norm/Adeq Mem
      DrawArrow(pnlMsvt_FRGreater60, "R", 0, pnlMsvt_NormRange, "L", xTweak, _msvtFRGreater60NormRangeMem, "MSVT", g);
      // Pass Easy -> FR < 60
      DrawArrow(pnlMsvt_PassEasy, "R", 0, pnlMsvt_FRLess60, "L", xTweak, _msvtPassEasyFRLess60, "MSVT", g);
      // FR < 60 -> Weak Mem
      DrawArrow(pnlMsvt_FRLess60, "R", 0, pnlMsvt_WeakMem, "L", xTweak, _msvtFRLess60WeakMem, "MSVT", g);

      // Crit A -> Fail Easy
      DrawArrow(pnlMsvt_CritA, "B", 0, pnlMsvt_FailEasySubs, "T", 0, _msvtCritAFailEasy, "MSVT", g);
      // Fail Easy -> Crit B
      DrawArrow(pnlMsvt_FailEasySubs, "R", 0, pnlMsvt_CritB, "L", 0, _msvtFailEasyCritB, "MSVT", g);
      // Crit B -> Poor Effort
      DrawArrow(pnlMsvt_CritB, "R", 0, pnlMsvt_PoorEffort, "L", xTweak, _msvtCritBPoorEffort, "MSVT", g);
      // Poor Effort -> Poor FR
      DrawArrow(pnlMsvt_PoorEffort, "R", 0, pnlMsvt_FRProbInvalid, "L", 0, _msvtPoorEffortFRProbInvalid, "MSVT", g);
      // Crit B -> GMIP
      DrawArrow(pnlMsvt_CritB, "R", 0, pnlMsvt_PossibleGmip, "L", xTweak, _msvtCritBPossGMIP, "MSVT", g);
      // GMIP -> FR No/GMIP
      DrawArrow(pnlMsvt_PossibleGmip, "R", 0, pnlMsvt_FRCouldBeValid, "L", 0, _msvtPossGMIPFRCouldBeValid, "MSVT", g);
      // FR No/GMIP -> Interpret
      DrawArrow(pnlMsvt_FRCouldBeValid, "R", 0, pnlMsvt_Interpret, "L", 0, _msvtFRCouldBeValidInterpret, "MSVT", g);

      // Mark the first paint event as done - don't need to print the values to the log during the rest of
      // the paint events
      if (_isFirstMsvtPaint) { Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - "); }
      // Cleared only after all arrows are drawn, so the DONE entry and the single Info dump belong
      // to the same paint.
      _isFirstMsvtPaint = false;

      base.OnPaint(e);
    }

    /// <summary>
    /// Draws the NV-MSVT decision-path arrows. The layout differs from MSVT: the chance check
    /// leaves from its bottom edge to Poor Effort and from its top edge to A1.
    /// </summary>
    private void pnlNvMsvtTab_Paint(object sender, PaintEventArgs e)
    {
      // Write to the log the very first time arrows are drawn, but don't clutter the log with continuous console prints
      // on repainting (eg, resizing the window)
      if (_isFirstNvMsvtPaint) { Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - "); }

      Graphics g = e.Graphics;
      // Offsets for this layout differ from the MSVT tab because the box positions differ.
      int xTweak = -7;      // Number of pixels to tweak the left point of the arrows pointing left
      int xTweak2 = -10;    // Number of pixels to tweak the left point of the other arrows pointing left
      Pen arrowPen = new Pen(Color.Red, 2f);
      Pen boxPen = new Pen(Color.Black);
      Brush arrowBrush = new SolidBrush(Color.Red);
      Brush boxBrush = new SolidBrush(Color.Black);

      if (_isFirstNvMsvtPaint)
      {
        // Logged once at Info level. Repaints go to Debug, as on the MSVT tab.
        Log.Info("CheckChance_PoorEffort: " + _nvMsvtCheckChancePoorEffort.ToString() +
          "   CheckChance_A1: "       + _nvMsvtCheckChanceA1.ToString() +
          "   A1_A2: "                + _nvMsvtA1A2.ToString() +
          "   A2_PassEasy: "          + _nvMsvtA2PassEasy.ToString() +
          "   PassEasy_FRGreater70: " + _nvMsvtPassEasyFRGreater70.ToString() +
          "   PassEasy_FRLess70: "    + _nvMsvtPassEasyFRLess70.ToString() +
          "   FRGreater70_NormRange: "+ _nvMsvtFRGreater70NormRange.ToString() +
          "   FRLess70_WeakMem: "     + _nvMsvtFRLess70WeakMem.ToString() +
          "   A1_FailA: "             + _nvMsvtA1FailA.ToString() +
          "   A2_FailA: "             + _nvMsvtA2FailA.ToString() +
          "   FailA: "                + _nvMsvtFailA.ToString() +
          "   FailA_Fail3: "          + _nvMsvtFailAFail3.ToString() +
          "   FailA_Fail2: "          + _nvMsvtFailAFail2.ToString() +
          "   FailA_Fail1: "          + _nvMsvtFailAFail1.ToString() +
          "   FailA_Fail0: "          + _nvMsvtFailAFail0.ToString() +
          "   Fail3_Analysis: "       + _nvMsvtFail3Analysis.ToString() +
          "   Fail2_Analysis: "       + _nvMsvtFail2Analysis.ToString() +
          "   Fail1_Analysis: "       + _nvMsvtFail1Analysis.ToString() +
          "   Fail0_Analysis: "       + _nvMsvtFail0Analysis.ToString());
      }
      else
      {
        Log.Debug("CheckChance_PoorEffort: " + _nvMsvtCheckChancePoorEffort.ToString() +
          "   CheckChance_A1: "       + _nvMsvtCheckChanceA1.ToString() +
          "   A1_A2: "                + _nvMsvtA1A2.ToString() +
          "   A2_PassEasy: "          + _nvMsvtA2PassEasy.ToString() +
          "   PassEasy_FRGreater70: " + _nvMsvtPassEasyFRGreater70.ToString() +
          "   PassEasy_FRLess70: "    + _nvMsvtPassEasyFRLess70.ToString() +
          "   FRGreater70_NormRange: "+ _nvMsvtFRGreater70NormRange.ToString() +
          "   FRLess70_WeakMem: "     + _nvMsvtFRLess70WeakMem.ToString() +
          "   A1_FailA: "             + _nvMsvtA1FailA.ToString() +
          "   A2_FailA: "             + _nvMsvtA2FailA.ToString() +
          "   FailA: "                + _nvMsvtFailA.ToString() +
          "   FailA_Fail3: "          + _nvMsvtFailAFail3.ToString() +
          "   FailA_Fail2: "          + _nvMsvtFailAFail2.ToString() +
          "   FailA_Fail1: "          + _nvMsvtFailAFail1.ToString() +
          "   FailA_Fail0: "          + _nvMsvtFailAFail0.ToString() +
          "   Fail3_Analysis: "       + _nvMsvtFail3Analysis.ToString() +
          "   Fail2_Analysis: "       + _nvMsvtFail2Analysis.ToString() +
          "   Fail1_Analysis: "       + _nvMsvtFail1Analysis.ToString() +
          "   Fail0_Analysis: "       + _nvMsvtFail0Analysis.ToString());
      }

      // Check Chance -> Poor Effort
      DrawArrow(pnlNvMsvt_CheckChance, "B", 0, pnlNvMsvt_PoorEffort, "T", 0, _nvMsvtCheckChancePoorEffort, "NVMSVT", g);
      // Check -> A1
      DrawArrow(pnlNvMsvt_CheckChance, "T", 0, pnlNvMsvt_A1, "L", xTweak2, _nvMsvtCheckChanceA1, "NVMSVT", g);
      // A1 -> A2
      DrawArrow(pnlNvMsvt_A1, "R", 0, pnlNvMsvt_A2, "L", 0, _nvMsvtA1A2, "NVMSVT", g);
      // A2 -> Pass Easy
      DrawArrow(pnlNvMsvt_A2, "R", 0, pnlNvMsvt_PassEasy, "L", 0, _nvMsvtA2PassEasy, "NVMSVT", g);
      // Pass Easy -> FR >= 70
      DrawArrow(pnlNvMsvt_PassEasy, "R", 0, pnlNvMsvt_FRGreater70, "L", xTweak, _nvMsvtPassEasyFRGreater70, "NVMSVT", g);
      // Pass Easy -> FR < 70
      DrawArrow(pnlNvMsvt_PassEasy, "R", 0, pnlNvMsvt_FRLess70, "L", xTweak, _nvMsvtPassEasyFRLess70, "NVMSVT", g);
      // FR >= 70 -> Norm/Adeq Mem
      DrawArrow(pnlNvMsvt_FRGreater70, "R", 0, pnlNvMsvt_NormRange, "L", 0, _nvMsvtFRGreater70NormRange, "NVMSVT", g);
      // FR < 70 -> Weak Mem
      DrawArrow(pnlNvMsvt_FRLess70, "R", 0, pnlNvMsvt_WeakMem, "L", 0, _nvMsvtFRLess70WeakMem, "NVMSVT", g);
      // A1 -> Fail A
      DrawArrow(pnlNvMsvt_A1, "B", 0, pnlNvMsvt_FailA, "L", xTweak2, _nvMsvtA1FailA, "NVMSVT", g);
      // A2 -> Fail A
      DrawArrow(pnlNvMsvt_A2, "B", 0, pnlNvMsvt_FailA, "T", 0, _nvMsvtA2FailA, "NVMSVT", g);
      // Fail A -> Fail 3
      DrawArrow(pnlNvMsvt_FailA, "R", 0, pnlNvMsvt_Fail3, "L", xTweak, _nvMsvtFailAFail3, "NVMSVT", g);
      // Fail A -> Fail 2
      DrawArrow(pnlNvMsvt_FailA, "R", 0, pnlNvMsvt_Fail2, "L", 0, _nvMsvtFailAFail2, "NVMSVT", g);
      // Fail A -> Fail 1
      DrawArrow(pnlNvMsvt_FailA, "R", 0, pnlNvMsvt_Fail1, "L", xTweak, _nvMsvtFailAFail1, "NVMSVT", g);
      // Fail A -> Fail 0
      DrawArrow(pnlNvMsvt_FailA, "R", 0, pnlNvMsvt_Fail0, "L", xTweak, _nvMsvtFailAFail0, "NVMSVT", g);
      // Fail 3 -> Analysis
      DrawArrow(pnlNvMsvt_Fail3, "R", 0, pnlNvMsvt_Fail3_Analysis, "L", 0, _nvMsvtFail3Analysis, "NVMSVT", g);
      // Fail 2 -> Analysis
      DrawArrow(pnlNvMsvt_Fail2, "R", 0, pnlNvMsvt_Fail2_Analysis, "L", 0, _nvMsvtFail2Analysis, "NVMSVT", g);
      // Fail 1 -> Analysis
      DrawArrow(pnlNvMsvt_Fail1, "R", 0, pnlNvMsvt_Fail1_Analysis, "L", 0, _nvMsvtFail1Analysis, "NVMSVT", g);
      // Fail 0 -> Analysis
      DrawArrow(pnlNvMsvt_Fail0, "R", 0, pnlNvMsvt_Fail0_Analysis, "L", 0, _nvMsvtFail0Analysis, "NVMSVT", g);

      // Mark the first paint event as done - don't need to print the values to the log during the rest of
      // the paint events
      if (_isFirstNvMsvtPaint) { Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - "); }
      // Cleared after drawing so that later repaints only log at Debug level.
      _isFirstNvMsvtPaint = false;

      base.OnPaint(e);
    }

    private void Interpretation_Resize(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Shows the filter dialog for the given test and fit direction. Only on OK are the age
    /// selection, the group list and the data choice replaced, so a cancel leaves the previous
    /// best/worst fit state untouched for the graphs.
    /// </summary>
    private bool IsFilterGroups(string whichTest, BestWorstFitFilters.BestOrWorstFit bestOrWorst)
    {
      BestWorstFitFilters dlg = new BestWorstFitFilters(_adultOrChildSelected, whichTest, bestOrWorst);
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        _adultOrChildSelected = dlg.AdultsOrChildren;
        _listBestWorstFitGroups = dlg.ListMasterGroups;
        _whichData = dlg.WhichData;
        return true;
      }
      else { return false; }
    }

    private void GraphBestFit_Click(object sender, EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

      // Show the filter dialog screen - if they click OK, proceed to get a list of the best/worst fit groups
      string whichTest = (sender as ToolStripMenuItem).Tag.ToString();
      if (IsFilterGroups(whichTest, BestWorstFitFilters.BestOrWorstFit.Best))
      {
        // Calculate the weighted average for the groups first
        switch (whichTest)
        {
          // Each test has its own score array. A group's weighted average is always calculated
          // against the patient's scores for the test named in the menu item's Tag.
          case "WMT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_wmtScores, whichTest); }
            break;
          case "MSVT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_msvtScores, whichTest); }
            break;
          case "NVMSVT":
          // Both spellings of the nonverbal test name are accepted here and in every other switch
          // in this form.
          case "NV-MSVT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_nvMsvtScores, whichTest); }
            break;
          case "MCI":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_mciScores, whichTest); }
            break;
        }

        // Resort the groups by their weighted average
        _listBestWorstFitGroups.Sort(delegate(CompGroup g1, CompGroup g2) { return g1.WeightedAverage.CompareTo(g2.WeightedAverage); });

        AISharedDB.FilterByAdultsOrChildren(_listBestWorstFitGroups, _adultOrChildSelected);

        // Now add the best 5 fit groups (the groups with the lowest weighted averages)
        List<CompGroup> bestGroups = new List<CompGroup>(5);
        // Walks from the front (the best fit) and stops as soon as five usable groups are
        // collected. The list is created with capacity 5 and never reaches a sixth Add, so
        // Capacity stays 5 and works as the cutoff. For example, with 12 groups where the first
        // two are NaN, the loop stops at index 6 with five groups.
        for (int i = 0; i < _listBestWorstFitGroups.Count; i++)
        {
          // If the weighted average is not NaN then add it as one of the best fit nodes to graph
          if (!Double.IsNaN(_listBestWorstFitGroups[i].WeightedAverage))
          {
            bestGroups.Add(_listBestWorstFitGroups[i]);
          }

          if (bestGroups.Count == bestGroups.Capacity)
          {
            // We have the top 5 best fitting groups
            break;
          }
        }

        // Set the current node names to the best fitting groups and graph them
        switch ((sender as ToolStripMenuItem).Tag.ToString())
        {
          case "WMT":
            CurrentWmtNodeNames = bestGroups;
            AddCurvesToWmtGraph();
            // The count shown is the size of the whole filtered list, not the number of curves
            // graphed, which is at most five.
            wmtGraphStatusLabel.Text = "Displayed: Best Fit (selected from " + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuWmtGraph_BestFit.Checked = true;
            menuWmtGraph_WorstFit.Checked = false;
            break;
          case "MSVT":
            CurrentMsvtNodeNames = bestGroups;
            AddCurvesToMsvtGraph();
            msvtGraphStatusLabel.Text = "Displayed: Best Fit (selected from " + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuMsvtGraph_BestFit.Checked = true;
            menuMsvtGraph_WorstFit.Checked = false;
            break;
          case "NVMSVT":
          case "NV-MSVT":
            CurrentNvMsvtNodeNames = bestGroups;
            AddCurvesToNvMsvtGraph();
            nvmsvtGraphStatusLabel.Text = "Displayed: Best Fit (selected from " + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuNvmsvtGraph_BestFit.Checked = true;
            menuNvmsvtGraph_WorstFit.Checked = false;
            break;
          case "MCI":
            CurrentMciNodeNames = bestGroups;
            AddCurvesToMciGraph();
            mciGraphStatusLabel.Text = "Displayed: Best Fit (selected from " + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuMciGraph_BestFit.Checked = true;
            menuMciGraph_WorstFit.Checked = false;
            break;
          default:
            ErrorMsg.ShowError("Error displaying Best Fit Groups", "Error");
            break;
        }

        // Filtering can filter out all the values - so the graph will appear blank
        // Tell the user if this occurs, since then the graph will appear to be empty, even though
        // there are some values calculated for the weighted average
        if (_listBestWorstFitGroups.Count == 0)
        {
          MessageBox.Show("Either no Comparison Groups exist in this category or else it was not possible to calculate the Best/Worst Fit Weighted Averages for these groups (due to missing values for mean or standard deviation).", "No Best/Worst Fit Weighted Averages Could Be Calculated", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    private void GraphWorstFit_Click(object sender, EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

      // Show the filter dialog screen - if they click OK, proceed to get a list of the best/worst fit groups
      string whichTest = (sender as ToolStripMenuItem).Tag.ToString();
      if (IsFilterGroups(whichTest, BestWorstFitFilters.BestOrWorstFit.Worst))
      {
        // Calculate the weighted average for the groups first
        switch (whichTest)
        {
          case "WMT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_wmtScores, whichTest); }
            break;
          case "MSVT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_msvtScores, whichTest); }
            break;
          case "NVMSVT":
          case "NV-MSVT":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_nvMsvtScores, whichTest); }
            break;
          case "MCI":
            foreach (CompGroup cg in _listBestWorstFitGroups) { cg.CalculateWeightedAverage(_mciScores, whichTest); }
            break;
        }

        // Resort the groups by their weighted average
        _listBestWorstFitGroups.Sort(delegate(CompGroup g1, CompGroup g2) { return g1.WeightedAverage.CompareTo(g2.WeightedAverage); });

        AISharedDB.FilterByAdultsOrChildren(_listBestWorstFitGroups, _adultOrChildSelected);

        // Now add the worst 5 fit groups (the groups with the HIGHEST weighted averages)
        List<CompGroup> worstGroups = new List<CompGroup>(5);
        // Walks from the highest weighted average downwards and stops at five usable groups, using
        // the capacity of 5 as the cutoff, as in the best fit loop.
        for (int i = (_listBestWorstFitGroups.Count-1); i >= 0; i--)
        {
          // If the weighted average is not NaN or Infinity (too big, they've gone off the deep end...) 
          // then add it as one of the worst fit nodes to graph
          if (!Double.IsNaN(_listBestWorstFitGroups[i].WeightedAverage) && !Double.IsInfinity(_listBestWorstFitGroups[i].WeightedAverage))
          {
            worstGroups.Add(_listBestWorstFitGroups[i]);
          }

          if (worstGroups.Count == worstGroups.Capacity)
          {
            // We have the top 5 worst fitting groups
            break;
          }
        }
        // Set the current node names to the worst fitting groups and graph them
        switch ((sender as ToolStripMenuItem).Tag.ToString())
        {
          case "WMT":
            CurrentWmtNodeNames = worstGroups;
            AddCurvesToWmtGraph();
            wmtGraphStatusLabel.Text = "Displayed: Worst Fit (" + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuWmtGraph_WorstFit.Checked = true;
            menuWmtGraph_BestFit.Checked = false;
            break;
          case "MSVT":
            CurrentMsvtNodeNames = worstGroups;
            AddCurvesToMsvtGraph();
            msvtGraphStatusLabel.Text = "Displayed: Worst Fit (" + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuMsvtGraph_WorstFit.Checked = true;
            menuMsvtGraph_BestFit.Checked = false;
            break;
          case "NVMSVT":
          case "NV-MSVT":
            CurrentNvMsvtNodeNames = worstGroups;
            AddCurvesToNvMsvtGraph();
            nvmsvtGraphStatusLabel.Text = "Displayed: Worst Fit (" + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuNvmsvtGraph_WorstFit.Checked = true;
            menuNvmsvtGraph_BestFit.Checked = false;
            break;
          case "MCI":
            CurrentMciNodeNames = worstGroups;
            AddCurvesToMciGraph();
            mciGraphStatusLabel.Text = "Displayed: Worst Fit (" + _listBestWorstFitGroups.Count.ToString() + " groups)";
            menuMciGraph_WorstFit.Checked = true;
            menuMciGraph_BestFit.Checked = false;
            break;
          default:
            ErrorMsg.ShowError("Error displaying Worst Fit Groups", "Error");
            break;
        }

        // Filtering can filter out all the values - so the graph will appear blank
        // Tell the user if this occurs, since then the graph will appear to be empty, even though
        // there are some values calculated for the weighted average
        if (_listBestWorstFitGroups.Count == 0)
        {
          MessageBox.Show("Either no Comparison Groups exist in this category or else it was not possible to calculate the Best/Worst Fit Weighted Averages for these groups (due to missing values for mean or standard deviation).", "No Best/Worst Fit Weighted Averages Could Be Calculated", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    /// <summary>
    /// Rebuilds every group list for the test before the list dialog opens, because the dialog is
    /// given this form and works from the freshly loaded and weighted groups.
    /// </summary>
    private void GraphWAList_Click(object sender, System.EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
      string testName = (sender as ToolStripMenuItem).Tag.ToString();

      // Load the comp groups, article groups, and custom groups for sorting
      // Will calculate the weighted averages for all nodes and sort them by weighted average
      LoadAllGroups(testName);

      WeightedAvgList waList = new WeightedAvgList(this, testName);
      waList.ShowDialog();

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    /// <summary>
    /// The order matters. All three sources must be loaded before sorting, because the sort reads
    /// the comparison, article and custom group fields that these loads replace.
    /// </summary>
    private List<CompGroup> LoadAllGroups(string testName)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + testName);

      LoadCompGroups(testName);
      LoadArticleGroups(testName);
      LoadCustomGroups(testName);

      // Sort our three groups by weighted average
      List<CompGroup> sortedGroups = SortGroupsByWeightedAverage(testName);

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
      return sortedGroups;
    }

    private void LoadCompGroups(string testName)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + testName);

      // The previous categorized groups are discarded on every load, so groups from another test
      // never mix into the ranking.
      _listCategorizedGroups = new List<CompGroupCategory>();
      // Create the DB class, depending on what test we're on
      switch (testName)
      {
        case "WMT":
          _aiGroupsDB = new AIGroupsDB_Wmt(); break;
        case "MSVT":
          _aiGroupsDB = new AIGroupsDB_Msvt(); break;
        case "NVMSVT":
        case "NV-MSVT":
          _aiGroupsDB = new AIGroupsDB_NvMsvt(); break;
        case "MCI":
          _aiGroupsDB = new AIGroupsDB_Mci(); break;
      }

      // Bring back the list of child nodes (don't include the TOTAL groups)
      _listCategorizedGroups = _aiGroupsDB.GetCategorizedGroups(testName, _adultOrChildSelected, false);

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    /// <summary>
    /// Load the article groups - only load the child group nodes (not "TOTAL, ***") and ignore 2nd level article nodes
    /// </summary>
    /// <param name="testName">Name of the test to load the article groups for</param>
    private void LoadArticleGroups(string testName)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + testName);

      // Create the DB class, depending on what test we're on
      switch (testName.ToUpper())
      {
        case "WMT":
          _aiArticleGroupsDB = new AIArticleGroupsDB_Wmt(); break;
        case "MSVT":
          _aiArticleGroupsDB = new AIArticleGroupsDB_Msvt(); break;
        case "NVMSVT":
        case "NV-MSVT":
          _aiArticleGroupsDB = new AIArticleGroupsDB_NvMsvt(); break;
        case "MCI":
          _aiArticleGroupsDB = new AIArticleGroupsDB_Mci(); break;
      }

      // Get the list of articles first
      List<Article> listArticles = _aiArticleGroupsDB.GetArticles(testName);

      // Get the child nodes of the list of articles
      List<CompGroup> listChildGroups = new List<CompGroup>();
      foreach (Article article in listArticles)
      {
        // Article child groups are fetched for adults and children together, whatever age group is
        // selected, so the ranking covers every article node.
        foreach (CompGroup cg in _aiArticleGroupsDB.GetChildNodeGroups(testName, article, AISharedDB.AdultsOrChildren.Both,true))
        {
          listChildGroups.Add(cg);
        }
      }

      // Save the list
      ListArticleGroups.Clear();
      ListArticleGroups = listChildGroups;

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    private void LoadCustomGroups(string testName)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + testName);

      // Create the DB class, depending on what test we're on
      switch (testName.ToUpper())
      {
        case "WMT":
          _aiCustomGroupsDB = new AICustomGroupsDB_Wmt(); break;
        case "MSVT":
          _aiCustomGroupsDB = new AICustomGroupsDB_Msvt(); break;
        case "NVMSVT":
        case "NV-MSVT":
          _aiCustomGroupsDB = new AICustomGroupsDB_NvMsvt(); break;
        case "MCI":
          _aiCustomGroupsDB = new AICustomGroupsDB_Mci(); break;
      }

      // Get the list of custom groups
      // Bring back adults AND children - since sorting needs to be accurate over
      // all nodes - 2nd flag just to NOT bring back mean/stdev data
      List<CompGroup> listCustomGroups = _aiCustomGroupsDB.GetGroups(testName, AISharedDB.AdultsOrChildren.Both, false);

      // Copy the custom groups into a new list
      List<CompGroup> listChildGroups = new List<CompGroup>();
      foreach (CompGroup cg in listCustomGroups)
      {
        listChildGroups.Add(cg);
      }

      // Save the list
      ListCustomGroups.Clear();
      ListCustomGroups = listChildGroups;

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    /// <summary>
    /// Combines the comparison, article and custom groups, calculates each group's weighted average
    /// against the patient's scores for the test, and returns them in ascending order, closest fit
    /// first. Unusable averages (NaN) end up at the front because of how Double.CompareTo orders
    /// them.
    /// </summary>
    private List<CompGroup> SortGroupsByWeightedAverage(string whichTest)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + whichTest);

      // Which scores to use to calculate the FR composite and weighted average - depends on which test we're on
      double[] scoresToUse = null;
      switch (whichTest)
      {
        case "WMT": scoresToUse = _wmtScores; break;
        case "MSVT": scoresToUse = _msvtScores; break;
        case "NVMSVT":
        case "NV-MSVT":
          scoresToUse = _nvMsvtScores; break;
        case "MCI": scoresToUse = _mciScores; break;
        // An unknown test name is logged and reported to the user.
        default:
          Log.Error("Can't sort groups by weighted average.  Incorrect test Name given");
          ErrorMsg.ShowError("Error sorting groups by weighted average", "Error");
          break;
      }

      // Create a new list to sort our combined search results by weighted average
      List<CompGroup> combinedList = new List<CompGroup>();

      // Loop through the categorized comp groups, calculate the weighted average for each node, and
      // add to our list
      foreach (CompGroupCategory catGroup in _listCategorizedGroups)
      {
        foreach (CompGroup compGroup in catGroup.CompGroups)
        {
          compGroup.CalculateWeightedAverage(scoresToUse, whichTest);
          combinedList.Add(compGroup);
        }
      }

      // Loop through the list of article comp groups, calculate the weighted average for each node, and
      // add to our list
      foreach (CompGroup compGroup in ListArticleGroups)
      {
        compGroup.CalculateWeightedAverage(scoresToUse, whichTest);
        combinedList.Add(compGroup);
      }

      // Loop through the list of custom comp groups, calculate the weighted average for each node, and
      // add to our list
      foreach (CompGroup compGroup in ListCustomGroups)
      {
        compGroup.CalculateWeightedAverage(scoresToUse, whichTest);
        combinedList.Add(compGroup);
      }

      // Now sort our combined list and return it
      combinedList.Sort(delegate(CompGroup g1, CompGroup g2) { return g1.WeightedAverage.CompareTo(g2.WeightedAverage); });

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + combinedList.Count.ToString());
      return combinedList;
    }

    private void gmipPrint_Click(object sender, EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

      // Printing goes ahead only if the user confirms the print dialog.
      if (printDialogGmip.ShowDialog() == DialogResult.OK)
      {
        // The standard controller, not the one Mono's print preview left on the document (see
        // WmtFlowchartPrint_Click).
        printDocGmip.PrintController = new StandardPrintController();
        printDocGmip.Print();
      }

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    private void gmipPrintPreview_Click(object sender, EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

      // The preview and the page setup both need an installed printer, so the user is told when
      // none exists instead of the dialog being opened.
      if (PrinterSettings.InstalledPrinters.Count > 0)
      {
        printPreviewDialogGmip.ShowDialog();
      }
      else
      {
        MessageBox.Show("No printers are installed.  Please install a printer for a print preview.", "No printers installed");
      }

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }

    private void gmipPageSetup_Click(object sender, EventArgs e)
    {
      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

      if (PrinterSettings.InstalledPrinters.Count > 0)
      {
        pageSetupDialogGmip.ShowDialog();
      }
      else
      {
        MessageBox.Show("No printers are installed.  Please install a printer for a page setup.", "No printers installed");
      }

      Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
    }
  }
}
