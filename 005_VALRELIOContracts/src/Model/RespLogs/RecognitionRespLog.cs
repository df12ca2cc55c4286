/*
 * Abstract base for responses that pick a question item: rescoring compares RespQItemId with the
 * question's item ids, while RespTime just stores the milliseconds passed in.
 */
namespace VALRELIO.Contracts.Model.RespLogs
{
    public abstract class RecognitionRespLog : RespLog
    {
        public long RespTime { get; set; }
        public int RespQItemId { get; set; }

        protected RecognitionRespLog()
        { }

        public RecognitionRespLog(string respDesc, int qNum, int respQItemId, long ms, TestResult testResult, string csvPath)
            :base(respDesc, qNum, testResult, csvPath)
        {
            this.RespTime = ms;
            this.RespQItemId = respQItemId;
        }
    }
}
