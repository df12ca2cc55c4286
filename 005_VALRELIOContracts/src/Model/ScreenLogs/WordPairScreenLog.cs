/*
 * Logs the prompt and target shown for a question of the PA, FR and LDFR recall subtests and
 * defines their CSV maps. Each subclass fixes its screen name and its own CSV file. The abstract
 * base stores both word ids and always logs the Displayed action. The generic map writes the ids
 * under the headers PromptId and TargetId, which matches the column names
 * ListPresentationScreenLog uses.
 */
using System.IO;
using VALRELIO.Contracts.Resources;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// A question of a recall subtest displayed, with its prompt and target.
    /// </summary>
    public abstract class WordPairScreenLog : ScreenLog
    {
        public int WordPairPromptId { get; set; }
        public int WordPairTargetId { get; set; }

        protected WordPairScreenLog() { }

        protected WordPairScreenLog(string screenName, TestResult testResult, int qNum, int promptId, int targetId)
            : base(screenName, ScreenActions.Displayed, testResult, qNum)
        {
            WordPairPromptId = promptId;
            WordPairTargetId = targetId;
        }
    }

    public class PAScreenLog : WordPairScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "PAScreenLog.csv");

        public PAScreenLog() { }

        public PAScreenLog(TestResult testResult, int qNum, int promptId, int targetId)
            : base("PA", testResult, qNum, promptId, targetId) { }
    }

    public class FRScreenLog : WordPairScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "FRScreenLog.csv");

        public FRScreenLog() { }

        public FRScreenLog(TestResult testResult, int qNum, int promptId, int targetId)
            : base("FR", testResult, qNum, promptId, targetId) { }
    }

    public class LDFRScreenLog : WordPairScreenLog
    {
        public static string CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "LDFRScreenLog.csv");

        public LDFRScreenLog() { }

        public LDFRScreenLog(TestResult testResult, int qNum, int promptId, int targetId)
            : base("LDFR", testResult, qNum, promptId, targetId) { }
    }

    /// <summary>
    /// This map binds to the abstract base, which has no CSV path of its own.
    /// </summary>
    public class WordPairScreenLogMap : WordPairScreenLogMap<WordPairScreenLog> { }

    public class PAScreenLogMap : WordPairScreenLogMap<PAScreenLog> { }

    public class FRScreenLogMap : WordPairScreenLogMap<FRScreenLog> { }

    public class LDFRScreenLogMap : WordPairScreenLogMap<LDFRScreenLog> { }

    public abstract class WordPairScreenLogMap<T> : ScreenLogMapBase<T> where T : WordPairScreenLog
    {
        protected WordPairScreenLogMap()
        {
            // Name renames the header, so the WordPairPromptId property is written and read as the
            // PromptId column.
            Map(m => m.WordPairPromptId).Name("PromptId");
            Map(m => m.WordPairTargetId).Name("TargetId");
        }
    }
}
