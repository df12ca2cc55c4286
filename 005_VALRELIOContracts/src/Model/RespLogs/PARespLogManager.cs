/*
 * Checks PA scores against the PA CSV file; repeated rows for a question are trimmed to the last
 * one, and then exactly SingleSubtestCount rows are required.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class PARespLogManager : RespLogManager<PARespLog>
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvRespFolder, "PA.csv");

        public PARespLogManager()
            : base(WmtResult.SingleSubtestCount, CSV_PATH)
        {
        }

        /// <summary>
        /// Runs CalculateScore on rslt first if the PA ratio is null.
        /// </summary>
        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.PAScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }
            return rslt.GetPAScoreCount();
        }
    }
}
