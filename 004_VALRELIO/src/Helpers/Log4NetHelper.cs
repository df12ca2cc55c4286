using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Where log4net's configuration (copied there by App on first start) and the log files live.
    /// </summary>
    public static class Log4NetHelper
    {
        public const string FILE_NAME = "valrelio.log4net.config";

        public static readonly string FOLDER = Path.Combine(StringConstants.ValrelioAppDataPath, "Logs");

        public static readonly string FULL_PATH = Path.Combine(StringConstants.ValrelioAppDataPath, FILE_NAME);
    }
}
