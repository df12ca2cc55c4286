/*
 * A recall response log that also stores the intruding text. The empty constructor is protected,
 * so only subclasses can create empty instances, and the full constructor passes everything else
 * to RecallRespLog.
 */
namespace VALRELIO.Contracts.Model.RespLogs {
    public class IntrusionRespLog : RecallRespLog
    {
        public string Intrusion { get; set; }

        protected IntrusionRespLog()
        {
        }

        public IntrusionRespLog(string respDesc, int qNum, string upOrDown, int newCount, string intrusion, TestResult testResult, string csvPath)
            : base(respDesc, qNum, upOrDown, newCount, testResult, csvPath)
        {
            Intrusion = intrusion;
        }
    }
}
