using System.Collections.Generic;
using System.IO;
using System.Linq;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// A multiple-choice question displayed: its prompt and the item ids in on-screen order.
    /// </summary>
    public class MCScreenLog : ScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "MCScreenLog.csv");

        public int PromptId { get; set; }

        /// <summary>
        /// Ids separated by spaces, e.g. "12 7 31".
        /// </summary>
        public string ItemIds { get; set; }

        public MCScreenLog() { }

        public MCScreenLog(TestResult testResult, int qNum, int promptId, IEnumerable<WmtQItem> items)
            : base("MC", ScreenActions.Displayed, testResult, qNum)
        {
            PromptId = promptId;
            ItemIds = string.Join(" ", items.Where(i => i != null).Select(i => i.Id));
        }
    }

    public class MCScreenLogMap : ScreenLogMapBase<MCScreenLog>
    {
        public MCScreenLogMap()
        {
            Map(m => m.PromptId);
            Map(m => m.ItemIds);
        }
    }
}
