/*
 * Builds the screen report for the selected test result. Its screen logs are read from the
 * database and split into pages of at most 35. Each page is added to a ScreenReport, and the
 * finished FlowDocument is returned. Printing is blocked for oral or fast-mode results.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Documents;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using VALRELIO.Model;
using log4net;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// View model for Screen Report builder, responsible for creating the screen report.
    /// </summary>
    public class ScreenReportBuilderViewModel : SimpleReportBuilderViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected override FlowDocument CreateReport()
        {
            Log.Info("START");

            var document = new ScreenReport(_selectedTestResult);

            List<ScreenLog> screenLogs;
            ScreenLog.VerifyLogsFromDb(_selectedTestResult, out screenLogs, true);

            const int chartsPerPage = 35;

            try
            {
                // Break into pages
                for (int i = 0; i < screenLogs.Count; i += chartsPerPage)
                {
                    var itemCount = chartsPerPage;

                    // Last page, create "partial" page
                    if ((i + chartsPerPage) > screenLogs.Count)
                    {
                        // For example, 80 logs give pages at i = 0, 35 and 70, and the last page
                        // takes 80 - 70 = 10 items so GetRange stays within bounds.
                        itemCount = (screenLogs.Count - i);
                    }

                    document.AddReportPage(screenLogs.GetRange(i, itemCount));
                }
            }
            catch (ArgumentException e)
            {
                // An ArgumentException stops paging, and the document is still finalized with the
                // pages added so far.
                Log.Error("Error", e);
            }

            return document.Finalize();
        }

        public ScreenReportBuilderViewModel(IWmtService wmtService, IValrelioDialogService dialogService, IXpsService xpsService) : base(wmtService, dialogService, xpsService)
        {
        }

        protected override bool CanExecutePrintOrPrintPreview()
        {
            // With no result selected, print stays enabled.
            if (_selectedTestResult == null)
                return true;
            return !_selectedTestResult.IsOral && !_selectedTestResult.FastMode;
        }
    }
}
