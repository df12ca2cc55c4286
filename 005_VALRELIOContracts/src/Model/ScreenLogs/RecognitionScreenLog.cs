/*
 * Logs what a recognition screen displayed for the IR and DR subtests and describes their CSV
 * layout. Each concrete log fixes its screen name ("IR" or "DR") and its own CSV file under the
 * screen-log folder, and passes everything else to the abstract base, which always uses the
 * Displayed action. The generic map adds IsPrompt, LeftWordId and RightWordId after the shared
 * columns, and the three concrete maps only bind it to a type.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// A recognition choice displayed: the prompt or the target pair, with the word shown on each
    /// side.
    /// </summary>
    public abstract class RecognitionScreenLog : ScreenLog
    {
        /// <summary>
        /// True when the entry records the prompt pair of a question, false when it records the
        /// target pair.
        /// </summary>
        public bool IsPrompt { get; set; }
        public int LeftWordId { get; set; }
        public int RightWordId { get; set; }

        protected RecognitionScreenLog() { }

        protected RecognitionScreenLog(string screenName, TestResult testResult, int qNum, bool isPrompt, int leftWordId, int rightWordId)
            : base(screenName, ScreenActions.Displayed, testResult, qNum)
        {
            IsPrompt = isPrompt;
            LeftWordId = leftWordId;
            RightWordId = rightWordId;
        }
    }

    public class IRScreenLog : RecognitionScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "IRScreenLog.csv");

        public IRScreenLog() { }

        public IRScreenLog(TestResult testResult, int qNum, bool isPrompt, int leftWordId, int rightWordId)
            : base("IR", testResult, qNum, isPrompt, leftWordId, rightWordId) { }
    }

    public class DRScreenLog : RecognitionScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "DRScreenLog.csv");

        public DRScreenLog() { }

        public DRScreenLog(TestResult testResult, int qNum, bool isPrompt, int leftWordId, int rightWordId)
            : base("DR", testResult, qNum, isPrompt, leftWordId, rightWordId) { }
    }

    /// <summary>
    /// This map targets the abstract base type, which has no CSV path of its own.
    /// </summary>
    public class RecognitionScreenLogMap : RecognitionScreenLogMap<RecognitionScreenLog> { }

    public class IRScreenLogMap : RecognitionScreenLogMap<IRScreenLog> { }

    public class DRScreenLogMap : RecognitionScreenLogMap<DRScreenLog> { }

    /// <summary>
    /// Base-class constructors run first, so the ScreenLogMapBase columns come before these three
    /// in the written file.
    /// </summary>
    public abstract class RecognitionScreenLogMap<T> : ScreenLogMapBase<T> where T : RecognitionScreenLog
    {
        protected RecognitionScreenLogMap()
        {
            Map(m => m.IsPrompt);
            Map(m => m.LeftWordId);
            Map(m => m.RightWordId);
        }
    }
}
