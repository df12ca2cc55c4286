/*
 * Keeps FR response logs in FR.csv in the CSV response folder and passes the paired-subtest count
 * to its base. It gets the score count from the result's FR score count, and if no FR ratio exists
 * yet it runs CalculateScore first.
 */
using System.IO;
using VALRELIO.Contracts.Services;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class FRRespLogManager : RespLogManager<FRRespLog>
    {
        public static string CSV_PATH = System.IO.Path.Combine(VALRELIO.Contracts.Resources.StringConstants.CsvRespFolder, "FR.csv");

        public FRRespLogManager()
            : base(WmtResult.PairedSubtestCount, CSV_PATH) { }

        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.FRScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }

            return rslt.GetFRScoreCount();
        }
    }
}
