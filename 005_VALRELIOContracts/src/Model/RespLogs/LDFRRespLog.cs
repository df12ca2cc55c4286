/*
 * Recall response log entry for the LDFR subtest; the argument constructor points it at
 * LDFRRespLogManager.CSV_PATH, the same file the manager reads.
 */
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class LDFRRespLog : RecallRespLog
    {
        public LDFRRespLog()
        {

        }

        public LDFRRespLog(string respDesc, int qNum, string upOrDown, int newCount, TestResult testResult)
            : base(respDesc, qNum, upOrDown, newCount, testResult, LDFRRespLogManager.CSV_PATH)
        {
        }



    }
}
