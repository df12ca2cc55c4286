/*
 * A recall response entry for the FR subtest. It holds a description, question number, up-or-down
 * value, new count and test result, and it is written to FRRespLogManager's CSV path.
 */
using VALRELIO.Contracts.Resources;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs {
    public class FRRespLog : RecallRespLog
    {
        public FRRespLog()
        {
        }

        public FRRespLog(string respDesc, int qNum, string upOrDown, int newCount, TestResult testResult)
            : base(respDesc, qNum, upOrDown, newCount, testResult, FRRespLogManager.CSV_PATH)
        {
        }
    }
}
