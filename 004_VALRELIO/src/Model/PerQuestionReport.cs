/*
 * Builds one per-question report page into the shared flow document. A new section gets the main
 * header, an embedded per-question view, the sided responses if there are exactly 20 responses,
 * and intrusion lists for free recall and long-delay free recall if those parts were completed;
 * then the footer is added and the section is appended. AddIntrusions and the overridden
 * AddParagraph write into the current section, so they only work after AddReportPage has created
 * one.
 */
namespace VALRELIO.Model {
    using VALRELIO.Contracts.Model;
    using VALRELIO.Contracts.Services;
    using VALRELIO.View;
    using log4net;
    using CommonServiceLocator;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Documents;

    public class PerQuestionReport : Report {
        private const String FR_INTRUSIONS = "Intrusions on free recall:";
        private const String NO_FR_INTRUSIONS = "There were no intrusions on free recall.";
        private const String LDFR_INTRUSIONS = "Intrusions on long-delay free recall:";
        private const String NO_LDFR_INTRUSIONS = "There were no intrusions on long-delay free recall.";
        private Thickness _paragraphMargin = new Thickness(6);
        private readonly IValrelioDialogService _dialogService = ServiceLocator.Current.GetInstance<IValrelioDialogService>();

        public PerQuestionReport(WmtResult TestResult)
            : base(TestResult) {
        }

        public void AddReportPage() {
            Log.Debug(C.START);

            _section = new Section();
            // Clears the inherited first-page flag, but this section itself sets no page break
            // before it.
            _isFirstPage = false;
            AddMainHeader();

            var view = new PerQuestionReportView();
            _section.Blocks.Add(new BlockUIContainer(view));

            // Responses must be non-null and hold exactly 20 entries; otherwise only an error is
            // logged, and the intrusion parts of the page are still built.
            if (_selectedTestResult.Responses != null && _selectedTestResult.Responses.Count == 20) {
                // An empty paragraph serves as a spacer before each block.
                AddParagraph(String.Empty);
                AddSidedResponses(false);
            }
            else { Log.Error("There are not 20 responses"); }

            if (_selectedTestResult.IsFRCompleted) {
                AddParagraph(String.Empty);
                AddIntrusions(
                    (_selectedTestResult.FRIntrusions.ToList()).AsEnumerable(),
                    FR_INTRUSIONS,
                    NO_FR_INTRUSIONS);
            }

            if (_selectedTestResult.IsLDFRCompleted) {
                AddParagraph(String.Empty);
                AddIntrusions(
                    (_selectedTestResult.LDFRIntrusions.ToList()).AsEnumerable(),
                    LDFR_INTRUSIONS,
                    NO_LDFR_INTRUSIONS);
            }

            AddMainFooter();
            _flowDoc.Blocks.Add(_section);
            Log.Debug(C.END);
        }

        /// <summary>
        /// Writes one paragraph, e.g. entries ("cat",1) and ("dog",3) give "Intrusions on free
        /// recall: cat, dog x3"; a null or empty sequence gives the no-intrusions sentence instead.
        /// </summary>
        public void AddIntrusions(IEnumerable<Intrusion> intrusions, string hasIntrString, string noIntrString) {
            Log.Debug(C.START);
            if (intrusions != null && intrusions.Count() > 0) {
                var intrStr = new StringBuilder(hasIntrString + " ");
                foreach (var intr in intrusions) {
                    if (intr.Count > 0) { intrStr.Append(intr.Word); }
                    if (intr.Count > 1) { intrStr.Append(" x" + intr.Count); }
                    intrStr.Append(", ");
                }

                // Strips the trailing ", " left by the last entry.
                AddParagraph(intrStr.ToString().TrimEnd(new[] { ',', ' ' }));
            }
            else { AddParagraph(noIntrString); }
            Log.Debug(C.END);
        }

        /// <summary>
        /// Every paragraph on this page uses the uniform 6-unit margin and medium footer font, and
        /// is also kept in the inherited _paragraph field.
        /// </summary>
        protected override void AddParagraph(string text) {
            Log.Debug(C.START);
            _paragraph = new Paragraph(new Run(text));
            _paragraph.Margin = _paragraphMargin;
            _paragraph.FontSize = _footerMediumFontSize;
            _section.Blocks.Add(_paragraph);
            Log.Debug(C.END);
        }

        private static readonly ILog Log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
