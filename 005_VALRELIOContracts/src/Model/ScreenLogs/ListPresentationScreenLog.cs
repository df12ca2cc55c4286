/*
 * Records one word pair shown during list presentation and defines its CSV columns. Each entry is
 * logged with the Displayed action, and the map appends PromptId and TargetId after the columns
 * shared by all screen logs.
 */
using System.IO;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.ViewModel;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// A word pair displayed during list presentation; it follows the Set entry of its question.
    /// </summary>
    public class ListPresentationScreenLog : ScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "ListPresentationScreenLog.csv");

        public int PromptId { get; set; }
        public int TargetId { get; set; }

        public ListPresentationScreenLog() { }

        public ListPresentationScreenLog(string vmName, TestResult testResult, int qNum, int promptId, int targetId)
            : base(vmName, ScreenActions.Displayed, testResult, qNum)
        {
            PromptId = promptId;
            TargetId = targetId;
        }

        /// <summary>
        /// Takes the screen name from the view model's Name and then hands off to the string
        /// constructor, so both constructors give the same entry.
        /// </summary>
        public ListPresentationScreenLog(ValrelioViewModelBase vm, TestResult testResult, int qNum, int promptId, int targetId)
            : this(vm.Name, testResult, qNum, promptId, targetId) { }
    }

    public class ListPresentationScreenLogMap : ScreenLogMapBase<ListPresentationScreenLog>
    {
        public ListPresentationScreenLogMap()
        {
            Map(m => m.PromptId);
            Map(m => m.TargetId);
        }
    }
}
