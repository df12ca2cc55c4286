/*
 * Keeps LDFR intrusion logs in LDFRIntrusions.csv. It passes 0 to the base instead of the
 * paired-subtest count and returns null for the subtest score count, so it has no score count.
 */
using System.IO;
using VALRELIO.Contracts.Resources;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs {
    public class LDFRIntrusionRespLogManager : RespLogManager<LDFRIntrusionRespLog> {
        public static string CSV_PATH = System.IO.Path.Combine(VALRELIO.Contracts.Resources.StringConstants.CsvRespFolder, "LDFRIntrusions.csv");

        public LDFRIntrusionRespLogManager()
            : base(0, CSV_PATH) {
        }

        protected override int? GetSubtestScoreCount(WmtResult rslt) {
            return null;
        }
    }
}
