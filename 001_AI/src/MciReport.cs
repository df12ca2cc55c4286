/*
 * Builds the MCI report into the Interpretation form's rich text box, all within one constructor
 * call. It first loads two comparison groups, sets their z-scores from the patient's MciScore and
 * averages their means and SDs. Then it creates nine section objects, each cutting its own block
 * out of the RTF template and filling its placeholders, and queues them in report order. Ticked
 * sections, or all of them when the All box is ticked, are appended one after another. The score
 * placeholders are then filled across the whole box, directive blocks are deleted and every marker
 * token is stripped last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALRELIO.Contracts.Resources;
using Shared;

namespace AI
{
    class MciReport
    {
        private readonly MciScore _mciScore;
        private CompGroupMci _groupHealthyAdultsNonPsych;
        private CompGroupMci _groupSevereTBI;
        /// <summary>
        /// NaN until the constructor averages the healthy-adults group, since readonly fields may
        /// still be assigned there. Sections read it through HealthyAdults_Mean while they are
        /// built, so the group must be loaded first.
        /// </summary>
        private readonly double _healthyAdultsMean = double.NaN;
        private readonly double _healthAdultsSD = double.NaN;
        /// <summary>
        /// The plausible and implausible figures are fixed in code, not taken from the group
        /// database like the overall mean and SD.
        /// </summary>
        private readonly double _healthyAdults_PlausibleMean = 10.1;
        private readonly double _healthyAdults_PlausibleSD = 10;
        private readonly double _healthyAdults_ImplausibleMean = 4.3;
        private readonly double _healthyAdults_ImplausibleSD = 5;
        private readonly double _severeTBIMean = double.NaN;
        private readonly double _severeTBISD = double.NaN;
        private readonly double _severeTBI_PlausibleMean = 22.8;
        private readonly double _severeTBI_PlausibleSD = 20;
        private readonly double _severeTBI_ImplausibleMean = 10.3;
        private readonly double _severeTBI_ImplausibleSD = 10;
        /// <summary>
        /// Sections in report order; the queue is only enumerated, never dequeued, so both loops
        /// below see all nine.
        /// </summary>
        private readonly Queue<MciReportSection> _reportSectionsList = new Queue<MciReportSection>();
        private readonly List<string> _identifiersList = new List<string>();
        private readonly AIGroupsDB_Mci _aiGroupsDB_Mci = new AIGroupsDB_Mci();
        protected AIGroupsDB _aiGroupsDB;

        /// <summary>
        /// Read by every section's base constructor through IsCondensed, so it is set before any
        /// section is built.
        /// </summary>
        private bool _isCondensed;
        private readonly MciRtfParser _mciRtfParser;

        public double HealthyAdults_Mean
        {
            get { return _healthyAdultsMean; }
        }

        public double HealthyAdults_SD
        {
            get { return _healthAdultsSD; }
        }

        public double HealthyAdults_PlausibleMean
        {
            get { return _healthyAdults_PlausibleMean; }
        }

        public double HealthyAdults_PlausibleSD
        {
            get { return _healthyAdults_PlausibleSD; }
        }

        public double HealthyAdults_ImplausibleMean
        {
            get { return _healthyAdults_ImplausibleMean; }
        }

        public double HealthyAdults_ImplausibleSD
        {
            get { return _healthyAdults_ImplausibleSD; }
        }

        public double SevereTBI_Mean
        {
            get { return _severeTBIMean; }
        }

        public double SevereTBI_SD
        {
            get { return _severeTBISD; }
        }

        public double SevereTBI_PlausibleMean
        {
            get { return _severeTBI_PlausibleMean; }
        }

        public double SevereTBI_PlausibleSD
        {
            get { return _severeTBI_PlausibleSD; }
        }

        public double SevereTBI_ImplausibleMean
        {
            get { return _severeTBI_ImplausibleMean; }
        }

        public double SevereTBI_ImplausibleSD
        {
            get { return _severeTBI_ImplausibleSD; }
        }

        public CompGroupMci GroupHealthyAdultsNonPsych
        {
            get { return _groupHealthyAdultsNonPsych; }
            set { _groupHealthyAdultsNonPsych = value; }
        }

        public CompGroupMci GroupSevereTBI
        {
            get { return _groupSevereTBI; }
            set { _groupSevereTBI = value; }
        }

        public bool IsCondensed
        {
            get { return _isCondensed; }
            set { _isCondensed = value; }
        }

        /// <summary>
        /// Placeholder tokens in the template, each replaced by a score formatted to one decimal.
        /// </summary>
        public const String MEAN_OF_ALL_SCALES = "[MeanOfAllScales]";
        public const String MEAN_9 = "[Mean9]";
        public const String V_GMP = "[V_GMP]";
        public const String V_NIP = "[V_NIP]";
        public const String V_VSMP = "[V_VSMP]";
        public const String V_VMP = "[V_VMP]";
        public const String V_PIM = "[V_PIM]";
        public const String V_MIW = "[V_MIW]";
        public const String V_IRM = "[V_IRM]";
        public const String V_ACB = "[V_ACB]";
        public const String V_AAB = "[V_AAB]";

        /// <summary>
        /// Match the literal words the healthy-adults section writes into its above/below
        /// placeholder.
        /// </summary>
        public const String ABOVE = "above";
        public const String BELOW = "below";

        public const String TO_BE_REMOVED = "[TO_BE_REMOVED]";

        /// <summary>
        /// Block markers. DIRECTIVE blocks are deleted together with their content. In condensed
        /// mode, the span from one [END_CONDENSED] to the next [CONDENSED] is cut.
        /// </summary>
        public const String DIRECTIVE_START = "[DIRECTIVE]";
        public const String END_DIRECTIVE = "[END_DIRECTIVE]";
        public const String START_CONDENSED = "[CONDENSED]";
        public const String END_CONDENSED = "[END_CONDENSED]";

        public const String RPRT_SCTN_HEADER = "MCI Report";
        public const String RPRT_SCTN_OVERALL = "Overall memory complaints and levels of effort on Symptom Validity Tests";
        public const String RPRT_SCTN_HEALTHYADULTS = "Overall level of memory complaints relative to healthy adults";
        public const String RPRT_SCTN_PATIENTGROUPS = "Overall level of memory complaints relative to patient groups (Weighted Average values)";
        public const String RPRT_SCTN_SEVERETBI = "Overall level of memory complaints relative to patients with severe TBI and other neurological diseases";
        public const String RPRT_SCTN_PLAUSIBILITY = "Scores on plausible and implausible subscales of the MCI";
        public const String RPRT_SCTN_TOP4SCALES = "Top four scale scores";
        public const String RPRT_SCTN_NOTABLEITEMS = "Notable items endorsed";
        public const String RPRT_SCTN_ZSCORES = "Z-score table";

        /// <summary>
        /// Section ids; MciReportSection wraps each as [SECTION id] and [END_SECTION id], e.g.
        /// [SECTION OVERALL] ... [END_SECTION OVERALL].
        /// </summary>
        public const String RPRT_SCTN_HEADER_ID = "HEADER";
        public const String RPRT_SCTN_OVERALL_ID = "OVERALL";
        public const String RPRT_SCTN_HEALTHYADULTS_ID = "HEALTHY_ADULTS";
        public const String RPRT_SCTN_PATIENTGROUPS_ID = "PATIENT_GROUPS";
        public const String RPRT_SCTN_SEVERETBI_ID = "SEVERE_TBI";
        public const String RPRT_SCTN_PLAUSIBILITY_ID = "PLAUSIBILITY";
        public const String RPRT_SCTN_TOP4SCALES_ID = "TOP_4_SCALES";
        public const String RPRT_SCTN_NOTABLEITEMS_ID = "NOTABLE_ITEMS";
        public const String RPRT_SCTN_ZSCORES_ID = "Z-SCORES";

        public const String FILENAME = "Mci_Report.rtf";
        /// <summary>
        /// Built once when the type is initialized; every section loads this same file in its own
        /// constructor.
        /// </summary>
        public static String MCI_REPORT_FILEPATH = Path.Combine(Path.Combine(StringConstants.AICommonPath, "RTF_Files"), FILENAME);

        private readonly MciReportSection _rprtSctnHeader;
        private readonly MciReportSection _rprtSctnOverall;
        private readonly MciReportSection _rprtSctnHealthyAdults;
        private readonly MciReportSection _rprtSctnPatientGroups;
        private readonly MciReportSection _rprtSctnSevereTbi;
        private readonly MciReportSection _rprtSctnPlausibility;
        private readonly MciReportSection _rprtSctnTop4Scales;
        private readonly MciReportSection _rprtSctnNotableItems;
        private readonly MciReportSection _rprtSctnZScores;

        public MciReport(MciScore mciScore, Interpretation frmInterpret, bool isCondensed)
        {
            _mciScore = mciScore;
            // Every later replace and remove call below goes through this parser on the form's
            // box.
            _mciRtfParser = new MciRtfParser(frmInterpret.rchTxtMciReport);
            _isCondensed = isCondensed;

            _groupHealthyAdultsNonPsych = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "42 Healthy adult volunteers, mean age 45, mean years of education 15 (non-psychologists)");
            _groupHealthyAdultsNonPsych.SetMciZScores(_mciScore);
            // Averages the group's Means and, separately, its StdDevs, giving the single mean and
            // SD that the healthy-adults section compares against.
            _healthyAdultsMean = Util.GetAverage(_groupHealthyAdultsNonPsych.Means);
            _healthAdultsSD = Util.GetAverage(_groupHealthyAdultsNonPsych.StdDevs);

            _groupSevereTBI = (CompGroupMci)_aiGroupsDB_Mci.GetGroupByName("MCI", "21 severe TBI, mean GCS 5, abnormal CT scan, 12 years education, pass WMT (Dr. Halvorsen)");
            _groupSevereTBI.SetMciZScores(_mciScore);
            // Same steps for the severe TBI group, whose averages feed SevereTBI_Mean and
            // SevereTBI_SD.
            _severeTBIMean = Util.GetAverage(_groupSevereTBI.Means);
            _severeTBISD = Util.GetAverage(_groupSevereTBI.StdDevs);

            // The header gets index 0 and no checkbox, while the others get 1 to 8 and their form
            // checkboxes. Each constructor reads this report's properties, which is why the
            // averages above come first.
            _rprtSctnHeader = new MciReportSectionHeader(this, mciScore, frmInterpret, RPRT_SCTN_HEADER, RPRT_SCTN_HEADER_ID, 0, null, isCondensed);
            _rprtSctnOverall = new MciReportSectionOverall(this, mciScore, RPRT_SCTN_OVERALL, RPRT_SCTN_OVERALL_ID, 1, frmInterpret.chkMci_Overall);
            _rprtSctnHealthyAdults = new MciReportSectionHealthyAdults(this, mciScore, RPRT_SCTN_HEALTHYADULTS, RPRT_SCTN_HEALTHYADULTS_ID, 2, frmInterpret.chkMci_HealthyAdults);
            _rprtSctnPatientGroups = new MciReportSectionPatientGroups(this, mciScore, RPRT_SCTN_PATIENTGROUPS, RPRT_SCTN_PATIENTGROUPS_ID, 3, frmInterpret.chkMci_PatientGroups);
            _rprtSctnSevereTbi = new MciReportSectionSevereTbi(this, mciScore, RPRT_SCTN_SEVERETBI, RPRT_SCTN_SEVERETBI_ID, 4, frmInterpret.chkMci_SevereTBI);
            _rprtSctnPlausibility = new MciReportSectionPlausibility(this, mciScore, RPRT_SCTN_PLAUSIBILITY, RPRT_SCTN_PLAUSIBILITY_ID, 5, frmInterpret.chkMci_Plausibility);
            _rprtSctnTop4Scales = new MciReportSectionTop4Scales(this, mciScore, RPRT_SCTN_TOP4SCALES, RPRT_SCTN_TOP4SCALES_ID, 6, frmInterpret.chkMci_Top4Scales);
            _rprtSctnNotableItems = new MciReportSectionNotableItems(this, mciScore, RPRT_SCTN_NOTABLEITEMS, RPRT_SCTN_NOTABLEITEMS_ID, 7, frmInterpret.chkMci_Notable);
            _rprtSctnZScores = new MciReportSectionZScores(this, mciScore, RPRT_SCTN_ZSCORES, RPRT_SCTN_ZSCORES_ID, 8, frmInterpret.chkMci_ZScores);

            _reportSectionsList.Enqueue(_rprtSctnHeader);
            _reportSectionsList.Enqueue(_rprtSctnOverall);
            _reportSectionsList.Enqueue(_rprtSctnHealthyAdults);
            _reportSectionsList.Enqueue(_rprtSctnPatientGroups);
            _reportSectionsList.Enqueue(_rprtSctnSevereTbi);
            _reportSectionsList.Enqueue(_rprtSctnPlausibility);
            _reportSectionsList.Enqueue(_rprtSctnTop4Scales);
            _reportSectionsList.Enqueue(_rprtSctnNotableItems);
            _reportSectionsList.Enqueue(_rprtSctnZScores);

            foreach (var mciReportSection in _reportSectionsList)
            {
                // A section goes into the box when its own checkbox or chkMci_All is ticked.
                // Otherwise the parser is asked to cut from the section's start marker to the next
                // [END_SECTION prefix in the form's box.
                if (!mciReportSection.IsSelected && !frmInterpret.chkMci_All.Checked)
                {
                    _mciRtfParser.RemoveTextBetweenIdentifiersOnce(mciReportSection.SectionStartIdentifier, "[END_SECTION ");
                }
                else
                {
                    // An empty selection at the very end makes the SelectedRtf assignment append,
                    // so sections land in queue order without replacing existing text.
                    frmInterpret.rchTxtMciReport.Select(frmInterpret.rchTxtMciReport.TextLength, 0);
                    frmInterpret.rchTxtMciReport.SelectedRtf = mciReportSection.RichTextBoxSection.Rtf;
                }
            }
            // [MeanOfAllScales] takes the parser's default formatting, while [Mean9] gets the same
            // value in 11-point Times New Roman and the parser's default colour.
            _mciRtfParser.ReplaceIdentifiersWithText(MEAN_OF_ALL_SCALES, Util.To1DecimalPoint(_mciScore.MeanAllScales));
            _mciRtfParser.ReplaceIdentifiersWithText(MEAN_9, Util.To1DecimalPoint(_mciScore.MeanAllScales), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);

            // One placeholder per scale; e.g. a GMP score of 12.34 fills [V_GMP] with
            // Util.To1DecimalPoint(12.34).
            _mciRtfParser.ReplaceIdentifiersWithText(V_GMP, Util.To1DecimalPoint(_mciScore.GMP), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_NIP, Util.To1DecimalPoint(_mciScore.NIP), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_VSMP, Util.To1DecimalPoint(_mciScore.VSMP), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_VMP, Util.To1DecimalPoint(_mciScore.VMP), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_PIM, Util.To1DecimalPoint(_mciScore.PIM), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_MIW, Util.To1DecimalPoint(_mciScore.MIW), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_IRM, Util.To1DecimalPoint(_mciScore.IRM), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_ACB, Util.To1DecimalPoint(_mciScore.ACB), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);
            _mciRtfParser.ReplaceIdentifiersWithText(V_AAB, Util.To1DecimalPoint(_mciScore.AAB), new Font("Times New Roman", 11), MciRtfParser.DEFAULT_COLOR);

            // Removes every DIRECTIVE block, not only the first, once all placeholders are filled.
            _mciRtfParser.RemoveTextBetweenIdentifiersAll(DIRECTIVE_START, END_DIRECTIVE);

            // Collects each section's start and end markers plus the directive and condensed
            // markers, and removes these tokens last, after every step that locates text by them.
            foreach (var mciReportSection in _reportSectionsList)
            {
                _identifiersList.Add(mciReportSection.SectionStartIdentifier);
                _identifiersList.Add(mciReportSection.SectionEndIdentifier);
            }
            _identifiersList.Add(DIRECTIVE_START);
            _identifiersList.Add(END_DIRECTIVE);
            _identifiersList.Add(START_CONDENSED);
            _identifiersList.Add(END_CONDENSED);
            _mciRtfParser.RemoveIdentifiers(_identifiersList);
        }
    }
}
