/*
 * Builds a read-only report window for one test result. The constructor loads a rich-text template
 * from the shared RTF folder, then picks a branch by the exact title string: it either appends
 * paragraphs chosen from the WMT, MSVT and NV-MSVT scores held by the Interpretation form, or
 * fills "(enter value)" markers in the template. Appended text goes through AppendColoredText,
 * which colors and sizes only the fragment it added. When the text is finished,
 * PrepareRchTxtBox2ForPrinting copies it into the hidden second box below a header line. The print
 * handlers page through that copy: checkPrint carries the next character index from one PrintPage
 * call to the next, and BeginPrint resets it. The print, preview and page-setup dialogs all share
 * printDocument1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using GradientForms;
using VALRELIO.Contracts.Resources;
using Shared;
using log4net;
using System.Reflection;
using log4net.Appender;
using System.Diagnostics;
using System.Data.SqlServerCe;
using System.IO;
using File = System.IO.File;
using Path = System.IO.Path;

namespace AI
{
    public partial class Details : BaseFormGradient
    {
        #region Members

        /// <summary>
        /// One logger for the whole class, named after the Details type. Each method writes STARTED
        /// and DONE entries through it, and AppendColoredText also logs every fragment at debug
        /// level, so debug logging records the full report text piece by piece.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Members

        #region Properties

        /// <summary>
        /// The patient's ToString() is used twice: in the window caption, and upper-cased in the
        /// header that goes above the printed copy.
        /// </summary>
        private readonly Patient _currentPatient;
        /// <summary>
        /// Title kept beyond the constructor because PrepareRchTxtBox2ForPrinting works out from it
        /// the test name (WMT, MSVT or NV-MSVT) shown in the printed header.
        /// </summary>
        private readonly string _title;
        /// <summary>
        /// Template file name relative to the RTF_Files folder. It is kept for the load and error
        /// log entries.
        /// </summary>
        private readonly string _fileName;
        /// <summary>
        /// The three score objects come from the Interpretation form once, in the constructor. They
        /// are read-only from then on. The constructor reads them to choose and fill paragraphs,
        /// and Details_Load logs their subtest values.
        /// </summary>
        private readonly WmtScore _wmtScore;
        private readonly MsvtScore _msvtScore;
        /// <summary>
        /// NV-MSVT scores. Besides IR, DR, CNS, PA and FR, this object supplies DRA, DRV, the B1 to
        /// B3 values, BoolA1 and BoolA2, and the summed IR+DR, DRA+DRV and four-subtest totals with
        /// their percentages.
        /// </summary>
        private readonly NvScore _nvMsvtScore;
        /// <summary>
        /// Age, education and gender for the WMT T-score paragraph. It may be null, in which case
        /// the summary appends an italic notice instead. Unlike the score fields it is writable,
        /// and the constructor raises an Age of 18 or 19 to 20 on this object.
        /// </summary>
        private Wmt_TScore _wmtTScore;
        /// <summary>
        /// Plain pass-through to _wmtTScore with no checks. The constructor sets it through this
        /// property, and null is accepted.
        /// </summary>
        public Wmt_TScore WmtTScore
        {
            get { return _wmtTScore; }
            set { _wmtTScore = value; }
        }

        #endregion Properties

        #region CTORS

        /// <summary>
        /// Initializes a new instance of the <see cref="Details"/> class.
        /// </summary>
        /// <param name="title">The title.</param>
        /// <param name="rtfFileName">Name of the RTF file.</param>
        /// <param name="frmInterpret">The FRM interpret.</param>
        public Details(string title, string rtfFileName, Interpretation frmInterpret)
        {
            // Logs the title and the file name together, so each opened report can be matched to
            // its template in the log.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + title + @", " + rtfFileName);
            // Must run before any use of rchTxtBox, printPreviewDialog1 or the other designer
            // controls below, because it is what creates them.
            InitializeComponent();

            // The Interpretation form must already hold a patient. ToString() is called on it
            // three lines below, before the try block, so a null here throws outside the error
            // handling that closes the window.
            _currentPatient = frmInterpret.CurrentPatient;
            _title = title;

            // The window caption is the patient's text, a spaced dash and the title, for example
            // "<patient> - Wmt Summary".
            Text = _currentPatient.ToString() + @" - " + title;

            _fileName = rtfFileName;

            // The three score objects are taken here and read by every branch below. No branch
            // checks them for null, and Details_Load dereferences all three, so each must be set
            // even when the report concerns only one test.
            _wmtScore = frmInterpret.WmtScore;
            _msvtScore = frmInterpret.MsvtScore;
            _nvMsvtScore = frmInterpret.NvMsvtScore;

            // Set through the property. A null value is allowed and leads the WMT summary to its
            // notice branch instead of the T-score calculation.
            WmtTScore = frmInterpret.WmtTScore;

            // Sets black as the insertion color before the template is loaded. Each appended
            // fragment then sets its own color explicitly.
            rchTxtBox.SelectionColor = Color.Black;

            // The preview dialog is created by the designer at 400 by 300. Maximizing it here
            // makes every preview open at full size, like this form.
            printPreviewDialog1.WindowState = FormWindowState.Maximized;

            // Everything from loading the template to preparing the print copy is in one try
            // block. A failure in any branch is therefore reported as a load error, logged, and
            // followed by closing the window.
            try
            {
                // The path is AICommonPath + "//RTF_Files//" + the file name. LoadFile replaces
                // the whole content of the box with the template, and the branches below either
                // append after it or edit markers inside it. A missing file or one held open
                // elsewhere throws into the catch below.
                rchTxtBox.LoadFile(StringConstants.AICommonPath + @"//RTF_Files//" + _fileName);

                Log.Info(@"   Loaded rtf file: " + _fileName);

                // Branches are chosen by exact, case-sensitive title comparison. A title that
                // matches no branch still gets the template, the print copy and the caret reset
                // that follow the chains.
                if (title.Equals("Wmt Summary"))
                {
                    #region WMT SUMMARY

                    // The three criterion paragraphs test !CritA, CritA && !CritB, and CritA &&
                    // CritB. These cases are mutually exclusive and cover every combination, so
                    // exactly one of them is appended.
                    if (!_wmtScore.CritA)
                    {
                        AppendColoredText(
                            "\nThis person has scored above the cut-offs on IR, DR & CNS, which usually suggests good effort and reliable test scores. The MC, PA and FR scores may be interpreted relative to appropriate comparison groups. The IR, DR and CNS scores do not indicate poor effort and these scores are typically associated with valid test data.",
                            Color.Black);
                    }

                    // Criterion A met without B: five paragraphs are appended in order. Each after
                    // the first starts with two line breaks, so they form separate paragraphs in
                    // the box.
                    if (_wmtScore.CritA && !_wmtScore.CritB)
                    {
                        AppendColoredText(
                            "\nThis person has scored at or below the cut-offs on IR, DR &/or CNS, which can suggest poor effort and unreliable test scores. However, in this case, criterion B is not met because the easy-hard difference is at least 30 points.  This profile can be found in people with genuine severe memory impairment, similar to that seen in people with dementia. This type of profile was also reported in three people with bilateral hippocampal damage and amnesia, in which the easy-hard difference was reported to be 54.3 points (Naomi Goodrich-Hunsaker and Ramona Hopkins, 2009, Neuropsychology, 2009, 23, 4, 529-534).",
                            Color.Black);

                        // Shown only with the previous paragraph. Together they lead to the advice
                        // below about testing with the MSVT or NV-MSVT.
                        AppendColoredText(
                            "\n\nEither passing criterion A or meeting criterion A but not meeting B was found in 95% of cases or more in several dementia samples. That is, meeting both A (low IR, DR & CNS) and B (easy-hard difference too small) has high specificity in genuinely severely impaired people. However, the sensitivity of this combination in known simulators is relatively low. That is, some simulators can mimic a possible dementia profile.",
                            Color.Black);

                        AppendColoredText(
                            "\n\nIf the person meets criterion A but not B, they have a “possible dementia profile” or GMIP (genuine memory impairment profile) on the WMT but the possibility of a false negative for poor effort should be considered. The assumption of good effort but severe impairment should only be made if the person’s clinical presentation, history and diagnosis are consistent with the level of memory impairment found in people with dementia.",
                            Color.Black);

                        AppendColoredText(
                            "\n\nAre you prepared to diagnose dementia or an equivalent condition (e.g. severe memory deficits from bilateral hippocampal damage)?  If not, poor effort probably needs to be concluded. If you are entertaining the possibility of dementia or an equivalent disease, sufficient to cause low scores on IR, DR or CNS, this could have very serious implications for the person. For example the person might need guardianship and trusteeship; medical facilities and accommodation for dementia patients may be provided; the person (and family) may be told that work is not possible and disability benefits may be made available. These steps would be inappropriate and potentially harmful to the client and his/her family if the person is actually feigning impairment.",
                            Color.Black);

                        AppendColoredText(
                            "\n\nThe risk of a false negative for poor effort can be reduced and sensitivity to poor effort can be increased without significantly reducing specificity. This can be achieved by testing the person with the MSVT or the NV-MSVT and preferably both.",
                            Color.Black);
                    }

                    // Both criteria met: a single paragraph is appended, and no advice about
                    // further tests follows.
                    if (_wmtScore.CritA && _wmtScore.CritB)
                    {
                        AppendColoredText(
                            "\nCriterion A is met because there is at least one score at or below the cut-offs on IR, DR or CNS, which usually suggests poor effort and unreliable test scores. Criterion B is also met because the easy-hard difference is less than 30. This pattern usually indicates that test results are unreliable and do not reflect the person’s optimal capability when motivated to do well.",
                            Color.Black);
                    }

                    // Section heading appended in bold at 16 points through the four-argument
                    // overload. The body text around it uses the 14-point default of the
                    // two-argument overload.
                    AppendColoredText("\n\n\n\nHow to interpret the MC and PA results: ", Color.Black,
                                      FontStyle.Bold, 16);

                    // This explanatory sentence is appended whatever the MC and PA scores are. It
                    // introduces the blue link that follows.
                    AppendColoredText(
                        "\n\nFor a general discussion of how to interpret the MC and PA subtests as effort measures or as ability measures, please click on this link or copy and paste the link into the address bar of your internet browser.",
                        Color.Black);

                    // The address is only colored blue here. Whether it becomes clickable depends
                    // on the control's link detection, and clicks go to rchTxtBox_LinkClicked,
                    // which first looks for a local copy of that file name.
                    AppendColoredText("\nhttp://reference.example/Interpreting_MC_&_PA_subtests.doc",
                                      Color.Blue);

                    // The cut-offs are 70 for MC and 50 for PA, and a score equal to the cut-off
                    // counts as a fail. Example: MC 72.5 with PA 50 fails this test, and the next
                    // test (MC at or below 70) also fails, so nothing from this chain is appended;
                    // the PA of 50 is handled by the separate PA block further down.
                    if (_wmtScore.MC > 70.0 && _wmtScore.PA > 50.0)
                    {
                        // Both scores pass: three paragraphs point to comparison groups and to the
                        // reporting tool. No score value is printed in this case.
                        AppendColoredText(
                            "\n\nIn the current case, the MC and PA scores are both above the cut-offs below which poor effort would be suspected. 70% or lower would be a “fail” on MC and 50% or lower would be a “fail” on PA. This does not necessarily mean that the current results are valid. To interpret the MC and PA subtest scores, as well as the FR and LDFR scores, refer to relevant comparison groups.",
                            Color.Black);

                        AppendColoredText(
                            "\n\nYou may look at the WMT profile of this case using the graph function in this program (AI) and selecting appropriate comparison groups. Bear in mind that the MC and PA subtests are (a) much easier than the FR and LDFR subtests and (b) harder than the IR and DR subtests. We expect these facts to be reflected in the scores on MC and PA relative to FR and LDFR.",
                            Color.Black);

                        AppendColoredText(
                            "\n\nFor more detailed analysis, taking account of both the means and the standard deviations of scores in comparison groups, you may use REPORTING, REPORT BUILDER in the WMT program. This will show you how this person scored in terms of standard deviations above or below the mean of selected groups (Z-scores).",
                            Color.Black);
                    }
                    else if (_wmtScore.MC <= 70.0)
                    {
                        // Reached when MC is 70 or lower, whatever PA is. The MC score is inserted
                        // twice in blue, each time formatted with Util.To2DecimalPoints, inside
                        // black sentences.
                        AppendColoredText(
                            "\n\nMultiple Choice (MC): This is a relatively easy subtest and in some cases it can be used as a supplementary effort measure. Compare this person’s score of ",
                            Color.Black);

                        // Each value is appended as its own fragment so it can be blue while the
                        // sentences around it stay black.
                        AppendColoredText(Util.To2DecimalPoints(_wmtScore.MC), Color.Blue);

                        AppendColoredText(
                            @"% on the MC subtest with the mean score of 81% correct (SD 12.4) in the group of neurological patients with impaired memory listed in the WMT program. These cases were selected because they had a neurological diagnosis, such as stroke, brain tumor, ruptured aneurysm or M.S. and were mostly disabled from work. In addition, they displayed impaired verbal memory on the original CVLT free recall trials.",
                            Color.Black);

                        // The literal begins with two line breaks inside a verbatim string, which
                        // serve as the paragraph gap in place of "\n\n".
                        AppendColoredText(
                            @"

In order for a person to score 70% or lower on the very easy MC subtest, he or she would have to be more impaired than the average neurological outpatient with impaired verbal memory. A person would have to be very severely impaired indeed if they scored more than two standard deviations below the mean from this group (i.e. 56% or lower).",
                            Color.Black);

                        AppendColoredText(@"

In this case, the MC subtest score is ", Color.Black);

                        // The same MC value again, formatted the same way, so both mentions read
                        // identically.
                        AppendColoredText(Util.To2DecimalPoints(_wmtScore.MC), Color.Blue);

                        AppendColoredText(
                            @"% correct. This is at or below the cut-off of 70% correct. It is very rare for such a low score to be valid, unless the person has a diagnosis of dementia or severe mental retardation. Scores which are this low are either a function of poor effort or they reflect extremely severe impairment, similar to that seen in dementia of an Alzheimer’s type.",
                            Color.Black);

                        AppendColoredText(@"

The mean MC score from the early dementia group listed in the WMT program was 43% correct (SD 20.3) and the mean MC score from the advanced dementia group was 27.5% (SD 12.9). Thus, valid scores below 70% correct can occur in people with various types of dementia.  Are you prepared to diagnose dementia and treat the patient accordingly?", Color.Black);

// The closing advice paragraphs repeat those of the passing branch, rephrased to refer to the MC
// score.
AppendColoredText(
@"

Please select relevant comparison groups from those listed in the WMT program and listed in the AI program under ‘WMT graph’. Judge the data in this single case, including the MC score, relative to those comparison groups. You may look at the WMT profile of this case using the graph function in this program (AI) and selecting appropriate comparison groups. Bear in mind that the MC and PA subtests are (a) much easier than the FR and LDFR subtests and (b) harder than the IR and DR subtests. We expect these facts to be reflected in the scores on MC and PA relative to FR and LDFR. ",
Color.Black);            

AppendColoredText(
@"

For more detailed analysis, taking account of both the means and the standard deviations of scores in comparison groups, you may use REPORTING, REPORT BUILDER in the WMT program. This will show you how this person scored in terms of standard deviations above or below the mean of selected groups (Z-scores).",
Color.Black);
                    }
                    
                    // Inconsistency note for a low MC. It is appended only when MC is at most 70
                    // and FR or LDFR is above 36. A NaN LDFR never satisfies "> 36", so when LDFR
                    // was not given only FR can trigger the note.
                    if ((_wmtScore.FR > 36) || (_wmtScore.LDFR > 36))
                    {
                        if (_wmtScore.MC <= 70.0)
                        {
                            this.AppendColoredText(
                                @"

Although the MC score is well below the mean from neurological patients with impaired memory, this person has scored above the mean from the latter group on at least one of the most difficult WMT subtests (FR = ", 
                                Color.Black);

                            // FR is printed unconditionally here, so when only LDFR exceeded 36
                            // the printed FR value will be 36 or lower.
                            this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.FR),
                                Color.Blue);

                            this.AppendColoredText(@"; LDFR =",
                                Color.Black);

                            // NaN marks an LDFR subtest that was not given. In that case the words
                            // 'not given' are printed instead of a formatted NaN.
                            if (Double.IsNaN(_wmtScore.LDFR))
                            {
                                this.AppendColoredText("'not given'", Color.Blue);
                            }
                            else
                            {
                                this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.LDFR),
                                    Color.Blue);
                            }
                            
                            // Closes the parenthesis opened before the FR value, whichever LDFR
                            // form was printed.
                            this.AppendColoredText("). This suggests inconsistent effort.", Color.Black);
                        }
                    }
                    
					// PA fail block, mirroring the MC block above with a cut-off of 50. It runs
					// for any PA of 50 or lower, independently of the MC paragraphs, so both can
					// appear in one report.
					if (_wmtScore.PA <= 50.0)
					{
					    this.AppendColoredText(
					        "\n\nPaired Associates (PA): This is a relatively easy subtest and can be used in some cases as a supplementary effort measure.   Compare this person’s score of ",
					        Color.Black);
					    
					    this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.PA),
					        Color.Blue);

					    // Same structure as the MC text: the PA value is printed twice and
					    // compared with the impaired-memory group figures given in the text.
					    this.AppendColoredText(
					        @"% on the PA subtest with the mean score of 71% correct (SD 18) in the group of neurological patients with impaired memory listed in the WMT program. These cases were selected because they had a neurological diagnosis, such as stroke, brain tumor, ruptured aneurysm or M.S. and were mostly disabled from work. In addition, they displayed impaired verbal memory on the original CVLT free recall trials.",
					        Color.Black);
					
					    this.AppendColoredText(
					        @"

In order for a person to score 50% or lower on the very easy PA subtest, he or she would have to be more impaired than the average neurological outpatient with impaired verbal memory. A person would have to be very severely impaired indeed if they scored more than two standard deviations below the mean from this group (i.e. 34% or lower).",
					        Color.Black);
					
					    this.AppendColoredText(@"

In this case, the PA subtest score is ",
					        Color.Black);
					
					    this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.PA),
					        Color.Blue);

					    this.AppendColoredText(
					        @"% correct. This is at or below the cut-off of 50% correct. It is very rare for such a low score to be valid, unless the person has a diagnosis of dementia or severe mental retardation. Scores which are this low are either a function of poor effort or they reflect extremely severe impairment, similar to that seen in dementia of an Alzheimer’s type.",
					        Color.Black);
					
					    this.AppendColoredText(
					        @"

The mean PA score from the early dementia group listed in the WMT program was 34% correct (SD 15) and the mean PA score from the advanced dementia group was 22% (SD 15). Thus, valid PA scores below 50% correct can occur in people with various types of dementia.  Are you prepared to diagnose dementia and treat the patient accordingly?",
					        Color.Black);
					
AppendColoredText(
@"

Please select relevant comparison groups from those listed in the WMT program and listed in the AI program under ‘WMT graph’. Judge the data in this single case, including the PA score, relative to those comparison groups. You may look at the WMT profile of this case using the graph function in this program (AI) and selecting appropriate comparison groups. Bear in mind that the MC and PA subtests are (a) much easier than the FR and LDFR subtests and (b) harder than the IR and DR subtests. We expect these facts to be reflected in the scores on MC and PA relative to FR and LDFR.",
Color.Black);

AppendColoredText(
@"

For more detailed analysis, taking account of both the means and the standard deviations of scores in comparison groups, you may use REPORTING, REPORT BUILDER in the WMT program. This will show you how this person scored in terms of standard deviations above or below the mean of selected groups (Z-scores).",
Color.Black);
					}

					// The same FR or LDFR above 36 inconsistency note as for MC, here tied to a PA
					// of 50 or lower. When both MC and PA are low, the note appears twice, once
					// for each.
					if ((_wmtScore.FR > 36) || (_wmtScore.LDFR > 36))
					{
					    if (_wmtScore.PA <= 50.0)
					    {
					        this.AppendColoredText(
					            @"

Although the PA score is well below the mean from neurological patients with impaired memory, this person has scored above the mean from the latter group on at least one of the most difficult WMT subtests (FR = ",
					            Color.Black);
					    
					        this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.FR),
					            Color.Blue);

					        // Unlike the MC version of this label, this one ends with a space, so
					        // the LDFR value or 'not given' follows after a gap.
					        this.AppendColoredText(@"; LDFR = ",
                                Color.Black);

                            if (Double.IsNaN(_wmtScore.LDFR))
                            {
                                this.AppendColoredText("'not given'", Color.Blue);
                            }
                            else
                            {
                                this.AppendColoredText(Util.To2DecimalPoints(_wmtScore.LDFR),
                                    Color.Blue);
                            }
					        
					        this.AppendColoredText("). This suggests inconsistent effort.", Color.Black);
					    }
					}
					
					// Fires when PA exceeds MC by 20 points or more, for example PA 80 and MC 58
					// gives 22, while a gap of 19.99 does not. It is independent of whether either
					// score passed its cut-off.
					if ((_wmtScore.PA - _wmtScore.MC) >= 20.0)
					{
					    this.AppendColoredText(
					        @"

Note that, in this client, the MC score is at least 20 points lower than the PA score. This is quite rare in people with genuine impairment from dementia. Hypotheses to consider include (a) fluctuating effort and (b) high levels of impulsivity leading to a lowered score on MC than on PA.",
					        Color.Black);
					}

// Second bold 16-point section heading. The FR/LDFR interpretation text and the T scores follow
// under it.
AppendColoredText(
"\n\n\n\nInterpreting Free Recall and Long Delayed Free Recall scores: ",
Color.Black, FontStyle.Bold, 16);

AppendColoredText(
@"

If all indications point to a person’s test results being valid (e.g. passed criterion A or has GMIP consistent with diagnosis and history), we may interpret the free recall scores of the WMT in much the same way that we would interpret any memory test scores. One method is to compare the person's scores with those from the comparison groups in the WMT program or in the AI program (see graphs).",
Color.Black);

AppendColoredText(
@"

Anne Rienstra and colleagues reported WMT results from healthy adult volunteers in Archives of Clinical Neuropsychology (Reference Data for the Word Memory Test; 2009, 24, 255-262). The results from all subtests were presented in a table broken down in terms of education level (low, medium and high) and by age level (20-40, 41-65, 66-80).",
Color.Black);

AppendColoredText(
@"

Data from English and Dutch speakers were essentially the same and so the data were combined into one set. They presented regression equations for converting the FR and LDFR scores into T-scores for age and education level.",
Color.Black);

// This sentence ends with a colon and is followed either by the selected demographics with their T
// scores or by the italic notice.
AppendColoredText(@"

To calculate the T scores for FR and LDFR (if administered), the age, education level and gender of this client are required:",
Color.Black);

                    // T scores need the age, education and gender record. When it is null, an
                    // italic notice is appended instead and no formula is evaluated.
                    if (WmtTScore != null)
					{
						AppendColoredText( @"

Selected age: ", Color.Black);

						// Appending an empty string turns the numeric age into text for
						// AppendColoredText.
						AppendColoredText(WmtTScore.Age + "", Color.Blue);

                        // Ages 18 and 19 are displayed as entered and then replaced by 20, which
                        // the formulas below use. The assignment changes the WmtTScore object
                        // itself, so anything else holding that object also sees 20 afterwards.
                        if (WmtTScore.Age == 18 || WmtTScore.Age == 19)
						{
							AppendColoredText(" (Note: age 20 will be used to calculate the T score)", Color.Black);

							WmtTScore.Age = 20;
						}

                        AppendColoredText(@".
Selected education: ", Color.Black);

						AppendColoredText(WmtTScore.Education + "", Color.Blue);

						AppendColoredText(" years of formal education.", Color.Black);

						AppendColoredText(@"
Selected gender: ", Color.Black);

						// Gender code 2 prints Female and code 1 prints Male. Any other code
						// prints nothing, yet the same number still enters the LDFR formula
						// unchanged.
						if (WmtTScore.Gender == 2)
						{
							AppendColoredText("Female", Color.Blue);
						}
						else if (WmtTScore.Gender == 1)
						{
							AppendColoredText("Male", Color.Blue);
						}

						AppendColoredText(".", Color.Black);

						// FR T score is 50 + 10 × (FR − expected) / 13.7, where expected = 59.4 −
						// 0.31 × age + 1.4 × education. Example: age 40 and 12 years gives
						// expected 59.4 − 12.4 + 16.8 = 63.8, so FR 50 gives 50 + 10 × (−13.8 /
						// 13.7) ≈ 39.93.
						var wmtFr = 50.0 +
								 10.0 *
								 ((_wmtScore.FR - (59.4 - (0.31 * WmtTScore.Age) + (1.4 * WmtTScore.Education))) / 13.7);

						AppendColoredText(@"

The T score for FR in this case based on age and education is ", Color.Black);
						// Only the value formatted to two decimals is shown; the unrounded wmtFr
						// is not stored anywhere.
						AppendColoredText(Util.To2DecimalPoints(wmtFr), Color.Blue);

						// Scrolls the view to the text just appended. The caret is moved back to
						// the top once the report is complete.
						rchTxtBox.ScrollToCaret();

						// The LDFR T score is computed only when LDFR was given, that is, when it
						// is not NaN. Otherwise the FR T score is the last line of this section.
						if (!Double.IsNaN(_wmtScore.LDFR))
						{

							// LDFR T score is 50 + 10 × (LDFR − expected) / 14.9, where expected =
							// 51.2 − 0.37 × age + 1.76 × education + 4.78 × gender code. Example:
							// age 40, 12 years, code 2 gives 51.2 − 14.8 + 21.12 + 9.56 = 67.08,
							// so LDFR 45 gives 50 + 10 × (−22.08 / 14.9) ≈ 35.18.
							var ldfr = 50.0 +
								 10.0 *
								 ((_wmtScore.LDFR -
								   (51.2 - (0.37 * WmtTScore.Age) + (1.76 * WmtTScore.Education) +
									(4.78 * WmtTScore.Gender))) / 14.9);

							AppendColoredText(@"

The T score for LDFR in this case based on age, education and gender is ",
											  Color.Black);

							AppendColoredText(Util.To2DecimalPoints(ldfr), Color.Blue);

							rchTxtBox.ScrollToCaret();
						}
					}
					else
					{
						// Italic at 14 points through the three-argument overload. It uses "\r\n"
						// pairs where the other fragments use "\n" or verbatim breaks.
						AppendColoredText("\r\n\r\nAge, gender and education information has not been specified for this client.  T score analysis will be ignored.",
										  Color.Black, FontStyle.Italic);

						rchTxtBox.ScrollToCaret();
					}

					AppendColoredText(" ", Color.Black);

					// The caret goes to the end and then back to the start. The final position 0
					// matches what the other branches set before the text is copied for printing.
					rchTxtBox.Select(rchTxtBox.Text.Length, 0);
					rchTxtBox.Select(0, 0);

					#endregion WMT SUMMARY
                }
				else if (title.Equals("Wmt Patient Passed Chance"))
				{
					#region Wmt Patient Passed Chance

					// Bold 16-point question, followed by a blue 18-point Yes or No and the
					// explanation.
					AppendColoredText("\n\n\n\"Is any combination worse than chance?\"", Color.Black,
									  FontStyle.Bold, 16);

					// Yes when IR plus DR as a percentage of 80 items is 40 or lower: 32 of 80
					// correct gives exactly 40 and counts as Yes. The same test is repeated below
					// to pick the closing sentence and the extra paragraphs.
					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText("    Yes", Color.Blue, FontStyle.Bold, 18);
					}
					else
					{
						AppendColoredText("    No", Color.Blue, FontStyle.Bold, 18);
					}

                    // Fixed explanation of the 32/80 threshold, appended whatever the score is.
                    AppendColoredText(@"

For WMT IR and DR combined, there are 80 items. Each response has a 50-50 probability of being right by chance alone. A score of 32/80 (i.e. 40%) or lower is significantly worse than chance. That is, it would occur by chance alone less than 5 times out of 100 (p<.05).",
					                  Color.Black);

					AppendColoredText(@"

The sum of the raw IR and DR scores (i.e. number correct), expressed as a percentage of 80 (total responses) is ",
									  Color.Black);

					// The combined percentage is printed bare, and the sentence appended next
					// begins with the "%" sign.
					AppendColoredText(Util.To2DecimalPoints(_wmtScore.IRplusDR_pcent), Color.Blue);

					// Three bands: 40 or lower is worse than chance, above 40 and below 60 is in
					// the chance range, and 60 or higher is above chance. Example: 45 of 80 is
					// 56.25, in the chance range, and 48 of 80 is exactly 60, which counts as
					// above. A NaN percentage matches no band, so no sentence follows the value,
					// and the answer above shows No.
					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText("%.  This is worse than chance at the .05 level.", Color.Black);
					}
					else if (_wmtScore.IRplusDR_pcent > 40 && _wmtScore.IRplusDR_pcent < 60)
					{
						AppendColoredText("%.  This is in the chance range.", Color.Black);
					}
					else if (_wmtScore.IRplusDR_pcent >= 60)
					{
						AppendColoredText("%.  This is above the chance level.", Color.Black);
					}

					// The three explanatory paragraphs are appended only for a worse-than-chance
					// result, the same condition that produced Yes.
					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText(@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on WMT IR, DR or CNS (i.e. 37.5% to 62.5% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
										  Color.Black);

                        AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the WMT scores reported by Naomi Goodrich-Hunsaker and Ramona Hopkins in their paper on three people with bilateral hippocampal damage and profound amnesia (Neuropsychology, 2009, 23, 4, 529-534). Their mean scores on WMT IR, DR and CNS were respectively 90%, 88.3% & 87%. These scores are all well above the chance level and above the 82.5% cut-offs. All three cases failed to meet criterion A, meaning that none of their scores on the easy subtests was 82.5% or lower. Nevertheless, their memory was described as “profoundly impaired”, as shown partly by scores of 47% on MC, 38% on PA & 17.5% on FR.",
                            Color.Black);

						AppendColoredText(@"

If many people with “zero memory” from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
										  Color.Black);
					}

					// Leaves the caret at the start of the text before it is copied for printing.
					rchTxtBox.Select(0, 0);

					#endregion Wmt Patient Passed Chance
                }

				// This starts a new if-chain instead of continuing the one above, so the two WMT
				// titles already handled also pass through these checks. They match none of the
				// named titles below and, not being "CritD.rtf", enter the last branch, whose
				// inner checks match neither of them, so nothing more is appended for them.
				if (title.Equals("Wmt Patient Failed Chance"))
				{
					#region Wmt Patient Failed Chance

					// Individual worse-than-chance lines use a cut-off of 35 for each of IR, DR
					// and CNS. Each is checked separately, so zero to three lines appear before
					// the general paragraphs, which are appended in every case.
					if (_wmtScore.IR <= 35)
					{
						AppendColoredText(@"

In this client, the IR score is ", Color.Black);
						// Each per-subtest line is built from three fragments: black lead-in, blue
						// value, black verdict.
						AppendColoredText(Util.To2DecimalPoints(_wmtScore.IR), Color.Blue);
						AppendColoredText("%, which is significantly worse than chance.", Color.Black);
					}

					if (_wmtScore.DR <= 35)
					{
						AppendColoredText(@"

In this client, the DR score is ", Color.Black);
						AppendColoredText(Util.To2DecimalPoints(_wmtScore.DR), Color.Blue);
						AppendColoredText("%, which is significantly worse than chance.", Color.Black);
					}

					if (_wmtScore.CNS <= 35)
					{
						AppendColoredText(@"

In this client, the CNS score is ", Color.Black);
						AppendColoredText(Util.To2DecimalPoints(_wmtScore.CNS), Color.Blue);
						AppendColoredText("%, which is significantly worse than chance.", Color.Black);
					}

					// Unlike in the passed-chance branch, these three paragraphs are appended
					// unconditionally. When the combined score is also 40 or lower, they appear a
					// second time further down.
					AppendColoredText(@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on WMT IR, DR or CNS (i.e. 37.5% to 62.5% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
									  Color.Black);

                    AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the WMT scores reported by Naomi Goodrich-Hunsaker and Ramona Hopkins in their paper on three people with bilateral hippocampal damage and profound amnesia (Neuropsychology, 2009, 23, 4, 529-534). Their mean scores on WMT IR, DR and CNS were respectively 90%, 88.3% & 87%. These scores are all well above the chance level and above the 82.5% cut-offs. All three cases failed to meet criterion A, meaning that none of their scores on the easy subtests was 82.5% or lower. Nevertheless, their memory was described as “profoundly impaired”, as shown partly by scores of 47% on MC, 38% on PA & 17.5% on FR.",
                            Color.Black);

					AppendColoredText(@"

If many people with “zero memory” from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
									  Color.Black);

					// After the general text, the same combined IR+DR block as in the
					// passed-chance branch follows, with the same 40 and 60 bounds.
					AppendColoredText("\n\n\n\"Is any combination worse than chance?\"", Color.Black, FontStyle.Bold, 16);

					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText(@"    Yes", Color.Blue, FontStyle.Bold, 18);
					}
					else
					{
						AppendColoredText(@"    No", Color.Blue, FontStyle.Bold, 18);
					}

					AppendColoredText(@"

For WMT IR and DR combined, there are 80 items. Each response has a 50-50 probability of being right by chance alone. A score of 32/80 (i.e. 40%) or lower is significantly worse than chance. That is, it would occur by chance alone less than 5 times out of 100 (p<.05).",
									  Color.Black);

					AppendColoredText(@"

The sum of the raw IR and DR scores (i.e. number correct), expressed as a percentage of 80 (total responses) is ",
									  Color.Black);

					AppendColoredText(Util.To2DecimalPoints(_wmtScore.IRplusDR_pcent), Color.Blue);

					// Same three bands as above: 40 or lower, above 40 and below 60, and 60 or
					// higher, with no sentence appended for NaN.
					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText("%.  This is worse than chance at the .05 level.", Color.Black);
					}
					else if (_wmtScore.IRplusDR_pcent > 40 && _wmtScore.IRplusDR_pcent < 60)
					{
						AppendColoredText("%.  This is in the chance range.", Color.Black);
					}
					else if (_wmtScore.IRplusDR_pcent >= 60)
					{
						AppendColoredText("%.  This is above the chance level.", Color.Black);
					}

					// For a combined result of 40 or lower, the three paragraphs appended
					// unconditionally above are added again here.
					if (_wmtScore.IRplusDR_pcent <= 40)
					{
						AppendColoredText(@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on WMT IR, DR or CNS (i.e. 37.5% to 62.5% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
										  Color.Black);

                        AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the WMT scores reported by Naomi Goodrich-Hunsaker and Ramona Hopkins in their paper on three people with bilateral hippocampal damage and profound amnesia (Neuropsychology, 2009, 23, 4, 529-534). Their mean scores on WMT IR, DR and CNS were respectively 90%, 88.3% & 87%. These scores are all well above the chance level and above the 82.5% cut-offs. All three cases failed to meet criterion A, meaning that none of their scores on the easy subtests was 82.5% or lower. Nevertheless, their memory was described as “profoundly impaired”, as shown partly by scores of 47% on MC, 38% on PA & 17.5% on FR.",
                            Color.Black);

					    AppendColoredText(@"

If many people with “zero memory” from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
										  Color.Black);
					}

					// Caret reset before the shared print-copy step.
					rchTxtBox.Select(0, 0);

					#endregion Wmt Patient Failed Chance
                }
				else if (title.Equals("Wmt Criterion B is Met") || title.Equals("Wmt Criterion B is Not Met"))
				{
					#region Wmt Crit B is XXX

					// The criterion B templates hold an "(enter value)" marker, and only its first
					// occurrence is replaced here, with the easy-hard difference to two decimals.
					// If the marker is missing, Find returns -1, Select rejects the negative
					// start, and control goes to the catch below.
					var indexOf = rchTxtBox.Find("(enter value)");
					rchTxtBox.Select(indexOf, "(enter value)".Length);
					// Assigning SelectedText replaces the selected marker in place. Unlike
					// ReplaceIdentifiersWithText, this sets no color or font, so the value takes
					// the formatting already at that position.
					rchTxtBox.SelectedText = Util.To2DecimalPoints(_wmtScore.EasyHardDif);

					rchTxtBox.Select(0, 0);

					#endregion Wmt Crit B is XXX
                }
				else if (title.Equals("Wmt Order Violations"))
				{
                    #region WMT Order Violations

					// Order checks run only when criterion A is met. With CritA false, nothing is
					// appended and the template stands alone.
					if (_wmtScore.CritA)
					{
						// PA at or below FR is checked without CritB. Every other pair in this
						// branch also requires CritB.
						if ((_wmtScore.PA - _wmtScore.FR) <= 0)
						{
							// x is the size of the gap. Gaps under 0.001 count as a tie and get
							// the "equal" wording; otherwise x is printed, for example PA 40 and
							// FR 47.5 gives "7.50 point(s) lower".
							var x = Math.Abs(_wmtScore.PA - _wmtScore.FR);

							AppendColoredText(@"

The PA score is ", Color.Black);
							
							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the FR score. This is unusual because the PA score involves giving the person a strong cue by presenting the first word of a pair and asking for the second word, whereas on the FR subtest, there is no cue. Aphasia with loss of semantic linkage between word pairs can produce a lower PA score than FR score but this is rare and it would usually be obvious that aphasia is present. If someone is tested in a language that is foreign to them and if they do not know the meanings of the words, it is also associated with PA being lower than FR. Most often, a PA score lower than FR is a sign of unreliable test scores.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) lower than the FR score. This is unusual because the PA score involves giving the person a strong cue by presenting the first word of a pair and asking for the second word, whereas on the FR subtest, there is no cue. Aphasia with loss of semantic linkage between word pairs can produce a lower PA score than FR score but this is rare and it would usually be obvious that aphasia is present. If someone is tested in a language that is foreign to them and if they do not know the meanings of the words, it is also associated with PA being lower than FR. Most often, a PA score lower than FR is a sign of unreliable test scores.",
									Color.Black);
							}
						}

						// PA at or above IR breaks the expected order. A difference of exactly 0
						// passes this test and is then worded as equal, because x is below 0.001.
						if (_wmtScore.CritB && ((_wmtScore.PA - _wmtScore.IR) >= 0))
						{
							var x = Math.Abs(_wmtScore.PA - _wmtScore.IR);
							
							AppendColoredText(@"

The PA score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the IR score. This is unusual because the PA score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the IR score. This is unusual because the PA score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
						}

						// Same test against DR, appended as a separate paragraph, so a PA at or
						// above both IR and DR produces two paragraphs.
						if (_wmtScore.CritB && ((_wmtScore.PA - _wmtScore.DR) >= 0))
						{
							var x = Math.Abs(_wmtScore.PA - _wmtScore.DR);
							
							AppendColoredText(@"

The PA score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the DR score. This is unusual because the PA score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the DR score. This is unusual because the PA score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
						}

						// Unlike the other pairs, PA above MC counts only with a lead of 20 points
						// or more, for example PA 75 and MC 50 prints 25.00.
						if (_wmtScore.CritB && ((_wmtScore.PA - _wmtScore.MC) >= 20.0))
						{
							var x = Math.Abs(_wmtScore.PA - _wmtScore.MC);

							AppendColoredText(@"

The PA score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(@"equal to the MC score. This is unusual because the PA score is invariably lower than the MC score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS. PA can be a little higher than MC in some people with marked impulsivity or dementia but it is not usually 20 or more percentage points above MC if the data are valid. ",
									Color.Black);
							}
							else
							{
                                AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

                                AppendColoredText(
                                    @" point(s) higher than the MC score. This is unusual because the PA score is invariably lower than the MC score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS. PA can be a little higher than MC in some people with marked impulsivity or dementia but it is not usually 20 or more percentage points above MC if the data are valid. ",
                                    Color.Black);
							}
						}

						// MC at or above IR, and in the next block at or above DR, is reported.
						// The wording comes from MC's side.
						if (_wmtScore.CritB && ((_wmtScore.MC - _wmtScore.IR) >= 0))
						{
							var x = Math.Abs(_wmtScore.MC - _wmtScore.IR);

							AppendColoredText(@"

The MC score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the IR score. This is unusual because the MC score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the IR score. This is unusual because the MC score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black); 
							}
						}

						if (_wmtScore.CritB && ((_wmtScore.MC - _wmtScore.DR) >= 0))
						{
							var x = Math.Abs(_wmtScore.MC - _wmtScore.DR);

							AppendColoredText(@"

The MC score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the DR score. This is unusual because the MC score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the DR score. This is unusual because the MC score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
						}

						// The subtraction is reversed here: FR at or above MC means MC did not
						// exceed FR, so the text reads "MC score is ... lower than the FR score".
						if (_wmtScore.CritB && ((_wmtScore.FR - _wmtScore.MC) >= 0))
						{
							var x = Math.Abs(_wmtScore.FR - _wmtScore.MC);

							AppendColoredText(@"

The MC score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the FR score. This is unusual because the MC score is invariably higher than the FR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) lower than the FR score. This is unusual because the MC score is invariably higher than the FR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
									Color.Black);
							}
						}

						// FR at or above IR, and in the next block at or above DR. The longer
						// texts cite the expected size of the easy-hard gap.
						if (_wmtScore.CritB && ((_wmtScore.FR - _wmtScore.IR) >= 0))
						{
							var x = Math.Abs(_wmtScore.FR - _wmtScore.IR);

							AppendColoredText(@"

The FR score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the IR score. This is unusual because the FR score is invariably much lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with bilateral hippocampal damage and amnesia, in which the easy-hard difference was reported to be 54.3 points (Naomi Goodrich-Hunsaker and Ramona Hopkins, 2009, Neuropsychology, 2009, 23, 4, 529-534). Similar differences are seen in people with dementia, in whom the lower the IR score the larger the advantage of IR over FR tends to be. ",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the IR score. This is unusual because the FR score is invariably much lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with bilateral hippocampal damage and amnesia, in which the easy-hard difference was reported to be 54.3 points (Naomi Goodrich-Hunsaker and Ramona Hopkins, 2009, Neuropsychology, 2009, 23, 4, 529-534). Similar differences are seen in people with dementia, in whom the lower the IR score the larger the advantage of IR over FR tends to be. ",
									Color.Black);
							}
						}

						if (_wmtScore.CritB && ((_wmtScore.FR - _wmtScore.DR) >= 0))
						{
							var x = Math.Abs(_wmtScore.FR - _wmtScore.DR);

							AppendColoredText(@"

The FR score is ", Color.Black);

							if (x < 0.001)
							{
								AppendColoredText(
									@"equal to the DR score. This is unusual because the FR score is invariably much lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS. In 1,540 consecutive cases passing the easy WMT subtests, DR was at least 20 points greater than FR in 95% of cases (data from Dr. Gervais).  In dementia, the lower the DR score, the larger is the advantage of DR over FR.",
									Color.Black);
							}
							else
							{
								AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

								AppendColoredText(
									@" point(s) higher than the DR score. This is unusual because the FR score is invariably much lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS. In 1,540 consecutive cases passing the easy WMT subtests, DR was at least 20 points greater than FR in 95% of cases (data from Dr. Gervais).  In dementia, the lower the DR score, the larger is the advantage of DR over FR.",
									Color.Black);
							}
						}
					}

                    #endregion WMT Order Violations
                }
				else if (!title.Equals("CritD.rtf"))
				{
					#region MSVT critA & critB

                    // Every title not handled above except "CritD.rtf" reaches this branch, which
                    // dispatches on the MSVT, Mes_Wes and NV-MSVT titles. The #region lines
                    // between the branches do not break the else-if chain.
                    if (title.Equals("Msvt Summary"))
					{
						// MSVT summary: exactly one of three mutually exclusive criterion
						// paragraphs, as in the WMT summary. No MC/PA, free recall or T-score
						// sections are added for MSVT.
						if (!_msvtScore.CritA)
						{
							AppendColoredText(
								"\nThis person has scored above the cut-offs on IR, DR & CNS, which usually suggests good effort and reliable test scores. The MC, PA and FR scores may be interpreted relative to appropriate comparison groups. The IR, DR and CNS scores do not indicate poor effort and these scores are typically associated with valid test data.",
								Color.Black);
						}

						// The criterion B paragraph for the MSVT quotes a 20-point easy-hard
						// difference where the WMT text uses 30. The flag itself comes computed on
						// the score object.
						if (_msvtScore.CritA && !_msvtScore.CritB)
						{
							AppendColoredText(
								"\nThis person has scored at or below the cut-offs on IR, DR &/or CNS, which can suggest poor effort and unreliable test scores. However, in this case, criterion B is not met because the easy-hard difference is at least 20 points.  This profile can be found in people with genuine severe memory impairment, similar to that seen in people with dementia. This type of profile was also reported in people with severe dementia in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology).",
								Color.Black);

							AppendColoredText(
								"\n\nEither passing criterion A or meeting criterion A but not meeting B was found in 95% of cases or more in several dementia samples. That is, meeting both A (low IR, DR & CNS) and B (easy-hard difference too small) has high specificity in genuinely severely impaired people. However, the sensitivity of this combination in known simulators is relatively low. That is, some simulators can mimic a possible dementia profile.",
								Color.Black);

							AppendColoredText(
								"\n\nIf the person meets criterion A but not B, they have a “possible dementia profile” or GMIP (genuine memory impairment profile) on the MSVT but the possibility of a false negative for poor effort should be considered. The assumption of good effort but severe impairment should only be made if the person’s clinical presentation, history and diagnosis are consistent with the level of memory impairment found in people with dementia.",
								Color.Black);

							AppendColoredText(
								"\n\nAre you prepared to diagnose dementia or an equivalent condition (e.g. severe memory deficits from bilateral hippocampal damage)? If not, poor effort probably needs to be concluded. If you are entertaining the possibility of dementia or an equivalent disease, sufficient to cause low scores on IR, DR or CNS, this could have very serious implications for the person. For example the person might need guardianship and trusteeship; medical facilities and accommodation for dementia patients may need to be provided; the person (and family) may be told that work is not possible and disability benefits may be made available. These steps would be inappropriate and potentially harmful to the client and his/her family if the person were actually feigning impairment.",
								Color.Black);

							AppendColoredText(
								"\n\nThe risk of a false negative for poor effort can be reduced and sensitivity to poor effort can be increased without significantly reducing specificity. This can be achieved by testing the person with the WMT or the NV-MSVT and preferably both, in addition to the MSVT. For example, see the study of people with severe dementia given both the MSVT and NV-MSVT in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology).",
								Color.Black);
						}

						if (_msvtScore.CritA && _msvtScore.CritB)
						{
							AppendColoredText(
								"\nCriterion A is met because there is at least one score at or below the cut-offs on IR, DR or CNS, which usually suggests poor effort and unreliable test scores. Criterion B is also met because the easy-hard difference is less than 20. This pattern usually indicates that test results are unreliable and do not reflect the person’s optimal capability when motivated to do well.",
								Color.Black);
						}
					}

                    #endregion MSVT critA & critB

                    #region MSVT Patient Passed Chance

                    else if (title.Equals("Msvt Patient Passed Chance"))
					{
						// Bold 16-point question, with the same layout as the WMT chance block but
						// MSVT bounds.
						AppendColoredText("\n\n\n\"Is any combination worse than chance?\"", Color.Black,
										  FontStyle.Bold, 16);

						// The MSVT threshold is 35 percent of 40 items, that is 14 correct. The
						// bands are 35 or lower, above 35 and below 65, and 65 or higher; for
						// example, 20 of 40 is 50, in the chance range.
						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText("    Yes", Color.Blue, FontStyle.Bold, 18);
						}
						else
						{
							AppendColoredText("    No", Color.Blue, FontStyle.Bold, 18);
						}

						AppendColoredText(
							"\n\nFor MSVT IR and DR combined, there are 40 items. Each response has a 50-50 probability of being right by chance alone. A score of 14/40 (i.e. 35%) or lower is significantly worse than chance. That is, it would occur by chance alone less than 5 times out of 100 (p<.05).",
							Color.Black);

						AppendColoredText(
							"\n\nThe sum of the raw IR and DR scores (i.e. number correct), expressed as a percentage of 40 (total responses) is ",
							Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_msvtScore.IRplusDR_pcent), Color.Blue);

						// Same bands as the Yes/No test. A NaN percentage matches none, so only
						// the bare value is shown.
						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText("%.  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_msvtScore.IRplusDR_pcent > 35 && _msvtScore.IRplusDR_pcent < 65)
						{
							AppendColoredText("%.  This is in the chance range.", Color.Black);
						}
						else if (_msvtScore.IRplusDR_pcent >= 65)
						{
							AppendColoredText("%.  This is above the chance level.", Color.Black);
						}

						// The three explanatory paragraphs appear only for a combined result of 35
						// or lower.
						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText(
								"\n\nClinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
								Color.Black);

							AppendColoredText("\n\nThe extreme degree of such memory impairment can be appreciated by considering the MSVT scores reported by Dominic Carone in his paper on children with severe traumatic brain injuries or developmental disabilities.  (Carone, D. Children with moderate/severe brain damage/dysfunction outperform adults with mild to no brain damage on the Medical Symptom Validity Test. Brain Injury, 2008; 22, 12, 960-971.)  All children in the latter study who tried to pass the MSVT IR and DR subtests did so. They rated them as being extremely easy. Yet a substantial number of adults with mild TBI were reported to fail the same subtests. Those who failed the easy MSVT subtests rated the IR and DR subtests as \"moderately difficult\".",
								Color.Black);

							AppendColoredText(
								"\n\nIf many people with \"zero memory\" from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
								Color.Black);
						}

						// Caret reset before the shared print-copy step.
						rchTxtBox.Select(0, 0);
					}

                    #endregion MSVT Patient Passed Chance

                    #region MSVT Patient Failed Chance

                    else if (title.Equals("Msvt Patient Failed Chance"))
					{
						// The per-subtest cut-off for MSVT IR, DR and CNS is 30, lower than the 35
						// used for the combined check below.
						if (_msvtScore.IR <= 30)
						{
							AppendColoredText(@"

In this client, the IR score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_msvtScore.IR), Color.Blue);
							AppendColoredText("%, which is significantly worse than chance.", Color.Black);
						}

						if (_msvtScore.DR <= 30)
						{
							AppendColoredText(@"

In this client, the DR score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_msvtScore.DR), Color.Blue);
							AppendColoredText("%, which is significantly worse than chance.", Color.Black);
						}

						if (_msvtScore.CNS <= 30)
						{
							AppendColoredText(@"

In this client, the CNS score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_msvtScore.CNS), Color.Blue);
							AppendColoredText("%, which is significantly worse than chance.", Color.Black);
						}

						// Appended unconditionally, as in the WMT failed-chance branch, and
						// repeated below when the combined result is 35 or lower.
						AppendColoredText(
							@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
							Color.Black);

						AppendColoredText(
							@"

The extreme degree of such memory impairment can be appreciated by considering the MSVT scores reported by Dominic Carone in his paper on children with severe traumatic brain injuries or developmental disabilities.  (Carone, D. Children with moderate/severe brain damage/dysfunction outperform adults with mild to no brain damage on the Medical Symptom Validity Test. Brain Injury, 2008; 22, 12, 960-971.)  All children in the latter study who tried to pass the MSVT IR and DR subtests did so. They rated them as being extremely easy. Yet a substantial number of adults with mild TBI were reported to fail the same subtests. Those who failed the easy MSVT subtests rated the IR and DR subtests as ""moderately difficult"".",
							Color.Black);

						AppendColoredText(@"

If many people with ""zero memory"" from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
							Color.Black);

						AppendColoredText("\n\n\n\"Is any combination worse than chance?\"", Color.Black,
										  FontStyle.Bold, 16);

						// The combined Yes/No and the band sentence use the same 35 and 65 bounds
						// as in the passed-chance branch.
						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText("    Yes", Color.Blue, FontStyle.Bold, 18);
						}
						else
						{
							AppendColoredText("    No", Color.Blue, FontStyle.Bold, 18);
						}
						
						AppendColoredText(
							"\n\nFor MSVT IR and DR combined, there are 40 items. Each response has a 50-50 probability of being right by chance alone. A score of 14/40 (i.e. 35%) or lower is significantly worse than chance. That is, it would occur by chance alone less than 5 times out of 100 (p<.05).",
							Color.Black);

						AppendColoredText(
							"\n\nThe sum of the raw IR and DR scores (i.e. number correct), expressed as a percentage of 40 (total responses) is ",
							Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_msvtScore.IRplusDR_pcent), Color.Blue);

						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText("%.  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_msvtScore.IRplusDR_pcent > 35 && _msvtScore.IRplusDR_pcent < 65)
						{
							AppendColoredText("%.  This is in the chance range.", Color.Black);
						}
						else if (_msvtScore.IRplusDR_pcent >= 65)
						{
							AppendColoredText("%.  This is above the chance level.", Color.Black);
						}

						if (_msvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText(
								"\n\nClinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would require 24 hours per day supervision and be unable to live independently in safety.",
								Color.Black);

							AppendColoredText("\n\nThe extreme degree of such memory impairment can be appreciated by considering the MSVT scores reported by Dominic Carone in his paper on children with severe traumatic brain injuries or developmental disabilities.  (Carone, D. Children with moderate/severe brain damage/dysfunction outperform adults with mild to no brain damage on the Medical Symptom Validity Test. Brain Injury, 2008; 22, 12, 960-971.)  All children in the latter study who tried to pass the MSVT IR and DR subtests did so. They rated them as being extremely easy. Yet a substantial number of adults with mild TBI were reported to fail the same subtests. Those who failed the easy MSVT subtests rated the IR and DR subtests as \"moderately difficult\".",
								Color.Black);

							AppendColoredText(
								"\n\nIf many people with \"zero memory\" from dementia or equivalent severe cognitive deficits are given multiple 50-50 forced choice tasks, then, on each subtest, a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. Usually, however, worse than chance scores are produced by people who know the correct answer and choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
								Color.Black);

						}
					}

                    #endregion MSVT Patient Failed Chance

                    #region MSVT CritB

                    else if (title.Equals("Msvt Criterion B is Met") || title.Equals("Msvt Criterion B is Not Met"))
					{
						// Same single-marker replacement as the WMT criterion B branch, filled
						// with the MSVT easy-hard difference. A missing marker ends in the catch
						// in the same way.
						var indexOf = rchTxtBox.Find("(enter value)");
						rchTxtBox.Select(indexOf, "(enter value)".Length);
						rchTxtBox.SelectedText = Util.To2DecimalPoints(_msvtScore.EasyHardDif);

						rchTxtBox.Select(0, 0);
					}

                    #endregion MSVT CritB

                    #region MSVT Order Violations

                    else if (title.Equals("Msvt Order Violations"))
					{
						// MSVT order checks: PA at or below FR without CritB, then PA against IR
						// and DR and FR against IR and DR, each of those requiring CritB. There is
						// no MC comparison for MSVT.
						if (_msvtScore.CritA)
						{
							if ((_msvtScore.PA - _msvtScore.FR) <= 0)
							{
								// A gap under 0.001 is worded as a tie. Otherwise the gap is
								// printed, for example PA 10 and FR 22 gives "12.00 point(s)
								// lower".
								var x = Math.Abs(_msvtScore.PA - _msvtScore.FR);
								
								AppendColoredText(@"

The PA score is ", Color.Black);
									
								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score. This is unusual because the PA score involves giving the person a strong cue by presenting the first word of a pair and asking for the second word, whereas on the FR subtest, there is no cue. Aphasia with loss of semantic linkage between word pairs can produce a lower PA score than FR score but this is rare and it would usually be obvious that aphasia is present. If someone is tested in a language that is foreign to them and if they do not know the meanings of the words, it is also associated with PA being lower than FR. Most often, a PA score lower than FR is a sign of unreliable test scores. Another exception is when both the PA and FR scores are very low indeed and approaching zero (15% or lower) in people with severe dementia, in which case PA will not necessarily be lower than FR.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" point(s) lower than the FR score. This is unusual because the PA score involves giving the person a strong cue by presenting the first word of a pair and asking for the second word, whereas on the FR subtest, there is no cue. Aphasia with loss of semantic linkage between word pairs can produce a lower PA score than FR score but this is rare and it would usually be obvious that aphasia is present. If someone is tested in a language that is foreign to them and if they do not know the meanings of the words, it is also associated with PA being lower than FR. Most often, a PA score lower than FR is a sign of unreliable test scores. Another exception is when both the PA and FR scores are very low indeed and approaching zero (15% or lower) in people with severe dementia, in which case PA will not necessarily be lower than FR.",
										Color.Black);
								}
							}

							// The condition puts the CritB flag second, unlike the WMT branch, but
							// && still requires both parts.
							if (((_msvtScore.PA - _msvtScore.IR) >= 0) && _msvtScore.CritB)
							{
								var x = Math.Abs(_msvtScore.PA - _msvtScore.IR);
								
								AppendColoredText(@"

The PA score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the IR score. This is unusual because the PA score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" point(s) higher than the IR score. This is unusual because the PA score is invariably lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
										Color.Black);
								}
							}

							if (((_msvtScore.PA - _msvtScore.DR) >= 0) && _msvtScore.CritB)
							{
								var x = Math.Abs(_msvtScore.PA - _msvtScore.DR);
								
								AppendColoredText(@"

The PA score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the DR score. This is unusual because the PA score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" point(s) higher than the DR score. This is unusual because the PA score is invariably lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS.",
										Color.Black);
								}
							}

							// FR at or above IR or DR is reported; the FR-against-DR text adds the
							// expected size of the DR lead.
							if (((_msvtScore.FR - _msvtScore.IR) >= 0) && _msvtScore.CritB)
							{
								var x = Math.Abs(_msvtScore.FR - _msvtScore.IR);
								
								AppendColoredText(@"

The FR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the IR score. This is unusual because the FR score is invariably much lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with dementia in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology).",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" point(s) higher than the IR score. This is unusual because the FR score is invariably much lower than the IR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with dementia in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology).",
										Color.Black);
								}
							}

							if (((_msvtScore.FR - _msvtScore.DR) >= 0) && _msvtScore.CritB)
							{
								var x = Math.Abs(_msvtScore.FR - _msvtScore.DR);

								AppendColoredText(@"

The FR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the DR score. This is unusual because the FR score is invariably much lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with dementia in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology). In 449 consecutive adults passing the easy MSVT subtests, DR was at least 50 points greater than FR in 95% of cases (data from Dr. Gervais). In dementia, the lower the DR score, the larger is the advantage of DR over FR.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" point(s) higher than the DR score. This is unusual because the FR score is invariably much lower than the DR score in people who are genuinely unable to score above the cut-offs on IR, DR or CNS, such as those with dementia in the study of Singhal et al (2009) entitled “High specificity of the MSVT in people with very severe memory impairment” (in press, Archives of Clinical Neuropsychology). In 449 consecutive adults passing the easy MSVT subtests, DR was at least 50 points greater than FR in 95% of cases (data from Dr. Gervais). In dementia, the lower the DR score, the larger is the advantage of DR over FR.",
										Color.Black);
								}
							}
						}
                    #endregion MSVT Order Violations
					}

                    #region MES_WES TEXT

					else if (title.Equals("Mes_Wes"))
					{
						// Mes_Wes needs all six IR, DR and CNS values from both WMT and MSVT. If
						// any of them is NaN, nothing is inserted and the "(enter value)" markers
						// stay in the text as written.
						if (
							(!Double.IsNaN(_wmtScore.IR) && !Double.IsNaN(_wmtScore.DR) &&
							 !Double.IsNaN(_wmtScore.CNS)) &&
							(!Double.IsNaN(_msvtScore.IR) && !Double.IsNaN(_msvtScore.DR) &&
							 !Double.IsNaN(_msvtScore.CNS)))
						{
							// Mean of the three MSVT scores minus the mean of the three WMT
							// scores. Example: MSVT 90, 95, 85 (mean 90) and WMT 80, 82.5, 77.5
							// (mean 80) gives 10.00; a negative value means the WMT mean is
							// higher.
							var val = (((_msvtScore.IR + _msvtScore.DR + _msvtScore.CNS)/3.0) -
									   ((_wmtScore.IR + _wmtScore.DR + _wmtScore.CNS)/3.0));

							// Unlike the criterion B branches, this replaces every occurrence of
							// the marker, each in blue 14-point Times New Roman.
							ReplaceIdentifiersWithText("(enter value)", Util.To2DecimalPoints(val), Color.Blue);

						}
					}

                    #endregion MES_WES TEXT

                    #region NV-MSVT Patient Passed Chance

                    else if (title.Equals("Nv-Msvt Passed Chance"))
					{
						// Unlike the WMT and MSVT headings, this question is not wrapped in
						// quotation marks.
						AppendColoredText("\n\n\nIs any combination worse than chance?", Color.Black, FontStyle.Bold, 16);

						// The NV-MSVT answer is Yes if any of three totals is at or below its own
						// cut-off: IR+DR at 35 percent of 40, DRA+DRV at 30 percent of 30, or the
						// four-subtest sum at 39 percent of 70.
						if (_nvMsvtScore.IRplusDR_pcent <= 35 || _nvMsvtScore.DRAplusDRV_pcent <= 30 || _nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText("    Yes", Color.Blue, FontStyle.Bold, 18);
						}
						else
						{
							AppendColoredText("    No", Color.Blue, FontStyle.Bold, 18);
						}

						AppendColoredText(
							@"

The sum of the IR and DR scores is ", Color.Black);

						// The raw total is shown in blue, followed in black by its maximum and
						// percentage, for example "26.00" then "/40 (65.00%)".
						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.IRplusDR_val), Color.Blue);

						AppendColoredText("/40 (" + Util.To2DecimalPoints(_nvMsvtScore.IRplusDR_pcent) + "%)",
										  Color.Black);

						// IR+DR bands: 35 or lower, above 35 and below 65, and 65 or higher, the
						// same as for the MSVT.
						if (_nvMsvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText(".  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_nvMsvtScore.IRplusDR_pcent > 35 && _nvMsvtScore.IRplusDR_pcent < 65)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.IRplusDR_pcent >= 65)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						AppendColoredText(
							@"

The sum of the DRA and DRV scores is ", Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.DRAplusDRV_val), Color.Blue);

						AppendColoredText("/30 (" + Util.To2DecimalPoints(_nvMsvtScore.DRAplusDRV_pcent) + "%)",
										  Color.Black);

						// DRA+DRV bands: 30 or lower, above 30 and below 60, and 60 or higher. For
						// example, 9 of 30 is exactly 30 percent and is reported as worse than
						// chance at the .02 level.
						if (_nvMsvtScore.DRAplusDRV_pcent <= 30)
						{
							AppendColoredText(".  This is worse than chance at the .02 level.", Color.Black);
						}
						else if (_nvMsvtScore.DRAplusDRV_pcent > 30 && _nvMsvtScore.DRAplusDRV_pcent < 60)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.DRAplusDRV_pcent >= 60)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						AppendColoredText(
							@"

The sum of the IR, DR, DRA and DRV scores is ", Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.Sum4_val), Color.Blue);

						AppendColoredText("/70 (" + Util.To2DecimalPoints(_nvMsvtScore.Sum4_pcent) + "%)", Color.Black);

						// Four-subtest bands: 39 or lower, above 39 and below 61, and 61 or
						// higher. For example, 27 of 70 is about 38.57 percent and falls in the
						// worst band.
						if (_nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText(".  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_nvMsvtScore.Sum4_pcent > 39 && _nvMsvtScore.Sum4_pcent < 61)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.Sum4_pcent >= 61)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						// The explanatory paragraphs use the same triple condition as the Yes
						// answer, so they appear exactly when Yes was shown.
						if (_nvMsvtScore.IRplusDR_pcent <= 35 || _nvMsvtScore.DRAplusDRV_pcent <= 30 || _nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText(@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on NV-MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would almost certainly require 24 hours per day supervision and be unable to live independently in safety.",
											  Color.Black);

							AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the NV-MSVT scores reported by Singhal, Green, Ashay, Skankar and Gill (2009) in their paper on advanced dementia patients who were institutionalized and over 80 years of age ", Color.Black);

							// The reference is set in italic at 14 points and is followed by the
							// plain-text summary of that study's results.
							AppendColoredText(@"[High Specificity of the Medical Symptom Validity Test in Patients with Very Severe Memory Impairment, Archives of Clinical Neuropsychology, October 9, 2009].", Color.Black,
											  FontStyle.Italic);

AppendColoredText(@"

Most of these patients had Alzheimer’s Disease and none of them was capable of operating the computer mouse without assistance. Their mean scores on NV-MSVT IR, DR, CNS, DRA and DRV were, respectively, 62%, 64%, 61%, 73% and 51%. Hence, even on the easiest of forced choice memory tests, involving recognition memory after a very short time, these patients frequently scored in the chance range, meaning that they effectively had no memory for visual-spatial images seen shortly beforehand.  However, none were classified as having poor effort profiles.",
									  Color.Black);

							AppendColoredText(@"

If many people with ‘zero memory’ from dementia are given multiple 50-50 forced choice tasks, then, on each test a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower and who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. It will be obvious that the person is suffering from dementia. If we conclude that a chance or worse than chance score on the NV-MSVT recognition memory subtests is a valid result, then we also need to conclude that the person has effectively zero memory in everyday life. This occurs very rarely indeed. There must be some specific neurological disease (e.g. Alzheimer’s Disease) diagnosed to account for such extremely severe memory impairment. It does not occur in mild head injury and it would be extremely rare, even in people with the most severe brain injuries.",
									  Color.Black);

							AppendColoredText(@"

In nearly all cases, worse than chance scores are produced by people who know the correct answer and who choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
											  Color.Black);
						}

						// Caret reset before the shared print-copy step.
						rchTxtBox.Select(0, 0);
					}

                    #endregion NV-MSVT Patient Passed Chance

                    #region NV-MSVT Patient Failed Chance

                    else if (title.Equals("Nv-Msvt Failed Chance"))
					{
						// NV-MSVT per-subtest cut-offs: 30 for IR, DR, CNS and DRA, and 20 for
						// DRV. Each is checked on its own, so up to five lines can appear.
						if (_nvMsvtScore.IR <= 30)
						{
							AppendColoredText(@"

In this client, the IR score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.IR), Color.Blue);
							AppendColoredText(
								"%, which is significantly worse than chance at p<=0.058.", Color.Black);
						}

						if (_nvMsvtScore.DR <= 30)
						{
							AppendColoredText(@"

In this client, the DR score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.DR), Color.Blue);
							AppendColoredText(
								"%, which is significantly worse than chance at p<=0.058.", Color.Black);
						}

						if (_nvMsvtScore.CNS <= 30)
						{
							AppendColoredText(@"

In this client, the CNS score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.CNS), Color.Blue);
							AppendColoredText(
								"%, which is significantly worse than chance at p<=0.058.", Color.Black);
						}

						if (_nvMsvtScore.DRA <= 30)
						{
							AppendColoredText(@"

In this client, the DRA score is ", Color.Black);
							AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.DRA), Color.Blue);
							AppendColoredText(
								"%, which is significantly worse than chance at p<=0.058.", Color.Black);
						}

						// DRV is held as a percentage of ten items, so 20 percent or less means
						// two correct or fewer.
						if (_nvMsvtScore.DRV <= 20)
						{
							AppendColoredText(
								@"

For the NV-MSVT DRV subtest, there are ten items and a score of 2/10 would be worse than chance at the .054 level. In this client, the DRV score is ",
										  Color.Black);
							// Converts the percentage into a count out of ten: 20 becomes 20 × 10
							// / 100 = 2, printed as "2.00".
							AppendColoredText(Util.To2DecimalPoints((_nvMsvtScore.DRV*10.0)/100), Color.Blue);
							AppendColoredText(
								"/10, which is significantly worse than chance at p=0.058. A score of one out of ten would be significantly worse than chance at the .01 level.",
								Color.Black);
						}

						// The general paragraphs are appended unconditionally here and appear
						// again below when the triple condition holds.
						AppendColoredText(
							@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on NV-MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would almost certainly require 24 hours per day supervision and be unable to live independently in safety.",
							Color.Black);

						AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the NV-MSVT scores reported by Singhal, Green, Ashay, Skankar and Gill (2009) in their paper on advanced dementia patients who were institutionalized and over 80 years of age ", Color.Black);
						AppendColoredText(@"[High Specificity of the Medical Symptom Validity Test in Patients with Very Severe Memory Impairment, Archives of Clinical Neuropsychology, October 9, 2009].", Color.Black, FontStyle.Italic);

AppendColoredText(@"

Most of these patients had Alzheimer’s Disease and none of them was capable of operating the computer mouse without assistance. Their mean scores on NV-MSVT IR, DR, CNS, DRA and DRV were, respectively, 62%, 64%, 61%, 73% and 51%. Hence, even on the easiest of forced choice memory tests, involving recognition memory after a very short time, these patients frequently scored in the chance range, meaning that they effectively had no memory for visual-spatial images seen shortly beforehand.  However, none were classified as having poor effort profiles.",
									  Color.Black);

						AppendColoredText(@"

If many people with ‘zero memory’ from dementia are given multiple 50-50 forced choice tasks, then, on each test a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower and who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. It will be obvious that the person is suffering from dementia. If we conclude that a chance or worse than chance score on the NV-MSVT recognition memory subtests is a valid result, then we also need to conclude that the person has effectively zero memory in everyday life. This occurs very rarely indeed. There must be some specific neurological disease (e.g. Alzheimer’s Disease) diagnosed to account for such extremely severe memory impairment. It does not occur in mild head injury and it would be extremely rare, even in people with the most severe brain injuries.",
									  Color.Black);



						AppendColoredText(@"

In nearly all cases, worse than chance scores are produced by people who know the correct answer and who choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
										  Color.Black);

						// As in the MSVT failed-chance branch, the combined checks come after the
						// per-subtest lines and the general text, with the same bounds as in the
						// passed-chance branch.
						AppendColoredText("\n\n\nIs any combination worse than chance?", Color.Black, FontStyle.Bold, 16);

						if (_nvMsvtScore.IRplusDR_pcent <= 35 || _nvMsvtScore.DRAplusDRV_pcent <= 30 || _nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText(@"    Yes", Color.Blue, FontStyle.Bold, 18);
						}
						else
						{
							AppendColoredText(@"    No", Color.Blue, FontStyle.Bold, 18);
						}

						AppendColoredText(@"

The sum of the IR and DR scores is ", Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.IRplusDR_val), Color.Blue);
						
						AppendColoredText("/40 (" + Util.To2DecimalPoints(_nvMsvtScore.IRplusDR_pcent) + "%)",
										  Color.Black);

						if (_nvMsvtScore.IRplusDR_pcent <= 35)
						{
							AppendColoredText(".  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_nvMsvtScore.IRplusDR_pcent > 35 && _nvMsvtScore.IRplusDR_pcent < 65)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.IRplusDR_pcent >= 65)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						AppendColoredText(@"

The sum of the DRA and DRV scores is ", Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.DRAplusDRV_val), Color.Blue);
						
						AppendColoredText("/30 (" + Util.To2DecimalPoints(_nvMsvtScore.DRAplusDRV_pcent) + "%)",
										  Color.Black);

						if (_nvMsvtScore.DRAplusDRV_pcent <= 30)
						{
							AppendColoredText(".  This is worse than chance at the .02 level.", Color.Black);
						}
						else if (_nvMsvtScore.DRAplusDRV_pcent > 30 && _nvMsvtScore.DRAplusDRV_pcent < 60)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.DRAplusDRV_pcent >= 60)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						AppendColoredText(@"

The sum of the IR, DR, DRA and DRV scores is ", Color.Black);

						AppendColoredText(Util.To2DecimalPoints(_nvMsvtScore.Sum4_val), Color.Blue);
						
						AppendColoredText("/70 (" + Util.To2DecimalPoints(_nvMsvtScore.Sum4_pcent) + "%)",
										  Color.Black);

						if (_nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText(".  This is worse than chance at the .05 level.", Color.Black);
						}
						else if (_nvMsvtScore.Sum4_pcent > 39 && _nvMsvtScore.Sum4_pcent < 61)
						{
							AppendColoredText(".  This is in the chance range.", Color.Black);
						}
						else if (_nvMsvtScore.Sum4_pcent >= 61)
						{
							AppendColoredText(".  This is above the chance level.", Color.Black);
						}

						// Same triple condition as the Yes answer, so the repeated paragraphs
						// follow only a Yes.
						if (_nvMsvtScore.IRplusDR_pcent <= 35 || _nvMsvtScore.DRAplusDRV_pcent <= 30 || _nvMsvtScore.Sum4_pcent <= 39)
						{
							AppendColoredText(@"

Clinical correlation is required to interpret scores which are in the chance range or which are worse than chance. Note that the most advanced cases of dementia will sometimes score no better than chance on NV-MSVT IR, DR or CNS (i.e. 30% to 70% correct). In such cases, it is expected that the person will effectively have near zero or zero memory for events from moment to moment. Such a person would almost certainly require 24 hours per day supervision and be unable to live independently in safety.",
											  Color.Black);

							AppendColoredText(@"

The extreme degree of such memory impairment can be appreciated by considering the NV-MSVT scores reported by Singhal, Green, Ashay, Skankar and Gill (2009) in their paper on advanced dementia patients who were institutionalized and over 80 years of age ", Color.Black);
							AppendColoredText(@"[High Specificity of the Medical Symptom Validity Test in Patients with Very Severe Memory Impairment, Archives of Clinical Neuropsychology, October 9, 2009].", Color.Black, FontStyle.Italic);

AppendColoredText(@"

Most of these patients had Alzheimer’s Disease and none of them was capable of operating the computer mouse without assistance. Their mean scores on NV-MSVT IR, DR, CNS, DRA and DRV were, respectively, 62%, 64%, 61%, 73% and 51%. Hence, even on the easiest of forced choice memory tests, involving recognition memory after a very short time, these patients frequently scored in the chance range, meaning that they effectively had no memory for visual-spatial images seen shortly beforehand.  However, none were classified as having poor effort profiles.",
									  Color.Black);

							AppendColoredText(@"

If many people with ‘zero memory’ from dementia are given multiple 50-50 forced choice tasks, then, on each test a worse than chance score will occur five times out of every 100 by chance. Hence, in very rare cases (such as an 85 year old person with a MMSE score of 15 or lower and who is institutionalized), even a worse than chance score can occur, despite best effort. Such people will usually be unable to use the computer unaided and the examiner will need to operate the mouse on their behalf. It will be obvious that the person is suffering from dementia. If we conclude that a chance or worse than chance score on the NV-MSVT recognition memory subtests is a valid result, then we also need to conclude that the person has effectively zero memory in everyday life. This occurs very rarely indeed. There must be some specific neurological disease (e.g. Alzheimer’s Disease) diagnosed to account for such extremely severe memory impairment. It does not occur in mild head injury and it would be extremely rare, even in people with the most severe brain injuries.",
									  Color.Black);

							AppendColoredText(@"

In nearly all cases, worse than chance scores are produced by people who know the correct answer and who choose the wrong answer. In such cases, other test scores cannot be assumed to be valid.",
											  Color.Black);
						}

						rchTxtBox.Select(0, 0);
					}

                    #endregion NV-MSVT Patient Failed Chance

                    #region NV-MSVT CritB

                    else if (title.Equals("Nv-Msvt Crit B1 Not Met") || title.Equals("Nv-Msvt Crit B1 Met"))
					{
						// B1 value into the first "(enter value)" marker. The B2 and B3 branches
						// below do the same with their own values, and all three need the marker
						// to be present.
						var indexOf = rchTxtBox.Find("(enter value)");
						rchTxtBox.Select(indexOf, "(enter value)".Length);
						rchTxtBox.SelectedText = Util.To2DecimalPoints(_nvMsvtScore.B1);

						rchTxtBox.Select(0, 0);
					}
					else if (title.Equals("Nv-Msvt Crit B2 Not Met") || title.Equals("Nv-Msvt Crit B2 Met"))
					{
						// Same single-marker replacement, filled with the B2 value.
						var indexOf = rchTxtBox.Find("(enter value)");
						rchTxtBox.Select(indexOf, "(enter value)".Length);
						rchTxtBox.SelectedText = Util.To2DecimalPoints(_nvMsvtScore.B2);

						rchTxtBox.Select(0, 0);
					}
					else if (title.Equals("Nv-Msvt Crit B3 Not Met") || title.Equals("Nv-Msvt Crit B3 Met"))
					{
						// Same single-marker replacement, filled with the B3 value.
						var indexOf = rchTxtBox.Find("(enter value)");
						rchTxtBox.Select(indexOf, "(enter value)".Length);
						rchTxtBox.SelectedText = Util.To2DecimalPoints(_nvMsvtScore.B3);

						rchTxtBox.Select(0, 0);
					}
                    #endregion NV-MSVT CritB

                    #region NV-MSVT Order Violations

                    else if (title.Equals("Nv-Msvt Order Violations"))
					{
						// x is reused for each pair of scores. orderViolation records whether any
						// pair below fired, which decides whether the closing paragraph is
						// appended.
						double x = 0;
						bool orderViolation = false;

						// Order checks need BoolA1 or BoolA2 to be set; otherwise nothing is
						// appended. Unlike the WMT and MSVT branches, no criterion B flag is
						// tested.
						if (_nvMsvtScore.BoolA1 || _nvMsvtScore.BoolA2) //critA
						{
							#region PA violation
							// A pair counts as a violation when the first score is at or below the
							// second, or less than 0.001 above it. For example, PA 60.0005 against
							// FR 60 is worded as equal, and PA 55 against FR 60 prints "5.00
							// points lower".
							x = Math.Abs(_nvMsvtScore.PA - _nvMsvtScore.FR);
							if (x < 0.001 || _nvMsvtScore.PA <= _nvMsvtScore.FR) //PA lower than or equal to FR
							{
								orderViolation = true;
								
								AppendColoredText(@"

The PA score is ", Color.Black);
								
								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score.  This is unusual because the PA trial involves giving the person a strong cue by presenting one part of a paired visual image and asking the person to say what image went with it in the original list of ten paired images. It is very rare for the PA score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the FR score. This is unusual because the PA trial involves giving the person a strong cue by presenting one part of a paired visual image and asking the person to say what image went with it in the original list of ten paired images. It is very rare for the PA score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
							}
							
							#endregion

							#region IR violation
							// Each recognition subtest (IR, DR, DRA, DRV) is compared first with
							// FR and then with PA, nine comparisons in all counting PA against FR.
							// Each one can add its own paragraph.
							x = Math.Abs(_nvMsvtScore.IR - _nvMsvtScore.FR);
							if (x < 0.001 || _nvMsvtScore.IR <= _nvMsvtScore.FR) //IR lower than or equal to FR
							{
								orderViolation = true;

								AppendColoredText(@"

The IR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score.  This is unusual because the IR trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the IR score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the FR score. This is unusual because the IR trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the IR score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
							}

							#endregion

							#region DR violation
							x = Math.Abs(_nvMsvtScore.DR - _nvMsvtScore.FR);
							if (x < 0.001 || _nvMsvtScore.DR <= _nvMsvtScore.FR) //DR lower than or equal to FR
							{
								orderViolation = true;
								
								AppendColoredText(@"

The DR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score.  This is unusual because the DR trial involves asking the person to recognize an image, whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DR score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the FR score. This is unusual because the DR trial involves asking the person to recognize an image, whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DR score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
							}

							#endregion

							#region DRA violation
							x = Math.Abs(_nvMsvtScore.DRA - _nvMsvtScore.FR);
							if (x < 0.001 || _nvMsvtScore.DRA <= _nvMsvtScore.FR) //DRA lower than or equal to FR
							{
								orderViolation = true;

								AppendColoredText(@"

The DRA score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score.  This is unusual because the DRA trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DRA score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the FR score. This is unusual because the DRA trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DRA score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
							}

							#endregion

							#region DRV violation
							x = Math.Abs(_nvMsvtScore.DRV - _nvMsvtScore.FR);
							if (x < 0.001 || _nvMsvtScore.DRV <= _nvMsvtScore.FR) //DRV lower than or equal to FR
							{
								orderViolation = true;
								
								AppendColoredText(@"

The DRV score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the FR score.  This is unusual because the DRV trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DRV score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the FR score. This is unusual because the DRV trial involves asking the person to recognize an image whereas FR involves actively recalling the images from the original list with no immediate cue or other assistance. It is very rare for the DRV score to be the same as the FR score or lower than FR in sets of valid data.",
										Color.Black);
								}
							}

							#endregion

							#region IR violation
							// Second set: the same four recognition subtests, now compared with PA
							// instead of FR.
							x = Math.Abs(_nvMsvtScore.IR - _nvMsvtScore.PA);
							if (x < 0.001 || _nvMsvtScore.IR <= _nvMsvtScore.PA) //IR lower than or equal to PA
							{
								orderViolation = true;
								
								AppendColoredText(@"

The IR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the PA score.  This is unusual because the IR trial is much easier than the PA trial for people with dementia.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the PA score.  This is unusual because the IR trial is much easier than the PA trial for people with dementia.",
										Color.Black);
								}
							}

							#endregion

							#region DR violation
							x = Math.Abs(_nvMsvtScore.DR - _nvMsvtScore.PA);
							if (x < 0.001 || _nvMsvtScore.DR <= _nvMsvtScore.PA) //DR lower than or equal to PA
							{
								orderViolation = true;
								
								AppendColoredText(@"

The DR score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the PA score.  This is unusual because the DR trial is much easier than the PA trial for people with dementia.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the PA score. This is unusual because the DR trial is much easier than the PA trial for people with dementia.",
										Color.Black);
								}
							}

							#endregion

							#region DRA violation
							x = Math.Abs(_nvMsvtScore.DRA - _nvMsvtScore.PA);
							if (x < 0.001 || _nvMsvtScore.DRA <= _nvMsvtScore.PA) //DRA lower than or equal to PA
							{
								orderViolation = true;
								
								AppendColoredText(@"

The DRA score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the PA score.  This is unusual because the DRA trial is easier than the PA trial for people with dementia.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the PA score. This is unusual because the DRA trial is easier than the PA trial for people with dementia.",
										Color.Black);
								}
							}

							#endregion

							#region DRV violation
							x = Math.Abs(_nvMsvtScore.DRV - _nvMsvtScore.PA);
							if (x < 0.001 || _nvMsvtScore.DRV <= _nvMsvtScore.PA) //DRV lower than or equal to PA
							{
								orderViolation = true;

								AppendColoredText(@"

The DRV score is ", Color.Black);

								if (x < 0.001)
								{
									AppendColoredText(
										@"equal to the PA score.  This is unusual because the DRV trial is easier than the PA trial for people with dementia.",
										Color.Black);
								}
								else
								{
									AppendColoredText(Util.To2DecimalPoints(x), Color.Blue);

									AppendColoredText(
										@" points lower than the PA score. This is unusual because the DRV trial is easier than the PA trial for people with dementia.",
										Color.Black);
								}
							}

							#endregion

							// The closing caution is appended once, however many pairs were
							// reported.
							if (orderViolation)
							{
                                AppendColoredText(
                                    @"

Please take account of the above order violation(s) in interpreting the test results, bearing in mind that, even in someone with generally valid test results, the presence of order violations poses a threat to the reliability of the person’s test scores.",
                                    Color.Black);
							}
						}
                    }
                    #endregion NV-MSVT Order Violations
				}

				// Runs after every branch, including titles that matched none, so the print copy
				// holds the finished text.
				PrepareRchTxtBox2ForPrinting();

				// The print copy step selects all of rchTxtBox; this returns the caret to the top
				// afterwards.
				rchTxtBox.Select(0, 0);
			}
			catch (Exception ex)
			{
				// The exception is logged together with the template name, then shown to the user.
				Log.Error(@"   Error loading the rtf file: " + _fileName, (ex));

				// The message suggests closing open .rtf files, because a template held open
				// elsewhere makes LoadFile throw.
				ErrorMsg.ShowError(ex, @"Error loading details.  Please ensure any .rtf files are closed",
								   @"Error Loading Details");

				// After the error box, Close is requested, but the constructor still goes on to
				// the caret reset and the DONE log entry below.
				Close();
			}

			// Reached on both paths. The ScrollToCaret calls in the T-score section moved the view
			// to the end, so this puts it back at the first line.
			rchTxtBox.Select(0, 0);
			rchTxtBox.ScrollToCaret();

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Replaces every occurrence of identifier in rchTxtBox with replacementText in the given
		/// color, using 14-point Times New Roman. Each call replaces the first match and then calls
		/// itself to search again from the start.
		/// </summary>
		private void ReplaceIdentifiersWithText(string identifier, string replacementText, Color color)
		{
			var font = new Font("Times New Roman", 14);
			var indexOf = rchTxtBox.Find(identifier);

			// Find returns -1 once no occurrence is left, which ends the recursion.
			if (indexOf >= 0)
			{
				try
				{
					// Selecting the exact marker span and then setting color, font and
					// SelectedText replaces the marker with formatted text of any length.
					rchTxtBox.Select(indexOf, identifier.Length);
					rchTxtBox.SelectionColor = color;
					rchTxtBox.SelectionFont = font;
					rchTxtBox.SelectedText = replacementText;
					// The selection is cleared before the next search.
					rchTxtBox.Select(0, 0);

                    // Recursion depth grows with the number of markers: three markers mean four
                    // calls, the last finding none.
                    ReplaceIdentifiersWithText(identifier, replacementText, color);
				}

				catch (Exception ex)
				{
					// On failure, an error box is shown and the recursion stops at that depth.
					// Markers not yet replaced stay in the text.
					ErrorMsg.ShowError(ex, @"Error replacing: " + identifier + @" with: " + replacementText, @"Error");
				}
			}
		}

		/// <summary>
		/// Append a piece of text to the end of this control, with the specified color.
		/// </summary>
		/// <param name="Text">Text to be inserted.</param>
		/// <param name="Color">The color in which to write the text.</param>
		private void AppendColoredText(string Text, Color Color)
		{
			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + Text + @", " + Color);

			// The length before appending marks where the new text starts. After appending, the
			// difference between the two lengths is exactly the added range, so only that fragment
			// is formatted.
			int StartIndex = rchTxtBox.TextLength;
			rchTxtBox.AppendText(Text);

			int EndIndex = rchTxtBox.TextLength;

			rchTxtBox.Select(StartIndex, EndIndex - StartIndex);
			rchTxtBox.SelectionColor = Color;
			// Each call creates its own 14-point Times New Roman font whatever the template uses.
			// The selection is left on the fragment until the next append or reset.
			rchTxtBox.SelectionFont = new Font("Times New Roman", 14);

			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Append a piece of text to the end of this control, with the specified color.
		/// </summary>
		/// <param name="Text">Text to be inserted.</param>
		/// <param name="Color">The color in which to write the text.</param>
		/// <param name="fontStyle">The font style in which to output the text.</param>
		private void AppendColoredText(string Text, Color Color, FontStyle fontStyle)
		{
			// Same steps as the two-argument overload. Only the font style differs, for example
			// Italic for notices and references.
			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + Text + @", " + Color + @", " + fontStyle);

			int StartIndex = rchTxtBox.TextLength;
			rchTxtBox.AppendText(Text);

			int EndIndex = rchTxtBox.TextLength;

			rchTxtBox.Select(StartIndex, EndIndex - StartIndex);
			rchTxtBox.SelectionColor = Color;
			// The size stays at 14 points; only the style is taken from the caller.
			rchTxtBox.SelectionFont = new Font("Times New Roman", 14, fontStyle);

			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Append a piece of text to the end of this control, with the specified color.
		/// </summary>
		/// <param name="Text">Text to be inserted.</param>
		/// <param name="Color">The color in which to write the text.</param>
		/// <param name="fontStyle">The font style in which to output the text.</param>
		/// <param name="fontSize">The font size in which to output the text.</param>
		private void AppendColoredText(string Text, Color Color, FontStyle fontStyle, float fontSize)
		{
			// Used for headings (16 points) and the Yes/No answers (18 points).
			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + Text + @", " + Color + @", " + fontStyle + @", " + fontSize);

			int StartIndex = rchTxtBox.TextLength;
			rchTxtBox.AppendText(Text);

			int EndIndex = rchTxtBox.TextLength;

			rchTxtBox.Select(StartIndex, EndIndex - StartIndex);
			rchTxtBox.SelectionColor = Color;
			// Both size and style come from the caller, and the font family stays Times New Roman.
			rchTxtBox.SelectionFont = new Font("Times New Roman", fontSize, fontStyle);

			Log.Debug(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Load event of the Details form.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void Details_Load(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Logs every subtest of the three score objects. This dereferences all three, so each
			// must be non-null even for a report about a single test.
			Log.Info(@"   wmtIR: " + _wmtScore.IR + @"   wmtDR: " + _wmtScore.DR + @"   wmtCNS: " + _wmtScore.CNS +
					 @"   wmtMC: " + _wmtScore.MC + @"   wmtPA: " + _wmtScore.PA + @"   wmtFR: " + _wmtScore.FR);

			Log.Info(@"   msvtIR: " + _msvtScore.IR + @"   msvtDR: " + _msvtScore.DR + @"   msvtCNS: " + _msvtScore.CNS +
					 @"   msvtPA: " + _msvtScore.PA + @"   msvtFR: " + _msvtScore.FR);

			Log.Info(@"   nvMsvtIR: " + _nvMsvtScore.IR + @"   nvMsvtDR: " + _nvMsvtScore.DR + @"   nvMsvtCNS: " + _nvMsvtScore.CNS + 
				@"   nvMsvtDRA: " + _nvMsvtScore.DRA + @"   nvMsvtDRV: " + _nvMsvtScore.DRV +
				@"   nvMsvtPA: " + _nvMsvtScore.PA + @"   nvMsvtFR: " + _nvMsvtScore.FR);

			//set the gradient angle 
			ColorAngle = (float)Util.GradientAngle;			
			
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the btnPageSetup control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void btnPageSetup_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// With no installed printers, a message is shown instead of the page-setup dialog.
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				pageSetupDialog1.ShowDialog();
			}
			else
			{
				MessageBox.Show("No printers are installed.  Please install a printer for a page setup.",
								"No printers installed");
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the btnPrintPreview control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void btnPrintPreview_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Preview also requires an installed printer; without one, a message box is shown
			// instead.
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				printPreviewDialog1.ShowDialog();
			}
			else
			{
				MessageBox.Show("No printers are installed.  Please install a printer for a print preview.",
								"No printers installed");
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the btnPrint control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");
			{
				// Printing goes ahead only when the dialog returns OK. Cancel leaves
				// printDocument1 unchanged.
				if (printDialog1.ShowDialog() == DialogResult.OK)
				{
					// Mono's print preview leaves its own controller on the document, and its print
					// dialog wraps whatever it finds there: print through the standard one.
					printDocument1.PrintController = new StandardPrintController();
					printDocument1.Print();
				}
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Resets the character position, so every print or preview run starts at the first
			// character of rchTxtBox2. Without it, a preview followed by a print would begin where
			// the previous run stopped.
			checkPrint = 0;

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Index of the next character of rchTxtBox2 to print, carried from one PrintPage call to
		/// the next within a run.
		/// </summary>
		private int checkPrint;

		public void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			int left = e.MarginBounds.Left;
			int right = e.MarginBounds.Right;
			int top = e.MarginBounds.Top;
			int bottom = e.MarginBounds.Bottom;

			// Prints rchTxtBox2 from checkPrint to its end on this page, and the returned position
			// becomes the next start. For example, if it returns 1800 of 4000 characters, another
			// page is requested starting at 1800.
			checkPrint = rchTxtBox2.Print(checkPrint, rchTxtBox2.TextLength, e);

			// More pages are requested while characters remain. Once the returned position reaches
			// TextLength, the run ends.
			if (checkPrint < rchTxtBox2.TextLength)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Rebuilds the hidden print copy: clear it, copy the report's RTF into it through the
		/// clipboard, then insert a header above it. It runs once, at the end of the constructor.
		/// </summary>
		private void PrepareRchTxtBox2ForPrinting()
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			/***Prepare rchTxt2Box for printing***/

			//remove all text in rchTxtBox2
			rchTxtBox2.SelectAll();
			// Clears any earlier copy, so content does not build up if the copy is prepared again.
			rchTxtBox2.SelectedText = "";

			rchTxtBox.SelectAll();

			// The formatted text travels through the system clipboard as RTF, which replaces
			// whatever the clipboard held before.
			Clipboard.SetText(rchTxtBox.SelectedRtf, TextDataFormat.Rtf);

			// Clears the select-all highlight in the visible report.
			rchTxtBox.Select(0, 0);

			// Pasting into the now-empty box reproduces the report with its colors and fonts.
			rchTxtBox2.Paste();

			var testType = "";

			// WMT is tested first, then MSVT, which becomes NV-MSVT when the title also contains
			// NV. For example, "Nv-Msvt Passed Chance" upper-cases to contain both MSVT and NV,
			// giving NV-MSVT, while "Mes_Wes" matches neither, leaves testType empty, and the
			// header starts with " Test Results:".
			if (_title.ToUpper().Contains("WMT"))
			{
				testType = "WMT";
			}
			else if (_title.ToUpper().Contains("MSVT"))
			{
				if (!_title.ToUpper().Contains("NV"))
				{
					testType = "MSVT";
				}
				else
				{
					testType = "NV-MSVT";
				}
			}

			// The header uses a 14-point Courier New font, distinct from the Times New Roman
			// report text below it.
			InsertHeaderText(testType + " Test Results: " + _currentPatient.ToString().ToUpper(), Color.Black,
							 new Font("Courier New", 14, FontStyle.Regular));

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// The Text parameter hides the form's Text property inside this method, so the += below
		/// changes only the local string, not the window caption.
		/// </summary>
		private void InsertHeaderText(string Text, Color color, Font font)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + Text + @", " + color + @", " + font.Name);

			// Two line breaks separate the header from the pasted report.
			Text += "\r\n\r\n";

			rchTxtBox2.SelectionStart = 0;
			rchTxtBox2.SelectionLength = 0;
			// Inserting at position 0 with an empty selection pushes the pasted report down below
			// the header.
			rchTxtBox2.SelectedText = Text;

			var start = 0;
			// The formatted range starts at 0 and is the string length minus 2. For example, a
			// 40-character header becomes 44 characters with the breaks, and 42 characters from
			// position 0 receive the color and font.
			var end = Text.Length - 2;

			rchTxtBox2.Select(start, end - start);
			rchTxtBox2.SelectionColor = color;
			rchTxtBox2.SelectionFont = font;

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Opens a clicked link, trying a local copy in the shared PDF folder before handing the
		/// link text itself to the shell.
		/// </summary>
		private void rchTxtBox_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");
			try
			{
				// Only the last path segment of the link is used, looked up under
				// AICommonPath\PDF_Files, so a link ending in a document name opens that name from
				// the folder if it is there.
				Process.Start(StringConstants.AICommonPath + @"\PDF_Files\" + Path.GetFileName(e.LinkText));
			}
			catch (Exception)
			{
				// When starting the local copy throws, the link text itself goes to the shell, for
				// example a web address opens in the default browser. An exception from this
				// second attempt is not caught here.
				Process.Start(e.LinkText);
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Only moves the selection in rchTxtBox.
		/// </summary>
		private void SelectInRchTxtBox(int startIndex, int length)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - " + startIndex + @", " + length);

			rchTxtBox.Select(startIndex, length);

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		private void comboAge_SelectedIndexChanged(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			EnableTScores();

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		private void comboEdu_SelectedIndexChanged(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			EnableTScores();

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		private void EnableTScores()
		{
		}

		private void comboGender_SelectedIndexChanged(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			EnableTScores();

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		#endregion CTORS

		#region File Menu Events

		/// <summary>
		/// Handles the Click event of the mnuPrint control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void mnuPrint_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Printing only after OK. The controller is reset as in btnPrint_Click, since the
			// preview dialog shares printDocument1 with this one.
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printDocument1.PrintController = new StandardPrintController();
				printDocument1.Print();
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the mnuPrintPreview control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void mnuPrintPreview_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Preview needs an installed printer; without one, a message box replaces the dialog.
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				printPreviewDialog1.ShowDialog();
			}
			else
			{
				MessageBox.Show("No printers are installed.  Please install a printer for a print preview.",
								"No printers installed");
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the mnuPageSetup control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void mnuPageSetup_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" STARTED - ");

			// Page setup also needs an installed printer. The settings chosen apply to
			// printDocument1 and so to later previews and prints.
			if (PrinterSettings.InstalledPrinters.Count > 0)
			{
				pageSetupDialog1.ShowDialog();
			}
			else
			{
				MessageBox.Show("No printers are installed.  Please install a printer for a page setup.",
								"No printers installed");
			}

			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + @" DONE - ");
		}

		/// <summary>
		/// Handles the Click event of the closeToolStripMenuItem control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
		private void closeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Closing the form ends the report view; the text and the print copy live only in this
			// form's controls.
			Close();
		}
		#endregion
	}
}
