/*
 * Works out which branch of a decision tree each of three score sets follows (WmtScore, MsvtScore
 * and NvMsvtScore), and for WMT and MSVT also shows that branch on the form. Each Find method
 * treats a NaN score as missing and records the chosen path in boolean fields, which it only ever
 * sets to true. The matching Apply method reads those fields and the score object's
 * order-violation check. It paints the panels on the chosen path red and disables the panels,
 * labels, menu items and info text boxes of the other paths, turning disabled text boxes white. An
 * Apply call shows a path only after its Find method has run on the same scores.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;

namespace AI
{
    public partial class Interpretation : Form
    {
        /// <summary>
        /// Chooses the WMT path from WmtScore. Double.Equals treats NaN as equal to NaN, so
        /// !x.Equals(Double.NaN) is true only when the score holds a real number. Every test below
        /// uses that form to ask whether a score is present.
        /// </summary>
        private void WmtFindDecisionPath()
        {
            // MethodBase.GetCurrentMethod().Name yields this method's own name, so the STARTED and
            // DONE entries identify the step without a hard-coded string.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Nothing is recorded unless at least one of the six scores is present. With all six
            // NaN the method only writes its two log lines.
            if (!WmtScore.IR.Equals(Double.NaN) || !WmtScore.DR.Equals(Double.NaN) || 
                !WmtScore.CNS.Equals(Double.NaN) || !WmtScore.MC.Equals(Double.NaN) || 
                !WmtScore.PA.Equals(Double.NaN) || !WmtScore.FR.Equals(Double.NaN))
            {
                // PoorEffort is tested before anything else and takes priority. When it is true,
                // the CritA and FR checks below are skipped even if IR, DR and CNS are all
                // present.
                if (WmtScore.PoorEffort)
                {
                    _wmtCheckChancePoorEffort = true;
                    _wmtPoorEffortFRProbInvalid = true;
                }
                else if (!WmtScore.IR.Equals(Double.NaN))
                {
                    if (!WmtScore.DR.Equals(Double.NaN))
                    {
                        if (!WmtScore.CNS.Equals(Double.NaN))
                        {
                            // CritA is evaluated only once IR, DR and CNS are all present. If
                            // PoorEffort is false and any of the three is NaN, the method ends
                            // without setting any flag.
                            _wmtCheckChanceCritA = true;

                            if (!WmtScore.CritA)
                            {
                                _wmtCritAPassEasy = true;
                                // An FR of exactly 40 takes the upper branch. A NaN FR fails this
                                // comparison and also the presence test below, so neither FR pair
                                // is set. For example, FR=40 sets the greater-than-40 pair and
                                // FR=39.5 sets the less-than-40 pair.
                                if (WmtScore.FR >= 40)
                                {
                                    _wmtPassEasyFRGreater40 = true;
                                    _wmtFRGreater40NormRangeMem = true;
                                }
                                else if (!WmtScore.FR.Equals(Double.NaN))
                                {
                                    _wmtPassEasyFRLess40 = true;
                                    _wmtFRLess40WeakMem = true;
                                }
                            }
                            else if (!WmtScore.IR.Equals(Double.NaN))
                            {
                                if (!WmtScore.DR.Equals(Double.NaN))
                                {
                                    if (!WmtScore.CNS.Equals(Double.NaN))
                                    {
                                        // When CritA holds, the fail-easy flag and the CritB-step
                                        // flag are set before CritB is tested, so both hold
                                        // whichever way CritB turns out.
                                        _wmtCritAFailEasy = true;
                                        _wmtFailEasyCritB = true;
                                        // CritB true produces the same FR-probably-invalid flag as
                                        // the top-level poor-effort test, but
                                        // _wmtCheckChancePoorEffort stays unset. That is why
                                        // WmtApplyDecisionPath keeps the chance and CritA panels
                                        // painted on this route.
                                        if (WmtScore.CritB)
                                        {
                                            _wmtCritBPoorEffort = true;
                                            _wmtPoorEffortFRProbInvalid = true;

                                        }
                                        else if (!WmtScore.IR.Equals(Double.NaN))
                                        {
                                            if (!WmtScore.DR.Equals(Double.NaN))
                                            {
                                                if (!WmtScore.CNS.Equals(Double.NaN))
                                                {
                                                    // The possible-GMIP route needs all six scores
                                                    // present. If CritB is false but MC, PA or FR is
                                                    // NaN, every CritB outcome flag stays unset.
                                                    if (!WmtScore.MC.Equals(Double.NaN))
                                                    {
                                                        if (!WmtScore.PA.Equals(Double.NaN))
                                                        {
                                                            if (!WmtScore.FR.Equals(Double.NaN))
                                                            {
                                                                // These three flags are always set together and
                                                                // describe one route: possible GMIP, FR could be
                                                                // valid, then interpret.
                                                                _wmtCritBPossGMIP = true;
                                                                _wmtPossGMIPFRCouldBeValid = true;
                                                                _wmtFRCouldBeValidInterpret = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Draws the WMT path chosen by WmtFindDecisionPath, which it reads only through the _wmt
        /// flags. The order-violation group is handled first and on its own. The path itself is
        /// then split into poor effort, pass easy and the CritA-failed side.
        /// </summary>
        private void WmtApplyDecisionPath()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Check Order Violations
            if (!WmtScore.CheckWMT_OrderViolations())
            {
                // When no order violations are reported, the panel, label and menu item of that
                // group are greyed out; otherwise only the panel turns red.
                pnlWmt_OrderViolations.Enabled = false;
                lblWmt_OrderViolations.Enabled = false;
                menuWmt_OrderViolations.Enabled = false;
            }
            else
            {
                pnlWmt_OrderViolations.BackColor = System.Drawing.Color.Red;
            }
           
            // The top-level poor-effort route paints check-chance, poor-effort and
            // FR-probably-invalid red. It disables every panel of the CritA, CritB and FR
            // branches, plus the CritA, CritB and CritD labels and menu items.
            if (_wmtCheckChancePoorEffort)
            {
                pnlWmt_CheckChance.BackColor = System.Drawing.Color.Red;
                pnlWmt_PoorEffort.BackColor = System.Drawing.Color.Red;
                pnlWmt_FRProbInvalid.BackColor = System.Drawing.Color.Red;

                pnlWmt_CritA.Enabled = false;
                pnlWmt_CritB.Enabled = false;
                pnlWmt_FailEasySubs.Enabled = false;
                pnlWmt_FRCouldBeValid.Enabled = false;
                pnlWmt_FRGreater40.Enabled = false;
                pnlWmt_FRLess40.Enabled = false;
                pnlWmt_Interpret.Enabled = false;
                pnlWmt_NormRange.Enabled = false;
                pnlWmt_PassEasy.Enabled = false;
                pnlWmt_PossibleGmip.Enabled = false;
                pnlWmt_WeakMem.Enabled = false;
                lblWmt_CritA.Enabled = false;
                menuWmt_CritA.Enabled = false;
                lblWmt_CritB.Enabled = false;
                menuWmt_CritB.Enabled = false;
                lblWmt_CritD.Enabled = false;
                menuWmt_CritD.Enabled = false;

                // Info boxes of routes not taken are disabled and set white. On this route
                // txtWmt_FailChance_Info is the one chance box left enabled; the else branch below
                // disables it instead.
                txtWmt_PassChance_Info.Enabled = false;
                txtWmt_PassChance_Info.BackColor = System.Drawing.Color.White;

                txtWmt_CritaAPass_Info.Enabled = false;
                txtWmt_CritaAPass_Info.BackColor = System.Drawing.Color.White;

                txtWmt_CritAFail_Info.Enabled = false;
                txtWmt_CritAFail_Info.BackColor = System.Drawing.Color.White;

                txtWmt_CritBNotMet_Info.Enabled = false;
                txtWmt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;

                txtWmt_CritBMet_Info.Enabled = false;
                txtWmt_CritBMet_Info.BackColor = System.Drawing.Color.White;
            }
            else
            {
                // Every state with _wmtCheckChancePoorEffort false lands here, including one where
                // Find set no flags, for example because IR was NaN. Such a state then continues
                // into the CritA-failed branch below, since _wmtCritAPassEasy is also false.
                pnlWmt_CheckChance.BackColor = System.Drawing.Color.Red;
                pnlWmt_CritA.BackColor = System.Drawing.Color.Red;

                txtWmt_FailChance_Info.Enabled = false;
                txtWmt_FailChance_Info.BackColor = System.Drawing.Color.White;

                // Pass easy (CritA not met) disables the whole fail side: the fail-easy substeps,
                // CritB with both of its outcome routes, and the CritB and CritD labels and menu
                // items.
                if (_wmtCritAPassEasy)
                {
                    pnlWmt_PassEasy.BackColor = System.Drawing.Color.Red;
                    pnlWmt_FailEasySubs.Enabled = false;
                    pnlWmt_CritB.Enabled = false;
                    pnlWmt_PoorEffort.Enabled = false;
                    pnlWmt_FRProbInvalid.Enabled = false;
                    pnlWmt_PossibleGmip.Enabled = false;
                    pnlWmt_FRCouldBeValid.Enabled = false;
                    pnlWmt_Interpret.Enabled = false;
                    lblWmt_CritB.Enabled = false;
                    menuWmt_CritB.Enabled = false;
                    lblWmt_CritD.Enabled = false;
                    menuWmt_CritD.Enabled = false;


                    txtWmt_CritAFail_Info.Enabled = false;
                    txtWmt_CritAFail_Info.BackColor = System.Drawing.Color.White;

                    txtWmt_CritBNotMet_Info.Enabled = false;
                    txtWmt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;

                    txtWmt_CritBMet_Info.Enabled = false;
                    txtWmt_CritBMet_Info.BackColor = System.Drawing.Color.White;

                    // When FR was missing, neither FR flag is set, so neither the below-40 nor the
                    // at-least-40 boxes are marked.
                    if (_wmtPassEasyFRGreater40)
                    {
                        // The FR panels come in pairs, FRGreater40 with NormRange and FRLess40
                        // with WeakMem. One pair is painted and the other is disabled.
                        pnlWmt_FRGreater40.BackColor = System.Drawing.Color.Red;
                        pnlWmt_NormRange.BackColor = System.Drawing.Color.Red;
                        pnlWmt_FRLess40.Enabled = false;
                        pnlWmt_WeakMem.Enabled = false;
                    }
                    else if (_wmtPassEasyFRLess40)
                    {
                        pnlWmt_FRLess40.BackColor = System.Drawing.Color.Red;
                        pnlWmt_WeakMem.BackColor = System.Drawing.Color.Red;
                        pnlWmt_FRGreater40.Enabled = false;
                        pnlWmt_NormRange.Enabled = false;
                    }
                }
                else
                {
                    // CritA met paints fail-easy and CritB red, and disables the pass-easy panel
                    // with both FR pairs.
                    pnlWmt_FailEasySubs.BackColor = System.Drawing.Color.Red;
                    pnlWmt_CritB.BackColor = System.Drawing.Color.Red;
                    pnlWmt_PassEasy.Enabled = false;
                    pnlWmt_FRGreater40.Enabled = false;
                    pnlWmt_NormRange.Enabled = false;
                    pnlWmt_FRLess40.Enabled = false;
                    pnlWmt_WeakMem.Enabled = false;

                    txtWmt_CritaAPass_Info.Enabled = false;
                    txtWmt_CritaAPass_Info.BackColor = System.Drawing.Color.White;

                    // CritB decides between poor effort and the possible-GMIP branch. If neither
                    // flag is set, neither branch is painted.
                    if (_wmtCritBPoorEffort)
                    {
                        pnlWmt_PoorEffort.BackColor = System.Drawing.Color.Red;
                        pnlWmt_FRProbInvalid.BackColor = System.Drawing.Color.Red;
                        pnlWmt_PossibleGmip.Enabled = false;
                        pnlWmt_FRCouldBeValid.Enabled = false;
                        pnlWmt_Interpret.Enabled = false;
                        lblWmt_CritD.Enabled = false;
                        menuWmt_CritD.Enabled = false;

                        // On the CritB poor-effort outcome the CritB-not-met box is greyed; on the
                        // GMIP outcome the CritB-met box is greyed. MsvtFindDecisionPath greys
                        // boxes with the same pairing.
                        txtWmt_CritBNotMet_Info.Enabled = false;
                        txtWmt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;
                    }
                    else if (_wmtCritBPossGMIP)
                    {
                        pnlWmt_PossibleGmip.BackColor = System.Drawing.Color.Red;
                        pnlWmt_FRCouldBeValid.BackColor = System.Drawing.Color.Red;
                        pnlWmt_Interpret.BackColor = System.Drawing.Color.Red;
                        pnlWmt_PoorEffort.Enabled = false;
                        pnlWmt_FRProbInvalid.Enabled = false;

                        txtWmt_CritBMet_Info.Enabled = false;
                        txtWmt_CritBMet_Info.BackColor = System.Drawing.Color.White;
                    }

                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");

        }

        /// <summary>
        /// Paint handler for the MSVT tab; its body is empty, so it adds nothing to the tab's
        /// drawing.
        /// </summary>
        private void tabMSVT_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Follows the same tree as WmtFindDecisionPath for MsvtScore, with three differences. It
        /// uses five scores (no MC). Poor effort is computed here from thresholds instead of being
        /// read from a flag. The FR cutoff is 60. It also greys one CritB info box itself, so part
        /// of the MSVT display changes during this step rather than in MsvtApplyDecisionPath.
        /// </summary>
        private void MsvtFindDecisionPath()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            if (!MsvtScore.IR.Equals(Double.NaN) || !MsvtScore.DR.Equals(Double.NaN) ||
                !MsvtScore.CNS.Equals(Double.NaN) || !MsvtScore.PA.Equals(Double.NaN) ||
                !MsvtScore.FR.Equals(Double.NaN))
            {
                // Any of IR, DR or CNS at or below 30, or IRplusDR_pcent at or below 35, means
                // poor effort. For example, IR=80, DR=28, CNS=90 is poor effort through DR alone,
                // while IR=80, DR=75, CNS=90 with IRplusDR_pcent=40 goes on to CritA. A NaN
                // compares false, so a missing score never triggers this branch on its own.
                if (MsvtScore.IR <= 30 || MsvtScore.DR <= 30 || MsvtScore.CNS <= 30 || MsvtScore.IRplusDR_pcent <= 35)
                {
                    _msvtCheckChancePoorEffort = true;
                    _msvtPoorEffortFRProbInvalid = true;

                }
                else if (!MsvtScore.IR.Equals(Double.NaN))
                {
                    if (!MsvtScore.DR.Equals(Double.NaN))
                    {
                        if (!MsvtScore.CNS.Equals(Double.NaN))
                        {
                            _msvtCheckChanceCritA = true;

                            if (!MsvtScore.CritA)
                            {
                                _msvtCritAPassEasy = true;
                                // FR=60 takes the upper branch and FR=59 the lower one. A NaN FR
                                // matches neither, so no FR pair is set.
                                if (MsvtScore.FR >= 60)
                                {
                                    _msvtPassEasyFRGreater60 = true;
                                    _msvtFRGreater60NormRangeMem = true;
                                }
                                else if (!MsvtScore.FR.Equals(Double.NaN))
                                {
                                    _msvtPassEasyFRLess60 = true;
                                    _msvtFRLess60WeakMem = true;
                                }
                            }
                            else if (!MsvtScore.IR.Equals(Double.NaN))
                            {
                                if (!MsvtScore.DR.Equals(Double.NaN))
                                {
                                    if (!MsvtScore.CNS.Equals(Double.NaN))
                                    {
                                        _msvtCritAFailEasy = true;
                                        _msvtFailEasyCritB = true;
                                        if (MsvtScore.CritB)
                                        {
                                            _msvtCritBPoorEffort = true;
                                            _msvtPoorEffortFRProbInvalid = true;
                                            // MsvtApplyDecisionPath leaves the CritB info boxes
                                            // alone in its CritB branches. This line and the
                                            // matching one on the GMIP route are therefore where
                                            // those boxes are greyed.
                                            txtMsvt_CritBNotMet_Info.Enabled = false;
                                            txtMsvt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;
                                        }
                                        else if (!MsvtScore.IR.Equals(Double.NaN))
                                        {
                                            if (!MsvtScore.DR.Equals(Double.NaN))
                                            {
                                                if (!MsvtScore.CNS.Equals(Double.NaN))
                                                {
                                                    // The GMIP route here needs IR, DR, CNS, PA and FR
                                                    // present; MC is not among the MSVT scores.
                                                    if (!MsvtScore.PA.Equals(Double.NaN))
                                                    {
                                                        if (!MsvtScore.FR.Equals(Double.NaN))
                                                        {
                                                            _msvtCritBPossGMIP = true;
                                                            _msvtPossGMIPFRCouldBeValid = true;
                                                            _msvtFRCouldBeValidInterpret = true;
                                                            txtMsvt_CritBMet_Info.Enabled = false;
                                                            txtMsvt_CritBMet_Info.BackColor = System.Drawing.Color.White;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Mirrors WmtApplyDecisionPath for the MSVT controls, with the 60-cutoff FR panels in
        /// place of the 40-cutoff ones. It reads the _msvt flags, so it shows a path only after
        /// MsvtFindDecisionPath has run.
        /// </summary>
        private void MsvtApplyDecisionPath()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Check Order Violations
            if (!MsvtScore.CheckMSVT_OrderViolations())
            {
                // No reported order violations greys the whole order-violation group; otherwise
                // only its panel turns red.
                pnlMsvt_OrderViolations.Enabled = false;
                lblMsvt_OrderViolations.Enabled = false;
                menuMsvt_OrderViolations.Enabled = false;
            }
            else
            {
                pnlMsvt_OrderViolations.BackColor = System.Drawing.Color.Red;
            }

            if (_msvtCheckChancePoorEffort)
            {
                // Top-level poor effort paints the chance, poor-effort and FR-probably-invalid
                // panels red. It disables every CritA, CritB and FR panel and the CritA, CritB and
                // CritD labels and menu items.
                pnlMsvt_CheckChance.BackColor = System.Drawing.Color.Red;
                pnlMsvt_PoorEffort.BackColor = System.Drawing.Color.Red;
                pnlMsvt_FRProbInvalid.BackColor = System.Drawing.Color.Red;
                pnlMsvt_CritA.Enabled = false;
                pnlMsvt_CritB.Enabled = false;
                pnlMsvt_FailEasySubs.Enabled = false;
                pnlMsvt_FRCouldBeValid.Enabled = false;
                pnlMsvt_FRGreater60.Enabled = false;
                pnlMsvt_FRLess60.Enabled = false;
                pnlMsvt_Interpret.Enabled = false;
                pnlMsvt_NormRange.Enabled = false;
                pnlMsvt_PassEasy.Enabled = false;
                pnlMsvt_PossibleGmip.Enabled = false;
                pnlMsvt_WeakMem.Enabled = false;
                lblMsvt_CritA.Enabled = false;
                menuMsvt_CritA.Enabled = false;
                lblMsvt_CritB.Enabled = false;
                menuMsvt_CritB.Enabled = false;
                lblMsvt_CritD.Enabled = false;
                menuMsvt_CritD.Enabled = false;


                // All five pass/fail info boxes for the CritA and CritB steps are greyed on this
                // route. Only txtMsvt_FailChance_Info stays enabled.
                txtMsvt_PassChance_Info.Enabled = false;
                txtMsvt_PassChance_Info.BackColor = System.Drawing.Color.White;

                txtMsvt_PassCritA_Info.Enabled = false;
                txtMsvt_PassCritA_Info.BackColor = System.Drawing.Color.White;

                txtMsvt_FailCritA_Info.Enabled = false;
                txtMsvt_FailCritA_Info.BackColor = System.Drawing.Color.White;

                txtMsvt_CritBMet_Info.Enabled = false;
                txtMsvt_CritBMet_Info.BackColor = System.Drawing.Color.White;

                txtMsvt_CritBNotMet_Info.Enabled = false;
                txtMsvt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;

            }
            else
            {
                // Every state with _msvtCheckChancePoorEffort false lands here, including one
                // where Find set no flags. Such a state then continues into the CritA-failed
                // branch below, since _msvtCritAPassEasy is also false.
                pnlMsvt_CheckChance.BackColor = System.Drawing.Color.Red;
                pnlMsvt_CritA.BackColor = System.Drawing.Color.Red;

                txtMsvt_FailChance_Info.Enabled = false;
                txtMsvt_FailChance_Info.BackColor = System.Drawing.Color.White;

                if (_msvtCritAPassEasy)
                {
                    // Pass easy disables the whole fail side, including both CritB outcome routes
                    // and the CritB and CritD labels and menu items.
                    pnlMsvt_PassEasy.BackColor = System.Drawing.Color.Red;
                    pnlMsvt_FailEasySubs.Enabled = false;
                    pnlMsvt_CritB.Enabled = false;
                    pnlMsvt_PoorEffort.Enabled = false;
                    pnlMsvt_FRProbInvalid.Enabled = false;
                    pnlMsvt_PossibleGmip.Enabled = false;
                    pnlMsvt_FRCouldBeValid.Enabled = false;
                    pnlMsvt_Interpret.Enabled = false;
                    lblMsvt_CritB.Enabled = false;
                    menuMsvt_CritB.Enabled = false;
                    lblMsvt_CritD.Enabled = false;
                    menuMsvt_CritD.Enabled = false;


                    txtMsvt_FailCritA_Info.Enabled = false;
                    txtMsvt_FailCritA_Info.BackColor = System.Drawing.Color.White;

                    txtMsvt_CritBMet_Info.Enabled = false;
                    txtMsvt_CritBMet_Info.BackColor = System.Drawing.Color.White;

                    txtMsvt_CritBNotMet_Info.Enabled = false;
                    txtMsvt_CritBNotMet_Info.BackColor = System.Drawing.Color.White;

                    if (_msvtPassEasyFRGreater60)
                    {
                        // The FR panels are paired, FRGreater60 with NormRange and FRLess60 with
                        // WeakMem. A NaN FR leaves both pairs untouched.
                        pnlMsvt_FRGreater60.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_NormRange.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_FRLess60.Enabled = false;
                        pnlMsvt_WeakMem.Enabled = false;
                    }
                    else if (_msvtPassEasyFRLess60)
                    {
                        pnlMsvt_FRLess60.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_WeakMem.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_FRGreater60.Enabled = false;
                        pnlMsvt_NormRange.Enabled = false;
                    }
                }
                else
                {
                    // CritA met paints fail-easy and CritB red, and disables the pass-easy panel
                    // and both FR pairs.
                    pnlMsvt_FailEasySubs.BackColor = System.Drawing.Color.Red;
                    pnlMsvt_CritB.BackColor = System.Drawing.Color.Red;
                    pnlMsvt_PassEasy.Enabled = false;
                    pnlMsvt_FRGreater60.Enabled = false;
                    pnlMsvt_NormRange.Enabled = false;
                    pnlMsvt_FRLess60.Enabled = false;
                    pnlMsvt_WeakMem.Enabled = false;

                    txtMsvt_PassCritA_Info.Enabled = false;
                    txtMsvt_PassCritA_Info.BackColor = System.Drawing.Color.White;

                    if (_msvtCritBPoorEffort)
                    {
                        // Unlike the WMT version, no info box is changed in the two CritB
                        // outcomes; MsvtFindDecisionPath has already greyed the relevant box.
                        pnlMsvt_PoorEffort.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_FRProbInvalid.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_PossibleGmip.Enabled = false;
                        pnlMsvt_FRCouldBeValid.Enabled = false;
                        pnlMsvt_Interpret.Enabled = false;
                        lblMsvt_CritD.Enabled = false;
                        menuMsvt_CritD.Enabled = false;
                    }
                    else if (_msvtCritBPossGMIP)
                    {
                        pnlMsvt_PossibleGmip.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_FRCouldBeValid.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_Interpret.BackColor = System.Drawing.Color.Red;
                        pnlMsvt_PoorEffort.Enabled = false;
                        pnlMsvt_FRProbInvalid.Enabled = false;
                    }
                }
            }
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Paint handler for the NvMsvt tab; its body is empty, so it adds nothing to the tab's
        /// drawing.
        /// </summary>
        private void tabNVMSVT_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Chooses the NvMsvt path from NvMsvtScore, using seven scores (DRA and DRV are added), a
        /// PoorEffort flag, two A checks and three B checks. BoolA1 and then BoolA2 take the place
        /// of CritA: either one true fails A, and both false is pass easy with an FR cutoff of 70.
        /// After a failed A, the number of true B checks, from zero to three, selects one Fail flag
        /// and its Analysis flag.
        /// </summary>
        private void NvMsvtFindDecisionPath()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            // Any one of the seven scores being present is enough to enter the tree; with all of
            // them NaN no flag is set.
            if (!NvMsvtScore.IR.Equals(Double.NaN) || !NvMsvtScore.DR.Equals(Double.NaN) ||
                !NvMsvtScore.CNS.Equals(Double.NaN) || !NvMsvtScore.DRA.Equals(Double.NaN) ||
                !NvMsvtScore.DRV.Equals(Double.NaN) || !NvMsvtScore.PA.Equals(Double.NaN) ||
                !NvMsvtScore.FR.Equals(Double.NaN))
            {
                // Poor effort here sets only the check-chance flag; there is no
                // FR-probably-invalid flag. No check is made that IR, DR or CNS are present before
                // A1 is tested.
                if (NvMsvtScore.PoorEffort)
                {
                    _nvMsvtCheckChancePoorEffort = true;
                }
                else
                {
                    // The check-chance flag for A1 is set on entering this branch, whatever A1
                    // returns.
                    _nvMsvtCheckChanceA1 = true;
                    if (!NvMsvtScore.BoolA1)
                    {
                        _nvMsvtCheckChanceA1 = true;
                        _nvMsvtA1A2 = true;
                        if (!NvMsvtScore.BoolA2)
                        {
                            _nvMsvtA2PassEasy = true;
                            // FR=70 sets the greater-than-70 pair and FR=69 the less-than-70 pair.
                            // A comparison with NaN is false, so a missing FR also takes the else
                            // branch.
                            if (NvMsvtScore.FR >= 70)
                            {
                                _nvMsvtPassEasyFRGreater70 = true;
                                _nvMsvtFRGreater70NormRange = true;
                            }
                            else
                            {
                                _nvMsvtPassEasyFRLess70 = true;
                                _nvMsvtFRLess70WeakMem = true;
                            }
                        }
                        else
                        {
                            // A2 true after A1 false is the second way to fail A. Both failure
                            // routes set _nvMsvtFailA, so the B analysis below runs for either
                            // one.
                            _nvMsvtA2FailA = true;
                            _nvMsvtFailA = true;
                        }
                    }
                    else
                    {
                        _nvMsvtA1FailA = true;
                        _nvMsvtFailA = true;
                    }
                }

            // The eight tests below cover every combination of B1, B2 and B3, so exactly one of
            // them matches. The flag it sets counts the true B checks. For example, B1=true,
            // B2=false, B3=true has two true checks and sets _nvMsvtFailAFail2.
            if (_nvMsvtFailA)
                {
                    if (NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail3 = true;
                        }

                        if (NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && !NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail2 = true;
                        }

                        if (NvMsvtScore.BoolB1 && !NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail2 = true;
                        }

                        if (!NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail2 = true;
                        }

                        if (NvMsvtScore.BoolB1 && !NvMsvtScore.BoolB2 && !NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail1 = true;
                        }

                        if (!NvMsvtScore.BoolB1 && NvMsvtScore.BoolB2 && !NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail1 = true;
                        }

                        if (!NvMsvtScore.BoolB1 && !NvMsvtScore.BoolB2 && NvMsvtScore.BoolB3)
                        {
                            _nvMsvtFailAFail1 = true;
                        }

                        if (!NvMsvtScore.BoolB1 && !NvMsvtScore.BoolB2 && !NvMsvtScore.BoolB3)
                        {
                            // All three B checks false is the zero count.
                            _nvMsvtFailAFail0 = true;
                        }

                        //Calc

                        if (_nvMsvtFailAFail3)
                        {
                            // Each count flag is copied to its matching Analysis flag. Only one
                            // count flag can be set by the tests above in a single call, so at
                            // most one Analysis flag is set per call.
                            _nvMsvtFail3Analysis = true;
                        }

                        if (_nvMsvtFailAFail2)
                        {
                            _nvMsvtFail2Analysis = true;
                        }

                        if (_nvMsvtFailAFail1)
                        {
                            _nvMsvtFail1Analysis = true;
                        }

                        if (_nvMsvtFailAFail0)
                        {
                            _nvMsvtFail0Analysis = true;
                        }
                    }
            }
            // The DONE entry is written on every route, including the one where no score was
            // present.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
    }
}
