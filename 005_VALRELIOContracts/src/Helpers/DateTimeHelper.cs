using System;

namespace VALRELIO.Contracts.Helpers
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// The current local time in a form that can stand in a file name, e.g. 2019-06-20_21-48-38.
        /// </summary>
        public static string CurrentTimeForFileName => DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
    }
}
