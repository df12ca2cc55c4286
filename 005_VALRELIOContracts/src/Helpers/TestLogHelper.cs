using System.Globalization;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// The date and time format of the test logs (the screen and response log CSV files).
    /// </summary>
    public static class TestLogHelper
    {
        public const string DATE_FORMAT = "yyyy-MM-dd";
        public const string TIME_FORMAT = "HH:mm:ss.fff";
        public static readonly CultureInfo CULTURE_INFO = CultureInfo.InvariantCulture;
    }
}
