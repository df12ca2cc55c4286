/*
 * Drives the interpretation form's decision flowchart and its explanatory pop-up dialogs.
 * NvMsvtApplyDecisionPath reads outcome flags and a score already stored on the form, so those
 * must be set before it runs. It turns the panels on the chosen route red and disables the panels,
 * labels, menu items and info boxes off that route. DrawArrow links two controls with a red or
 * gray line, an optional elbow segment and a triangular head, and logs any drawing error instead
 * of throwing. Each click handler asks its paired Initialize method to pick a Details dialog from
 * the current Wmt or Msvt scores, then shows that dialog modally.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace AI
{
    public partial class Interpretation : Form
    {
        #region DecisionPath Methods

        /// <summary>
        /// Applies the whole path in one pass. Nothing here is ever re-enabled or reset to a
        /// neutral colour, so a second call on the same form can only add red or disabled state.
        /// The three outer cases are exclusive and are tested in order: the poor-effort flag first,
        /// then the A1 fail flag, and otherwise the A2 branch. Red marks the route taken, and
        /// Enabled = false greys out the routes not taken.
        /// </summary>
        private void NvMsvtApplyDecisionPath()
        {
            // Logs entry and exit under the running method's name, found through reflection. The
            // same STARTED/DONE pair brackets every method here except DrawArrow.
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // The order-violation display is settled before, and apart from, the path below. When
            // the check returns false, the panel, its label and its menu entry are all disabled,
            // so that item cannot be used from this form. When it returns true, the panel is only
            // coloured red.
            if (!NvMsvtScore.CheckNVMSVT_OrderViolations())
            {
                pnlNvMsvt_OrderViolations.Enabled = false;
                lblNvMsvt_OrderViolations.Enabled = false;
                menuNvmsvt_OrderViolations.Enabled = false;
            }
            else
                pnlNvMsvt_OrderViolations.BackColor = Color.Red;

            // Poor-effort case: only CheckChance and PoorEffort turn red. Every later stage is
            // disabled: A1, A2, the pass-easy, FR, norm-range and weak-memory boxes, FailA, and
            // all four Fail rows with their analysis panels. The criterion A, B and D labels and
            // menu entries are disabled too.
            if (_nvMsvtCheckChancePoorEffort)
            {
                pnlNvMsvt_CheckChance.BackColor = Color.Red;
                pnlNvMsvt_PoorEffort.BackColor = Color.Red;

                pnlNvMsvt_A1.Enabled = false;
                pnlNvMsvt_A2.Enabled = false;
                pnlNvMsvt_PassEasy.Enabled = false;
                pnlNvMsvt_FRGreater70.Enabled = false;
                pnlNvMsvt_FRLess70.Enabled = false;
                pnlNvMsvt_NormRange.Enabled = false;
                pnlNvMsvt_WeakMem.Enabled = false;
                pnlNvMsvt_FailA.Enabled = false;
                pnlNvMsvt_Fail3.Enabled = false;
                pnlNvMsvt_Fail3_Analysis.Enabled = false;
                pnlNvMsvt_Fail2.Enabled = false;
                pnlNvMsvt_Fail2_Analysis.Enabled = false;
                pnlNvMsvt_Fail1.Enabled = false;
                pnlNvMsvt_Fail1_Analysis.Enabled = false;
                pnlNvMsvt_Fail0.Enabled = false;
                pnlNvMsvt_Fail0_Analysis.Enabled = false;
                lblNvMsvt_CritA1.Enabled = false;
                menuNvmsvt_CritA1.Enabled = false;
                lblNvMsvt_CritA2.Enabled = false;
                menuNvmsvt_CritA2.Enabled = false;
                lblNvMsvt_CritB1.Enabled = false;
                menuNvmsvt_CritB1.Enabled = false;
                lblNvMsvt_CritB2.Enabled = false;
                menuNvmsvt_CritB2.Enabled = false;
                lblNvMsvt_CritB3.Enabled = false;
                menuNvmsvt_CritB3.Enabled = false;

                // The pass-chance and A1/A2 info boxes are switched off, and each disabled box is
                // also given a white background. Every info box in this method gets the same
                // pairing of Enabled = false with a white BackColor. The FailChance box is left
                // untouched in this branch.
                txtNvMsvt_PassChance_Info.Enabled = false;
                txtNvMsvt_PassChance_Info.BackColor = Color.White;
                txtNvMsvt_PassA1_Info.Enabled = false;
                txtNvMsvt_PassA1_Info.BackColor = Color.White;
                txtNvMsvt_FailA1_Info.Enabled = false;
                txtNvMsvt_FailA1_Info.BackColor = Color.White;
                txtNvMsvt_PassA2_Info.Enabled = false;
                txtNvMsvt_PassA2_Info.BackColor = Color.White;
                txtNvMsvt_FailA2_Info.Enabled = false;
                txtNvMsvt_FailA2_Info.BackColor = Color.White;
                // Criterion D is disabled as a whole here: both of its labels and its single menu
                // entry.
                lblNvMsvt_CritD1.Enabled = false;
                lblNvMsvt_CritD0.Enabled = false;
                menuNvmsvt_CritD.Enabled = false;
            }
            else if (_nvMsvtA1FailA)
            {
                // A1 fail case: the route runs CheckChance, A1, FailA, and those three turn red.
                // The A2 stage, the poor-effort box and the pass-easy, FR, norm-range and
                // weak-memory boxes are disabled. The A2 criterion label and menu are disabled, as
                // are the FailChance, PassA1, FailA2 and PassA2 info boxes. The FailA1 info box
                // stays enabled.
                pnlNvMsvt_CheckChance.BackColor = Color.Red;
                pnlNvMsvt_A1.BackColor = Color.Red;
                pnlNvMsvt_FailA.BackColor = Color.Red;

                pnlNvMsvt_PoorEffort.Enabled = false;
                pnlNvMsvt_A2.Enabled = false;
                pnlNvMsvt_PassEasy.Enabled = false;
                pnlNvMsvt_FRGreater70.Enabled = false;
                pnlNvMsvt_FRLess70.Enabled = false;
                pnlNvMsvt_NormRange.Enabled = false;
                pnlNvMsvt_WeakMem.Enabled = false;

                lblNvMsvt_CritA2.Enabled = false;
                menuNvmsvt_CritA2.Enabled = false;

                txtNvMsvt_FailChance_Info.Enabled = false;
                txtNvMsvt_FailChance_Info.BackColor = Color.White;
                txtNvMsvt_PassA1_Info.Enabled = false;
                txtNvMsvt_PassA1_Info.BackColor = Color.White;
                txtNvMsvt_FailA2_Info.Enabled = false;
                txtNvMsvt_FailA2_Info.BackColor = Color.White;
                txtNvMsvt_PassA2_Info.Enabled = false;
                txtNvMsvt_PassA2_Info.BackColor = Color.White;

                // Only one Fail row is chosen. The else-if chain tests Fail3, then Fail2, Fail1
                // and Fail0, so if several flags are set the highest wins, and if none is set no
                // Fail row is changed. The chosen row and its analysis panel turn red, and the
                // other three pairs are disabled. For Fail3 and Fail2, criterion D is disabled
                // entirely.
                if (_nvMsvtFailAFail3)
                {
                    pnlNvMsvt_Fail3.BackColor = Color.Red;
                    pnlNvMsvt_Fail3_Analysis.BackColor = Color.Red;

                    pnlNvMsvt_Fail0.Enabled = false;
                    pnlNvMsvt_Fail0_Analysis.Enabled = false;
                    pnlNvMsvt_Fail1.Enabled = false;
                    pnlNvMsvt_Fail1_Analysis.Enabled = false;
                    pnlNvMsvt_Fail2.Enabled = false;
                    pnlNvMsvt_Fail2_Analysis.Enabled = false;
                    lblNvMsvt_CritD1.Enabled = false;
                    lblNvMsvt_CritD0.Enabled = false;
                    menuNvmsvt_CritD.Enabled = false;
                }
                else if (_nvMsvtFailAFail2)
                {
                    pnlNvMsvt_Fail2.BackColor = Color.Red;
                    pnlNvMsvt_Fail2_Analysis.BackColor = Color.Red;

                    pnlNvMsvt_Fail0.Enabled = false;
                    pnlNvMsvt_Fail0_Analysis.Enabled = false;
                    pnlNvMsvt_Fail1.Enabled = false;
                    pnlNvMsvt_Fail1_Analysis.Enabled = false;
                    pnlNvMsvt_Fail3.Enabled = false;
                    pnlNvMsvt_Fail3_Analysis.Enabled = false;
                    lblNvMsvt_CritD1.Enabled = false;
                    lblNvMsvt_CritD0.Enabled = false;
                    menuNvmsvt_CritD.Enabled = false;
                }
                else if (_nvMsvtFailAFail1)
                {
                    // For Fail1, only the D0 label is disabled, so the D1 label and the D menu
                    // entry stay usable. Fail0 below is the mirror case and disables only the D1
                    // label.
                    pnlNvMsvt_Fail1.BackColor = Color.Red;
                    pnlNvMsvt_Fail1_Analysis.BackColor = Color.Red;

                    pnlNvMsvt_Fail0.Enabled = false;
                    pnlNvMsvt_Fail0_Analysis.Enabled = false;
                    pnlNvMsvt_Fail2.Enabled = false;
                    pnlNvMsvt_Fail2_Analysis.Enabled = false;
                    pnlNvMsvt_Fail3.Enabled = false;
                    pnlNvMsvt_Fail3_Analysis.Enabled = false;
                    lblNvMsvt_CritD0.Enabled = false;
                }
                else if (_nvMsvtFailAFail0)
                {
                    pnlNvMsvt_Fail0.BackColor = Color.Red;
                    pnlNvMsvt_Fail0_Analysis.BackColor = Color.Red;

                    pnlNvMsvt_Fail1.Enabled = false;
                    pnlNvMsvt_Fail1_Analysis.Enabled = false;
                    pnlNvMsvt_Fail2.Enabled = false;
                    pnlNvMsvt_Fail2_Analysis.Enabled = false;
                    pnlNvMsvt_Fail3.Enabled = false;
                    pnlNvMsvt_Fail3_Analysis.Enabled = false;
                    lblNvMsvt_CritD1.Enabled = false;
                }
            }
            else
            {
                // Remaining case, reached when neither the poor-effort flag nor the A1 fail flag
                // is set. The route passes CheckChance, A1 and A2, so those turn red, and the
                // FailChance and FailA1 info boxes are disabled.
                pnlNvMsvt_CheckChance.BackColor = Color.Red;
                pnlNvMsvt_A1.BackColor = Color.Red;
                pnlNvMsvt_A2.BackColor = Color.Red;

                txtNvMsvt_FailChance_Info.Enabled = false;
                txtNvMsvt_FailChance_Info.BackColor = Color.White;
                txtNvMsvt_FailA1_Info.Enabled = false;
                txtNvMsvt_FailA1_Info.BackColor = Color.White;

                // A2 fail case: FailA turns red. The poor-effort box and the pass-easy, FR,
                // norm-range and weak-memory boxes are disabled, along with the PassA2 info box.
                // The Fail row choice that follows is the same chain as in the A1 fail branch,
                // with the same criterion D handling for each row.
                if (_nvMsvtA2FailA)
                {
                    pnlNvMsvt_FailA.BackColor = Color.Red;

                    pnlNvMsvt_PoorEffort.Enabled = false;
                    pnlNvMsvt_PassEasy.Enabled = false;
                    pnlNvMsvt_FRGreater70.Enabled = false;
                    pnlNvMsvt_FRLess70.Enabled = false;
                    pnlNvMsvt_NormRange.Enabled = false;
                    pnlNvMsvt_WeakMem.Enabled = false;

                    txtNvMsvt_PassA2_Info.Enabled = false;
                    txtNvMsvt_PassA2_Info.BackColor = Color.White;

                    if (_nvMsvtFailAFail3)
                    {
                        pnlNvMsvt_Fail3.BackColor = Color.Red;
                        pnlNvMsvt_Fail3_Analysis.BackColor = Color.Red;

                        pnlNvMsvt_Fail0.Enabled = false;
                        pnlNvMsvt_Fail0_Analysis.Enabled = false;
                        pnlNvMsvt_Fail1.Enabled = false;
                        pnlNvMsvt_Fail1_Analysis.Enabled = false;
                        pnlNvMsvt_Fail2.Enabled = false;
                        pnlNvMsvt_Fail2_Analysis.Enabled = false;
                        lblNvMsvt_CritD1.Enabled = false;
                        lblNvMsvt_CritD0.Enabled = false;
                        menuNvmsvt_CritD.Enabled = false;
                    }
                    else if (_nvMsvtFailAFail2)
                    {
                        pnlNvMsvt_Fail2.BackColor = Color.Red;
                        pnlNvMsvt_Fail2_Analysis.BackColor = Color.Red;

                        pnlNvMsvt_Fail0.Enabled = false;
                        pnlNvMsvt_Fail0_Analysis.Enabled = false;
                        pnlNvMsvt_Fail1.Enabled = false;
                        pnlNvMsvt_Fail1_Analysis.Enabled = false;
                        pnlNvMsvt_Fail3.Enabled = false;
                        pnlNvMsvt_Fail3_Analysis.Enabled = false;
                        lblNvMsvt_CritD1.Enabled = false;
                        lblNvMsvt_CritD0.Enabled = false;
                        menuNvmsvt_CritD.Enabled = false;
                    }
                    else if (_nvMsvtFailAFail1)
                    {
                        pnlNvMsvt_Fail1.BackColor = Color.Red;
                        pnlNvMsvt_Fail1_Analysis.BackColor = Color.Red;

                        pnlNvMsvt_Fail0.Enabled = false;
                        pnlNvMsvt_Fail0_Analysis.Enabled = false;
                        pnlNvMsvt_Fail2.Enabled = false;
                        pnlNvMsvt_Fail2_Analysis.Enabled = false;
                        pnlNvMsvt_Fail3.Enabled = false;
                        pnlNvMsvt_Fail3_Analysis.Enabled = false;
                        lblNvMsvt_CritD0.Enabled = false;
                    }
                    else if (_nvMsvtFailAFail0)
                    {
                        pnlNvMsvt_Fail0.BackColor = Color.Red;
                        pnlNvMsvt_Fail0_Analysis.BackColor = Color.Red;

                        pnlNvMsvt_Fail1.Enabled = false;
                        pnlNvMsvt_Fail1_Analysis.Enabled = false;
                        pnlNvMsvt_Fail2.Enabled = false;
                        pnlNvMsvt_Fail2_Analysis.Enabled = false;
                        pnlNvMsvt_Fail3.Enabled = false;
                        pnlNvMsvt_Fail3_Analysis.Enabled = false;
                        lblNvMsvt_CritD1.Enabled = false;
                    }
                }
                else
                {
                    // A2 passed: the pass-easy panel turns red. FailA, all four Fail rows and
                    // their analysis panels, criterion B and criterion D are disabled, along with
                    // the FailA2 info box. What remains to colour is decided by the FR score.
                    pnlNvMsvt_PassEasy.BackColor = Color.Red;
                    pnlNvMsvt_PassEasy.BackColor = Color.Red;

                    pnlNvMsvt_PoorEffort.Enabled = false;
                    pnlNvMsvt_FailA.Enabled = false;
                    pnlNvMsvt_Fail0.Enabled = false;
                    pnlNvMsvt_Fail0_Analysis.Enabled = false;
                    pnlNvMsvt_Fail1.Enabled = false;
                    pnlNvMsvt_Fail1_Analysis.Enabled = false;
                    pnlNvMsvt_Fail2.Enabled = false;
                    pnlNvMsvt_Fail2_Analysis.Enabled = false;
                    pnlNvMsvt_Fail3.Enabled = false;
                    pnlNvMsvt_Fail3_Analysis.Enabled = false;
                    lblNvMsvt_CritB1.Enabled = false;
                    menuNvmsvt_CritB1.Enabled = false;
                    lblNvMsvt_CritB2.Enabled = false;
                    menuNvmsvt_CritB2.Enabled = false;
                    lblNvMsvt_CritB3.Enabled = false;
                    menuNvmsvt_CritB3.Enabled = false;
                    lblNvMsvt_CritD1.Enabled = false;
                    lblNvMsvt_CritD0.Enabled = false;
                    menuNvmsvt_CritD.Enabled = false;
                    txtNvMsvt_FailA2_Info.Enabled = false;
                    txtNvMsvt_FailA2_Info.BackColor = Color.White;

                    // Splits on NvMsvtScore.FR, with 70 counted on the upper side. FR = 70 colours
                    // FRGreater70 and NormRange red and disables FRLess70 and WeakMem; FR = 69
                    // does the reverse.
                    if (NvMsvtScore.FR >= 70)
                    {
                        pnlNvMsvt_FRGreater70.BackColor = Color.Red;
                        pnlNvMsvt_NormRange.BackColor = Color.Red;

                        pnlNvMsvt_FRLess70.Enabled = false;
                        pnlNvMsvt_WeakMem.Enabled = false;
                    }
                    else
                    {
                        pnlNvMsvt_FRLess70.BackColor = Color.Red;
                        pnlNvMsvt_WeakMem.BackColor = Color.Red;

                        pnlNvMsvt_FRGreater70.Enabled = false;
                        pnlNvMsvt_NormRange.Enabled = false;
                    }
                }
            }
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Draws a connector onto g from one side of ctrl_1 to one side of ctrl_2. loc1 and loc2
        /// pick each anchor through DrawingCalcs: R, L, T or B for the right, left, top or bottom
        /// middle, or C for the centre. dx1 and dx2 shift the two ends horizontally, and whichTest
        /// appears only in error logs. The steps run in order: main line, optional elbow segment,
        /// then arrowhead. Each Graphics call has its own try, so one failure is logged and the
        /// remaining calls still run.
        /// </summary>
        private void DrawArrow(Control ctrl_1, String loc1, int dx1, Control ctrl_2, String loc2, int dx2, Boolean isRed, String whichTest, Graphics g)
        {
            Pen arrowPen;
            SolidBrush arrowBrush;

            // A red pen is 2 pixels wide, while a gray pen keeps the default 1-pixel width. The
            // brush of the matching colour fills the arrowhead.
            if (isRed)
            {
                arrowPen = new Pen(Color.Red, 2);
                arrowBrush = new SolidBrush(Color.Red);
            }
            else
            {
                arrowPen = new Pen(Color.Gray);
                arrowBrush = new SolidBrush(Color.Gray);
            }

            // new Point() is (0,0), so an anchor letter outside R, L, T, B and C leaves that end
            // at the origin of g's coordinates.
            Point pt1 = new Point();
            Point pt2 = new Point();
            Point tempPt2 = new Point();

            // ToUpper makes the letter case-insensitive, so "r" and "R" pick the same anchor.
            switch (loc1.ToUpper())
            {
                case "R":
                    pt1 = DrawingCalcs.GetRightMiddlePoint(ctrl_1);
                    break;
                case "L":
                    pt1 = DrawingCalcs.GetLeftMiddlePoint(ctrl_1);
                    break;
                case "T":
                    pt1 = DrawingCalcs.GetTopMiddlePoint(ctrl_1);
                    break;
                case "B":
                    pt1 = DrawingCalcs.GetBottomMiddlePoint(ctrl_1);
                    break;
                case "C":
                    pt1 = DrawingCalcs.GetCenterPoint(ctrl_1);
                    break;
            }

            switch (loc2.ToUpper())
            {
                case "R":
                    pt2 = DrawingCalcs.GetRightMiddlePoint(ctrl_2);
                    break;
                case "L":
                    pt2 = DrawingCalcs.GetLeftMiddlePoint(ctrl_2);
                    break;
                case "T":
                    pt2 = DrawingCalcs.GetTopMiddlePoint(ctrl_2);
                    break;
                case "B":
                    pt2 = DrawingCalcs.GetBottomMiddlePoint(ctrl_2);
                    break;
                case "C":
                    pt2 = DrawingCalcs.GetCenterPoint(ctrl_2);
                    break;
            }

            // Point is a struct, so tempPt2 is a copy of the unshifted anchor on ctrl_2, and the
            // Offset calls below do not move it. The elbow segment later runs from the shifted pt2
            // back to this point.
            tempPt2 = pt2;

            // Offsets move X only. Example: an anchor of (200,80) with dx2 = -30 becomes (170,80).
            pt1.Offset(dx1, 0);
            pt2.Offset(dx2, 0);

            // When the end is shifted, a left anchor is pulled a further 4 pixels left and a top
            // anchor 4 pixels up. Continuing the example with loc2 "L", pt2 ends at (166,80).
            if (dx2 != 0)
            {
                if (loc2.Equals("L"))
                    pt2.Offset(-4, 0);

                if (loc2.Equals("T"))
                    pt2.Offset(0, -4);
            }

            try
            {
                // Main segment. Any exception from GDI+ is logged with every argument and then
                // swallowed, so the caller's drawing continues.
                g.DrawLine(arrowPen, pt1, pt2);
            }

            catch (Exception exc)
            {
                Log.Error("Error drawing line in DrawLine(" + arrowPen.Color.ToString() +
                    ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                    ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                    ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                    isRed.ToString() + ", whichTest: " + whichTest, exc);
            }

            // The elbow runs from the shifted end back to the true anchor, for example from
            // (166,80) to (200,80), and is drawn only when dx2 is non-zero. Four nested checks
            // skip it while a matching flag is set. For both the Msvt and Wmt panels, they skip
            // CritB to PoorEffort under the CheckChance poor-effort flag, and CheckChance to
            // PoorEffort under the CritB poor-effort flag.
            if (dx2 != 0)
            {
                if (!(ctrl_1.Name.Equals("pnlMsvt_CritB") && ctrl_2.Name.Equals("pnlMsvt_PoorEffort")
                    && _msvtCheckChancePoorEffort))
                {
                    if (!(ctrl_1.Name.Equals("pnlMsvt_CheckChance") && ctrl_2.Name.Equals("pnlMsvt_PoorEffort")
                    && _msvtCritBPoorEffort))
                    {
                        if (!(ctrl_1.Name.Equals("pnlWmt_CritB") && ctrl_2.Name.Equals("pnlWmt_PoorEffort")
                            && _wmtCheckChancePoorEffort))
                        {
                            if (!(ctrl_1.Name.Equals("pnlWmt_CheckChance") && ctrl_2.Name.Equals("pnlWmt_PoorEffort")
                            && _wmtCritBPoorEffort))
                            {
                                try
                                {
                                    g.DrawLine(arrowPen, pt2, tempPt2);
                                }
                                catch (Exception exc)
                                {
                                    Log.Error("Error drawing line in DrawLine(" + arrowPen.Color.ToString() +
                                        ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                                        ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                                        ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                                        isRed.ToString() + ", whichTest: " + whichTest, exc);
                                }
                            }
                        }
                    }
                }

            }

            // The arrowhead is guarded by the same four name-and-flag exclusions as the elbow, so
            // an excluded pair gets only its main line. Control names are compared as exact
            // strings, so renaming one of these panels changes which arrows are suppressed.
            Point ptArrow = new Point();

            if (!(ctrl_1.Name.Equals("pnlMsvt_CritB") && ctrl_2.Name.Equals("pnlMsvt_PoorEffort")
                    && _msvtCheckChancePoorEffort))
            {
                if (!(ctrl_1.Name.Equals("pnlMsvt_CheckChance") && ctrl_2.Name.Equals("pnlMsvt_PoorEffort")
                && _msvtCritBPoorEffort))
                {
                    if (!(ctrl_1.Name.Equals("pnlWmt_CritB") && ctrl_2.Name.Equals("pnlWmt_PoorEffort")
                        && _wmtCheckChancePoorEffort))
                    {
                        if (!(ctrl_1.Name.Equals("pnlWmt_CheckChance") && ctrl_2.Name.Equals("pnlWmt_PoorEffort")
                        && _wmtCritBPoorEffort))
                        {
                            switch (loc2.ToUpper())
                            {
                                case "R":
                                    ptArrow = DrawingCalcs.GetRightMiddlePoint(ctrl_2);
                                    break;
                                case "L":

                                    // Left head: the tip sits on ctrl_2's left middle, moved 4
                                    // pixels further left when red. The other two corners lie 5
                                    // pixels to the tip's left, 5 above and 5 below, so the
                                    // triangle points right into the control. Example: tip
                                    // (200,80) gives (195,85) and (195,75); when red, the tip is
                                    // (196,80) and the corners are (191,85) and (191,75).
                                    ptArrow = DrawingCalcs.GetLeftMiddlePoint(ctrl_2);

                                    if (isRed)
                                        ptArrow.Offset(-4, 0);

                                    Point[] LeftArrowPoints =
                                        {
                                            ptArrow,
                                            new Point(ptArrow.X - 5, ptArrow.Y + 5),
                                            new Point(ptArrow.X - 5, ptArrow.Y - 5)
                                        };

                                    // The outline is drawn with the pen and the interior filled
                                    // with the brush. Each call has its own try, so a failed
                                    // outline does not stop the fill.
                                    try
                                    {
                                        g.DrawPolygon(arrowPen, LeftArrowPoints);
                                    }
                                    catch (Exception exc)
                                    {
                                        Log.Error("Error drawing Polygon in DrawLine(" + arrowPen.Color.ToString() +
                                            ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                                            ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                                            ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                                            isRed.ToString() + ", whichTest: " + whichTest, exc);
                                    }

                                    try
                                    {
                                        g.FillPolygon(arrowBrush, LeftArrowPoints);
                                    }
                                    catch (Exception exc)
                                    {
                                        Log.Error("Error filling Polygon in DrawLine(" + arrowPen.Color.ToString() +
                                            ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                                            ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                                            ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                                            isRed.ToString() + ", whichTest: " + whichTest, exc);
                                    }

                                    break;
                                case "T":

                                    // Top head: the tip sits on ctrl_2's top middle, raised 3
                                    // pixels when red. The other corners lie 5 pixels above the
                                    // tip and 5 to either side, so the triangle points down onto
                                    // the control. Example: tip (150,40) gives (145,35) and
                                    // (155,35).
                                    ptArrow = DrawingCalcs.GetTopMiddlePoint(ctrl_2);

                                    if (isRed)
                                        ptArrow.Offset(0, -3);

                                    Point[] TopArrowPoints =
                                        {
                                            ptArrow,
                                            new Point(ptArrow.X - 5, ptArrow.Y - 5),
                                            new Point(ptArrow.X + 5, ptArrow.Y - 5)
                                        };

                                    try
                                    {
                                        g.DrawPolygon(arrowPen, TopArrowPoints);
                                    }
                                    catch (Exception exc)
                                    {
                                        Log.Error("Error drawing Polygon in DrawLine(" + arrowPen.Color.ToString() +
                                            ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                                            ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                                            ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                                            isRed.ToString() + ", whichTest: " + whichTest, exc);
                                    }

                                    try
                                    {
                                        g.FillPolygon(arrowBrush, TopArrowPoints);
                                    }
                                    catch (Exception exc)
                                    {
                                        Log.Error("Error filling Polygon in DrawLine(" + arrowPen.Color.ToString() +
                                            ", " + pt1.ToString() + ", " + pt2.ToString() + ".  Other variables - ctrl1: " +
                                            ctrl_1.Name + ", loc1: " + loc1 + ", dx1: " + dx1.ToString() + ", ctrl_2: " +
                                            ctrl_2.Name + ", loc2: " + loc2 + ", dx2: " + dx2.ToString() + ", isRed: " +
                                            isRed.ToString() + ", whichTest: " + whichTest, exc);
                                    }
                                    break;

                                case "B":
                                    ptArrow = DrawingCalcs.GetBottomMiddlePoint(ctrl_2);
                                    break;
                                case "C":
                                    ptArrow = DrawingCalcs.GetCenterPoint(ctrl_2);
                                    break;
                            }
                        }
                    }

                }
            }
        }

        #endregion

        #region Summaries

        /// <summary>
        /// Shows the Wmt summary modally. InitializeWmtSummary returns null when the T-score entry
        /// is cancelled, and no dialog is shown then.
        /// </summary>
        private void WmtSummary_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtSummary = InitializeWmtSummary();
            if (DTWmtSummary != null)
            {
                DTWmtSummary.ShowDialog();
            }
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Chooses the Wmt page in order. If any of IR, DR or CNS is 35 or less, it is the
        /// failed-chance page. Otherwise, if IRplusDR_pcent is 40 or less, it is the passed-chance
        /// page; otherwise it is the full summary. Example: IR 36, DR 50, CNS 40 with
        /// IRplusDR_pcent 40 gives passed chance, while 41 goes on to the summary path.
        /// </summary>
        private Details InitializeWmtSummary()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtSummary;
            if (WmtScore.IR <= 35 || WmtScore.DR <= 35 || WmtScore.CNS <= 35)
            {
                DTWmtSummary = new Details("Wmt Patient Failed Chance", "Wmt_FailChance.rtf", this);
            }
            else if (WmtScore.IRplusDR_pcent <= 40)
            {
                DTWmtSummary = new Details("Wmt Patient Passed Chance", "Wmt_PassChance.rtf", this);
            }
            else
            {
                //Wmt T-Score page hasn't been entered yet
                DialogResult result = DialogResult.None;
                // The T-score form is shown modally only when no T-score is stored yet. If one
                // already exists, result stays None and the summary is built directly. Only a
                // Cancel result returns null; any other result builds the summary.
                if (WmtTScore == null)
                {
                    WmtTScoreForm WmtT = new WmtTScoreForm(this);
                    result = WmtT.ShowDialog();
                }
                if (result == DialogResult.Cancel)
                    DTWmtSummary = null;
                else
                    DTWmtSummary = new Details("Wmt Summary", "Wmt_Summary.rtf", this);
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTWmtSummary;
        }

        /// <summary>
        /// Shows the Wmt chance dialog modally. InitializeWmtCheckChance returns a new Details on
        /// every path, so no null check is needed.
        /// </summary>
        private void WmtChance_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogWmtChance = InitializeWmtCheckChance();
            DialogWmtChance.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Uses the same 35-or-less test as the summary but has no percentage step, so every other
        /// set of scores gives the passed-chance page. Example: IR 36, DR 36, CNS 36 with
        /// IRplusDR_pcent 50 shows passed chance here, whereas the summary would go on to the
        /// T-score path.
        /// </summary>
        private Details InitializeWmtCheckChance()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtChance;
            if (WmtScore.IR <= 35 || WmtScore.DR <= 35 || WmtScore.CNS <= 35)
            {
                DTWmtChance = new Details("Wmt Patient Failed Chance", "Wmt_FailChance.rtf", this);
            }
            else
            {
                DTWmtChance = new Details("Wmt Patient Passed Chance", "Wmt_PassChance.rtf", this);
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTWmtChance;
        }

        private void WmtCritA_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogWmtCritA = InitializeWmtCritA();
            DialogWmtCritA.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Picks the Wmt criterion A page from the WmtScore.CritA flag: true gives the
        /// failed-easy-subtests page, false the passed page.
        /// </summary>
        private Details InitializeWmtCritA()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtCritA;
            if (WmtScore.CritA == true)
            {
                DTWmtCritA = new Details("Wmt Criterion A: Failed Easy Subtests", "Wmt_CritA_Fail.rtf", this);
            }
            else
            {
                DTWmtCritA = new Details("Wmt Criterion A: Passed Easy Subtests", "Wmt_CritA_Pass.rtf", this);
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTWmtCritA;
        }

        private void WmtCritB_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogWmtCritB = InitializeWmtCritB();
            DialogWmtCritB.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Picks the criterion B page from WmtScore.CritB: true gives the met page, false the
        /// not-met page.
        /// </summary>
        private Details InitializeWmtCritB()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtCritB;
            if (WmtScore.CritB == true)
            {
                DTWmtCritB = new Details("Wmt Criterion B is Met", "Wmt_CritB_Met.rtf", this);
            }
            else
            {
                DTWmtCritB = new Details("Wmt Criterion B is Not Met", "Wmt_CritB_NotMet.rtf", this);
            }
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTWmtCritB;
        }

        private void WmtOrderViolations_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogWmtViol = InitializeWmtOrderViolations();
            DialogWmtViol.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// No score is consulted, so every call returns the same order-violations page.
        /// </summary>
        private Details InitializeWmtOrderViolations()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTWmtOrderViolations = new Details("Wmt Order Violations", "Wmt_OrderViolations.rtf", this);
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTWmtOrderViolations;
        }

        //The rest of Msvt
        #region Msvt

        private void MsvtSummary_Click(object sender, EventArgs e)
        {
            // Shows the Msvt summary modally. There is no null check because InitializeMsvtSummary
            // has no T-score step and returns a new Details on every path.
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogMsvtSummary = InitializeMsvtSummary();
            DialogMsvtSummary.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Makes the same three-way choice as the Wmt summary, with lower cut-offs. If any of IR,
        /// DR or CNS is 30 or less, it gives failed chance. Otherwise IRplusDR_pcent at 35 or less
        /// gives passed chance, and anything higher gives the summary. Example: IR 31, DR 31, CNS
        /// 31 with IRplusDR_pcent 35 gives passed chance, while IR 30 gives failed chance whatever
        /// the percentage.
        /// </summary>
        private Details InitializeMsvtSummary()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTMsvtSummary;
            if (MsvtScore.IR <= 30 || MsvtScore.DR <= 30 || MsvtScore.CNS <= 30)
            {
                DTMsvtSummary = new Details("Msvt Patient Failed Chance", "Msvt_FailChance.rtf", this);
            }
            else if (MsvtScore.IRplusDR_pcent <= 35)
            {
                DTMsvtSummary = new Details("Msvt Patient Passed Chance", "Msvt_PassChance.rtf", this);
            }
            else
            {
                DTMsvtSummary = new Details("Msvt Summary", "Msvt_Summary.rtf", this);
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTMsvtSummary;
        }

        private void MsvtChance_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogMsvtChance = InitializeMsvtCheckChance();
            DialogMsvtChance.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Uses the same 30-or-less test with no percentage step, so any set of scores that clears
        /// it shows the passed-chance page.
        /// </summary>
        private Details InitializeMsvtCheckChance()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Details DTMsvtChance;
            if (MsvtScore.IR <= 30 || MsvtScore.DR <= 30 || MsvtScore.CNS <= 30)
            {
                DTMsvtChance = new Details("Msvt Patient Failed Chance", "Msvt_FailChance.rtf", this);
            }
            else
            {
                DTMsvtChance = new Details("Msvt Patient Passed Chance", "Msvt_PassChance.rtf", this);
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
            return DTMsvtChance;
        }

        /// <summary>
        /// Builds the Msvt criterion A dialog through InitializeMsvtCritA and shows it modally.
        /// </summary>
        private void MsvtCritA_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            Form DialogMsvtCritA = InitializeMsvtCritA();
            DialogMsvtCritA.ShowDialog();
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion
        #endregion
    }
}
