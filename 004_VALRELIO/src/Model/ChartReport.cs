/*
 * Builds the printable parts of a WMT result report as a WPF flow document: one page with the live
 * chart and its notes, and one page of text chosen from the result's pass/fail flags. Both page
 * builders start a fresh Section held in the inherited _section field, wrap content between
 * AddMainHeader and AddMainFooter, and only then append that section to _flowDoc. Every paragraph
 * helper writes into whichever section is current, so a page builder must create its section
 * before adding any paragraph.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.View;
using CommonServiceLocator;

namespace VALRELIO.Model
{
    /// <summary>
    /// Report variant that fills the inherited flow document with a chart page and an
    /// interpretation text page for a single test result.
    /// </summary>
    public class ChartReport : Report
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private const string PASS_EASY = "In the case tested currently ({0}), the WMT IR, DR and CNS scores were all above 82.5% and so, technically, this would be a pass.  However, please review carefully all other subtest scores.  Note that a score of 70% or lower on MC (or 50% or lower on PA) is usually a sign of poor effort, unless the clinical history and presentation are consistent with very severe impairment equivalent to that seen in dementia.";
        private const string FAIL_HEADER = "In the case tested currently ({0}):";
        private const string FAIL_EASY_A = "A) One or more of the WMT IR, DR or CNS scores was at or below 82.5%.  This would be a \"fail\" but in such cases it is important to rule out dementia or another serious neurological condition capable of producing severe impairment of the type seen in dementia.";
        private const string FAIL_EASY_B = "B) Examine the \"easy\"- \"hard\" difference.  In people who cannot score higher than 82.5% on WMT IR, DR or CNS because of dementia the \"easy\"-\"hard\" difference is expected to be greater than 30 points in most cases.";
        private const string MEAN_EASY = "    The mean of the \"easy\" WMT subtest scores in the current case = (IR+DR+CNS)/3 = {0}";
        private const string MEAN_HARD = "    The mean of the \"hard\" WMT subtest scores in the current case = (MC+PA+FR)/3 = {0}";
        private const string DIFF = "    The value of the difference between the mean scores from the easy and hard subtests = {0}";
        private const string DIFF_LT_30 = "The difference between the mean of the easy and hard subtests is less than 30 points, which is not typical for people with dementia.";
        private const string DIFF_GTE_30 = "The difference between the mean of the easy and hard subtests is 30 points or higher, which is typical for people with dementia.";
        private const string FAIL_FOOTER_A = "Note: In interpreting the WMT profile, please use the REPORTING feature at the top of the administrator’s screen and then select CHART BUILDER or REPORT BUILDER.  This way, you may select groups whose mean scores may be compared with the person tested.";
        private const string FAIL_FOOTER_B = "You may draw a Z-score graph with any group selected as the central reference line by choosing Z-score chart and using the CHANGE button on the right side of the screen.";
        private const string MISSING_SUBTESTS ="It is strongly recommended that users should not administer only the IR and DR subtests without also administering MC, PA and FR subtests.  Pay careful attention to the MC, PA and FR scores and not just the IR and DR scores.  The MC and PA subtests are also effort tests.  Note that a score of 70% or lower on MC (or 50% or lower on PA) is usually a sign of poor effort, unless the clinical history and presentation are consistent with very severe impairment equivalent to that seen in dementia.";
        public const string ZSCORE_NOTE = "Note: Pay attention to the Z-Score scale. IR, DR, and CNS are NOT normally distributed. The free recall scores ARE normally distributed.";

        /// <summary>
        /// Resolved through the service locator on every access rather than cached, so each read
        /// returns whatever instance the container currently supplies.
        /// </summary>
        public IChartService ChartService
        {
            get { return ServiceLocator.Current.GetInstance<IChartService>(); }
        }

        /// <summary>
        /// Builds the chart page without a page break before it, embedding a new ChartView in a
        /// BlockUIContainer so the visual is placed in the flow document.
        /// </summary>
        public void AddChartPage()
        {
            Log.Debug("START");

            _section = new Section();

            AddMainHeader();

            var chartView = new ChartView();

            _section.Blocks.Add(new BlockUIContainer(chartView));

            // More notes for Z-score chart.
            if (ChartService.ChartType == ChartType.ZScore)
            {
                _paragraph = new Paragraph(new Run(ZSCORE_NOTE));
                _paragraph.FontSize = _paragraphFontSize;
                _section.Blocks.Add(_paragraph);
            }

            AddMainFooter();

            _flowDoc.Blocks.Add(_section);

            Log.Debug("END");
        }

        /// <summary>
        /// Builds the text page, choosing paragraphs from PassEasySubtests: null gives only the
        /// missing-subtests advice, true gives the pass text, and false gives the full fail
        /// explanation with the easy/hard means.
        /// </summary>
        public void AddTextPage()
        {
            Log.Debug("START");

            _section = new Section();
            // Forces this page to begin on a new printed page, after the chart section.
            _section.BreakPageBefore = true;
            // Cleared before AddMainHeader runs, so the header is built with the flag already
            // false.
            _isFirstPage = false;

            AddMainHeader();

            // Add a new line
            this.AddParagraph(string.Empty);

            if (_selectedTestResult.PassEasySubtests == null)
            {
                AddParagraph(MISSING_SUBTESTS);
            }
            else
            {
                if (_selectedTestResult.PassEasySubtests.Value)
                {
                    AddParagraph(String.Format(PASS_EASY, _selectedTestResult.Patient.FullName));
                }
                else
                {
                    AddParagraph(String.Format(FAIL_HEADER, _selectedTestResult.Patient.FullName));

                    AddParagraph(FAIL_EASY_A);
                    AddParagraph(FAIL_EASY_B);

                    const string NO_DATA = "No Data";
                    var meanEasy = _selectedTestResult.MeanEasy;
                    var meanHard = _selectedTestResult.MeanHard;
                    var easyHardDiff = _selectedTestResult.EasyHardDiff;

                    // Custom format keeping one to two decimals and no leading zero: 45.678 shows
                    // as "45.68", 45 as "45.0", 0.5 as ".5".
                    const string DECIMAL_FORMAT = "{0:.0#}";
                    // A null mean or difference prints "No Data" instead of a number.
                    var easyTestDisplay = meanEasy.HasValue ? String.Format(DECIMAL_FORMAT, meanEasy.Value) : NO_DATA;
                    var hardTestDisplay = meanHard.HasValue ? String.Format(DECIMAL_FORMAT, meanHard.Value) : NO_DATA;
                    var easyHardDisplay = easyHardDiff.HasValue ? String.Format(DECIMAL_FORMAT, easyHardDiff.Value) : NO_DATA;

                    var lines = new List<string>
                    {
                        String.Format(MEAN_EASY, easyTestDisplay),
                        String.Format(MEAN_HARD, hardTestDisplay),
                        String.Format(DIFF, easyHardDisplay),
                    };

                    AddParagraph(lines);

                    // Neither difference verdict is added when the difference has no value.
                    // Otherwise 30 is the cut-off: 29.99 gives DIFF_LT_30, while 30.0 gives
                    // DIFF_GTE_30.
                    if (easyHardDiff.HasValue)
                    {
                        if (easyHardDiff.Value < 30)
                        {
                            AddParagraph(DIFF_LT_30);
                        }
                        else
                        {
                            AddParagraph(DIFF_GTE_30);
                        }
                    }

                    AddParagraph(FAIL_FOOTER_A);
                    AddParagraph(FAIL_FOOTER_B);
                    // The missing-subtests advice is repeated at the end of every failing report,
                    // not only when PassEasySubtests is null.
                    AddParagraph(MISSING_SUBTESTS);
                }
            }

            AddMainFooter();

            _flowDoc.Blocks.Add(_section);

            Log.Debug("END");
        }

        /// <summary>
        /// Each call adds its text as a separate paragraph with a 15-unit bottom margin and the
        /// shared paragraph font size.
        /// </summary>
        protected override void AddParagraph(string text)
        {
            Log.Debug("START");

            _paragraph = new Paragraph(new Run(text));
            _paragraph.Margin = new Thickness(0, 0, 0, 15);
            _paragraph.FontSize = _paragraphFontSize;
            _section.Blocks.Add(_paragraph);

            Log.Debug("END");
        }

        /// <summary>
        /// Joins the lines into one paragraph using LineBreaks rather than separate paragraphs, so
        /// they stay tightly spaced; three lines become Run, LineBreak, Run, LineBreak, Run. An
        /// empty list still adds an empty paragraph.
        /// </summary>
        private void AddParagraph(List<string> lines)
        {
            Log.Debug("START");

            _paragraph = new Paragraph();

            for (int i = 0; i < lines.Count; i++)
            {
                _paragraph.Inlines.Add(new Run(lines[i]));

                // Skipping the break after the last line keeps a trailing blank line from
                // appearing before the margin.
                if (i != lines.Count-1)
                {
                    _paragraph.Inlines.Add(new LineBreak());
                }
            }

            _paragraph.Margin = new Thickness(0, 0, 0, 15);
            _paragraph.FontSize = _paragraphFontSize;
            _section.Blocks.Add(_paragraph);

            Log.Debug("END");
        }

        /// <summary>
        /// Passes the result straight to the base Report; no page is built until AddChartPage or
        /// AddTextPage is called.
        /// </summary>
        public ChartReport(WmtResult TestResult) : base(TestResult)
        {
        }
    }
}
