/*
 * Restricts RespLogManager to recognition entries and passes the expected count and CSV path
 * through unchanged, adding no behavior of its own.
 */
namespace VALRELIO.Contracts.Model.RespLogs
{
    public abstract class RecognitionRespLogManager<T> : RespLogManager<T> where T : RecognitionRespLog
    {
        private static readonly log4net.ILog
            Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public RecognitionRespLogManager(int numResps, string csvPath)
            :base(numResps,csvPath)
        {
        }
    }
}
