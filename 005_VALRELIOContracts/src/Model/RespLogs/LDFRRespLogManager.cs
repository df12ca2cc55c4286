/*
 * Verifies LDFR scores from the LDFR CSV file, passing PairedSubtestCount as the expected count,
 * although the base class skips the count check for LDFR.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class LDFRRespLogManager : RespLogManager<LDFRRespLog>
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvRespFolder, "LDFR.csv");

        public LDFRRespLogManager()
            : base(WmtResult.PairedSubtestCount, CSV_PATH)
        {
        }

        /// <summary>
        /// Runs CalculateScore on rslt first when its LDFR ratio is null, so this call can change
        /// rslt.
        /// </summary>
        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.LDFRScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }
            return rslt.GetLDFRScoreCount();
        }
    }
}
