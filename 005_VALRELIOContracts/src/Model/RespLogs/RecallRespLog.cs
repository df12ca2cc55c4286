/*
 * Recall response entry that adds a direction label and a new count; when rescored, an entry
 * counts as correct only if NewCount is above zero.
 */
namespace VALRELIO.Contracts.Model.RespLogs
{
    public class RecallRespLog : RespLog
    {
        public string UpOrDown { get; set; }
        public int NewCount { get; set; }

        protected RecallRespLog()
        { }

        public RecallRespLog(string respDesc, int qNum, string upOrDown, int newCount, TestResult testResult, string csvPath)
            : base(respDesc, qNum, testResult, csvPath)
        {
            this.UpOrDown = upOrDown;
            this.NewCount = newCount;
        }
    }
}
