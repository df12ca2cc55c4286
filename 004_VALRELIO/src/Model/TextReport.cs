/*
 * Builds a scoring page: main header, a patient-scores block with interpretive warnings, sided
 * responses, a titled comparison-groups table, an optional footnote and the footer, all in one
 * section appended to the shared flow document. AddPageHeader derives flags from the result's MC
 * and PA percentages and from missing score ratios. It turns each set flag into an italic
 * paragraph in a fixed order and always ends with the pointer to the Advanced Interpretation
 * program. AddReportPage calls AddPageHeader itself, after it has created the section.
 */
namespace VALRELIO.Model
{
    using VALRELIO.Contracts.Helpers;
    using VALRELIO.Contracts.Model;
    using VALRELIO.View;
    using VALRELIO.ViewModel;
    using log4net;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    public class TextReport : Report
    {
        private const string STRANGE_MC = "Warning: MC is more than 10 points below PA. This happens in less than 3 cases out of 1000.";
        private const string FAIL_MC = "70% or less on MC";
        private const string FAIL_PA = "50% or less on PA";
        private const string BORDERLINE_PA = "This patient has scored at or below 60% on PA, but above 50%.  This is a borderline score.";
        /// <summary>
        /// Begins with a period so it can be appended straight after the failure clauses.
        /// </summary>
        private const string FAIL_EASY_MEM = ". This suggests poor effort unless the patient has obvious severe neurological disease such as Alzheimer's disease.";
        private const string ANY_MISSING_SUBTESTS = "Important data are missing.";
        private const string ONLY_EFFORT = "Use of only IR and DR subtests is not recommended.";
        private const string SEE_AI = "See the Advanced Interpretation (AI) program for worse than chance combinations.";

        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public TextReport(WmtResult TestResult)
            : base(TestResult)
        { }

        /// <summary>
        /// An empty footNote, the default, adds no footnote paragraph.
        /// </summary>
        public void AddReportPage(string groupsTableTitle, List<CompGroup> groups, bool isShowWA, string footNote = "")
        {
            Log.Debug(C.START);
            _section = new Section();
            _section.BreakPageBefore = !_isFirstPage;
            _isFirstPage = false;
            AddMainHeader();

            AddPageHeader();

            _paragraph = new Paragraph(new Run(groupsTableTitle));
            _paragraph.FontSize = _tableTitleFontSize;
            _section.Blocks.Add(_paragraph);

            UserControl view;
            // isShowWA picks the view with WA columns; either view's DataContext is cast to
            // GroupsReportBaseViewModel to receive the groups.
            if (isShowWA) { view = new GroupsReportWAView(); }
            else { view = new GroupsReportView(); }

            (view.DataContext as GroupsReportBaseViewModel).SelectedGroups = groups.ToObservableCollection();
            _section.Blocks.Add(new BlockUIContainer(view));

            if (!string.IsNullOrEmpty(footNote))
            {
                _paragraph = new Paragraph(new Run(footNote));
                _paragraph.FontSize = _footerLargeFontSize;
                _paragraph.Margin = new Thickness(0);
                _section.Blocks.Add(_paragraph);
            }

            AddMainFooter();
            _flowDoc.Blocks.Add(_section);
            Log.Debug(C.END);
        }

        public void AddPageHeader()
        {
            // Cutoffs are percentages: PA above 50 and at most 60 is borderline, and PA at most 50
            // fails, e.g. 55 is borderline and 50 fails.
            int borderlinePaCutoff = 60;
            int failPaCutoff = 50;
            Log.Debug(C.START);
            _paragraph = new Paragraph(new Run("Patient Scores"));
            _paragraph.FontSize = _tableTitleFontSize;
            _paragraph.Margin = new Thickness(0, 3, 0, 0);
            _section.Blocks.Add(_paragraph);

            var view = new PatientReportView();
            _section.Blocks.Add(new BlockUIContainer(view));
            bool missingInfo = false;
            bool failMC = false;
            bool failPA = false;
            bool strangeMC = false;
            bool borderlinePA = false;
            var passFailStr = new StringBuilder();
            // Data count as missing when any one of the DR, CNS, MC or PA score ratios is null.
            if (_selectedTestResult.DRScoreRatio == null || _selectedTestResult.CNSScoreRatio == null || _selectedTestResult.MCScoreRatio == null || _selectedTestResult.PAScoreRatio == null) { missingInfo = true; }
            // MC at or below 70 fails, e.g. 70 fails and 71 passes; a null percentage never fails.
            if (_selectedTestResult.MCPcent != null && _selectedTestResult.MCPcent <= 70) { failMC = true; }
            if (_selectedTestResult.PAPcent != null && _selectedTestResult.PAPcent <= borderlinePaCutoff && _selectedTestResult.PAPcent > failPaCutoff) { borderlinePA = true; }
            else if (_selectedTestResult.PAPcent != null && _selectedTestResult.PAPcent <= failPaCutoff) { failPA = true; }
            // With both failing the text reads "This patient has scored 70% or less on MC and 50%
            // or less on PA. This suggests poor effort...".
            if (failMC || failPA) { passFailStr.Append("This patient has scored "); }
            if (failMC)
            {
                passFailStr.Append(FAIL_MC);
                if (failPA) { passFailStr.Append(" and "); }
            }

            if (failPA) { passFailStr.Append(FAIL_PA); }
            if (failMC || failPA) { passFailStr.Append(FAIL_EASY_MEM); }
            // MC counts as strange when it is more than 10 below PA, e.g. PA 80 with MC 69 is
            // strange, but MC 70 is not.
            if (_selectedTestResult.MCPcent != null && _selectedTestResult.PAPcent != null && _selectedTestResult.MCPcent < _selectedTestResult.PAPcent - 10) { strangeMC = true; }

            // Paragraph order is fixed: missing data, failures, strange MC, borderline PA, then
            // the AI pointer, which is always added.
            if (missingInfo) { AddParagraph(ANY_MISSING_SUBTESTS + " " + ONLY_EFFORT); }
            if (failMC || failPA) { AddParagraph(passFailStr.ToString()); }
            if (strangeMC) { AddParagraph(STRANGE_MC); }
            if (borderlinePA) { AddParagraph(BORDERLINE_PA); }

            AddParagraph(SEE_AI);
            AddSidedResponses(false);
            Log.Debug(C.END);
        }

        /// <summary>
        /// Warning text is italic, in the medium footer font with 6-unit side margins; unlike the
        /// other overrides, this one leaves _paragraph unchanged.
        /// </summary>
        protected override void AddParagraph(string text)
        {
            Log.Debug(C.START);
            var para = new Paragraph(new Run(text));
            para.Margin = new Thickness(6, 0, 6, 0);
            para.FontSize = _footerMediumFontSize;
            para.FontStyle = FontStyles.Italic;
            _section.Blocks.Add(para);
            Log.Debug(C.END);
        }
    }
}
