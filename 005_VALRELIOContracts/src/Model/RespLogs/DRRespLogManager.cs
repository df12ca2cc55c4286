/*
 * Keeps DR response logs in DR.csv in the CSV response folder and passes the paired-subtest count
 * to its base. It gets the score count from the result's DR score count, and if no DR ratio exists
 * yet it runs CalculateScore first.
 */
using System.IO;
using VALRELIO.Contracts.Services;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class DRRespLogManager : RecognitionRespLogManager<DRRespLog>
    {
		public static string CSV_PATH = System.IO.Path.Combine(VALRELIO.Contracts.Resources.StringConstants.CsvRespFolder, "DR.csv");

		public DRRespLogManager()
			: base(WmtResult.PairedSubtestCount, CSV_PATH) { }

        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.DRScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }

            return rslt.GetDRScoreCount();
        }
    }
}
