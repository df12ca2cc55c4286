/*
 * An LDFR intrusion entry: the description is always "LDFR Intrusion", the question number is 0,
 * and it is written to the LDFR intrusions CSV.
 */
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs {
    public class LDFRIntrusionRespLog : IntrusionRespLog {
        public LDFRIntrusionRespLog() {
        }

        public LDFRIntrusionRespLog(string intrusion, string upOrDown, int newCount, TestResult testResult) : base("LDFR Intrusion", 0, upOrDown, newCount, intrusion, testResult, LDFRIntrusionRespLogManager.CSV_PATH) {
        }
    }
}
