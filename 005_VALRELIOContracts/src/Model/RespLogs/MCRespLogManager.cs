/*
 * Checks MC scores against the MC CSV file; exactly SingleSubtestCount rows are required,
 * otherwise no row is scored.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class MCRespLogManager : RecognitionRespLogManager<MCRespLog>
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvRespFolder, "MC.csv");

        public MCRespLogManager()
            : base(WmtResult.SingleSubtestCount, CSV_PATH)
        {
        }

        /// <summary>
        /// A null MC ratio triggers CalculateScore on rslt before the count is read, so this call
        /// may change rslt.
        /// </summary>
        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.MCScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }
            return rslt.GetMCScoreCount();
        }
    }
}
