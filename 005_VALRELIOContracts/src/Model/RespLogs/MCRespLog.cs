/*
 * Multiple-choice response entry that records the chosen question item id and elapsed
 * milliseconds, and writes to the same MC CSV file that MCRespLogManager reads.
 */
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class MCRespLog : RecognitionRespLog
    {
        private static readonly log4net.ILog
            Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MCRespLog()
        {

        }

        public MCRespLog(string respDesc, int qNum, int respQItemId, long ms, TestResult testResult)
            : base(respDesc, qNum, respQItemId, ms, testResult, MCRespLogManager.CSV_PATH)
        {
        }
    }
}
