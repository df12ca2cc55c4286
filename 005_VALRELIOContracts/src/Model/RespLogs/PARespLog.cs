/*
 * PA response entry, always tagged "PA", that stores the response text; only the exact,
 * case-sensitive text "Correct" counts as right when rescored.
 */
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class PARespLog : RespLog
    {
        public string Response { get; set; }

        public PARespLog()
        {

        }

        public PARespLog(int qNum, string resp, TestResult testResult)
            : base("PA", qNum, testResult, PARespLogManager.CSV_PATH)
        {
            this.Response = resp;
        }
    }
}
