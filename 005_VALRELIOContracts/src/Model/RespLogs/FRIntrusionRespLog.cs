/*
 * An FR intrusion entry: the description is always "FR Intrusion", the question number is 0, and
 * it is written to the FR intrusions CSV.
 */
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs {
    public class FRIntrusionRespLog : IntrusionRespLog {
        public FRIntrusionRespLog() {
        }

        public FRIntrusionRespLog(string intrusion, string upOrDown, int newCount, TestResult testResult)
            : base("FR Intrusion", 0, upOrDown, newCount, intrusion, testResult, FRIntrusionRespLogManager.CSV_PATH) {
        }
    }
}
