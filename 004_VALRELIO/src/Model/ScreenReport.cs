/*
 * Builds the page that checks whether test administration was standard. The constructor fixes the
 * status sentence once: an aborted administration gets a fixed message, and otherwise the result
 * of ScreenLog.VerifyLogsFromDb picks either a success message or a warning that names the
 * configured website. AddReportPage then adds a new section with the main header, a title, the
 * status sentence, a view bound to the supplied screen logs, and the footer, and appends it to the
 * shared flow document.
 */
namespace VALRELIO.Model {
    using VALRELIO.Contracts.Helpers;
    using VALRELIO.Contracts.Model;
    using VALRELIO.Contracts.Model.ScreenLogs;
    using VALRELIO.Properties;
    using VALRELIO.View;
    using VALRELIO.ViewModel;
    using log4net;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    public class ScreenReport : Report {
        private string text = string.Empty;
        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public ScreenReport(WmtResult TestResult)
            : base(TestResult) {
            text = string.Empty;
            // Returns early, so the database log check runs only for administrations that were not
            // aborted.
            if (_selectedTestResult.IsAbortTestAdmin) {
                text = "Test administration was aborted before completion.";
                return;
            }

            List<ScreenLog> missedScreens;
            // Only the boolean result of the check decides which sentence is stored.
            text += ScreenLog.VerifyLogsFromDb(_selectedTestResult, out missedScreens, true) ? "All screens were shown successfully during test administration." : "It's possible test administration was aborted or that some screens were not shown properly.  Please see the report below.  If you have questions you can contact us at " + Settings.Default.Website;
        }

        public void AddReportPage(List<ScreenLog> screenLogs) {
            Log.Debug(C.START);
            _section = new Section();
            // A page break comes before each section except the first one this report object adds.
            _section.BreakPageBefore = !_isFirstPage;
            _isFirstPage = false;
            AddMainHeader();

            AddPageHeader();

            var view = new ScreenReportView();
            var viewModel = view.DataContext as ScreenReportViewModel;
            // The as-cast gives null when the view's DataContext is not this view model; in that
            // case the view is added without any logs.
            if (viewModel != null) {
                viewModel.ScreenLogs = screenLogs.ToObservableCollection();
            }

            _section.Blocks.Add(new BlockUIContainer(view));
            AddMainFooter();
            _flowDoc.Blocks.Add(_section);
            Log.Debug(C.END);
        }

        private void AddPageHeader() {
            Log.Debug(C.START);
            _paragraph = new Paragraph(new Run("Check That Administration Was Standard"));
            _paragraph.FontSize = _headerLargeFontSize;
            _paragraph.Margin = new Thickness(0, 15, 0, 15);
            _section.Blocks.Add(_paragraph);
            AddParagraph(text);
            Log.Debug(C.END);
        }

        /// <summary>
        /// Status text on this page is blue, with 10-unit margins above and below.
        /// </summary>
        protected override void AddParagraph(string text) {
            _paragraph = new Paragraph(new Run(text));
            _paragraph.Margin = new Thickness(0, 10, 0, 10);
            _paragraph.FontSize = _tableTitleFontSize;
            _paragraph.Foreground = Brushes.Blue;
            _section.Blocks.Add(_paragraph);
        }
    }
}
