/*
 * Keeps IR response logs in IR.csv in the CSV response folder and passes the paired-subtest count
 * to its base. It gets the score count from the result's IR score count, and if no IR ratio exists
 * yet it runs CalculateScore first.
 */
using System.IO;
using VALRELIO.Contracts.Services;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class IRRespLogManager : RecognitionRespLogManager<IRRespLog>
    {
		public static string CSV_PATH = System.IO.Path.Combine(VALRELIO.Contracts.Resources.StringConstants.CsvRespFolder, "IR.csv");

		public IRRespLogManager()
			: base(WmtResult.PairedSubtestCount, CSV_PATH) { }

        protected override int? GetSubtestScoreCount(WmtResult rslt)
        {
            if (!rslt.IRScoreRatio.HasValue)
            {
                rslt.CalculateScore();
            }

            return rslt.GetIRScoreCount();
        }
    }
}
