using System;
using log4net;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Writes progress and error lines to the console (the debug output of the program).
    /// </summary>
    public static class ConsoleHelper
    {
        public static void WriteLine(string message)
        {
            Console.WriteLine(message);
        }

        public static void WriteLineWithTime(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + message);
        }

        /// <summary>
        /// Writes the line with the time and also logs it at debug level.
        /// </summary>
        public static void WriteLineWithTimeLogDebug(string message, ILog log)
        {
            WriteLineWithTime(message);
            log.Debug(message);
        }
    }
}
