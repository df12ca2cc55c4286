using System.Windows.Documents;
using VALRELIO.Contracts.Services;
using VALRELIO.Model;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The per-question report of the chosen result: its 20 responses and the free recall
    /// intrusions (PerQuestionReport), printed or previewed as the other simple reports are.
    /// </summary>
    public class PerQuestionReportBuilderViewModel : SimpleReportBuilderViewModel
    {
        public PerQuestionReportBuilderViewModel(IWmtService wmtService, IValrelioDialogService dialogService, IXpsService xpsService)
            : base(wmtService, dialogService, xpsService)
        {
        }

        protected override FlowDocument CreateReport()
        {
            var report = new PerQuestionReport(_selectedTestResult);
            report.AddReportPage();
            return report.Finalize();
        }
    }
}
