/*
 * Records screen events of a test session both in the database and in CSV files that are only
 * appended to, and later checks a session's stored events against the sequence the test should
 * have produced. WriteLog saves a log through the shared IWmtService, then picks a CSV file and
 * CsvHelper class maps from the log's runtime type. WriteHeader writes a header row, but only into
 * an empty file. VerifyLogsFromDb fetches the sorted logs and compares them in order with the list
 * GetExpectedLogs builds from the question set. It then checks list-presentation timing and sets
 * VerifiedCorrect on the logs it checks.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using CsvHelper;
using CsvHelper.Configuration;
using CsvHelper.TypeConversion;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using log4net;
using CommonServiceLocator;

namespace VALRELIO.Contracts.Model.ScreenLogs
{
    /// <summary>
    /// A single screen event: which screen, what action, which question, when it happened, and
    /// which test result and patient initials it belongs to.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{ScreenName}, {ScreenAction}, {LogDate}, Q:{QNum}, TestResult={TestResultId}, {Initials}")]
    public class ScreenLog : ITestLog
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int Id { get; set; }
        public int TestResultId { get; set; }
        public string ScreenName { get; set; }

        /// <summary>
        /// Only ScreenActionString below is stored; the enum itself has no column.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public ScreenActions ScreenAction { get; set; }
        /// <summary>
        /// Fills the ScreenAction column. The getter returns the enum's name, and the private
        /// setter lets a loaded row parse the stored name back into ScreenAction.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column("ScreenAction")]
        public string ScreenActionString
        {
            get { return ScreenAction.ToString(); }
            private set { ScreenAction = EnumExtension.ParseEnum<ScreenActions>(value); }
        }

        /// <summary>
        /// Set to 0 for events that do not belong to a question.
        /// </summary>
        public int QNum { get; set; }
        public string Initials { get; set; }

        /// <summary>
        /// Resolved from the service locator once, when the type is first used. The locator must
        /// therefore be set up before any ScreenLog is touched; if it is not, the type initializer
        /// fails with a TypeInitializationException.
        /// </summary>
        private static readonly IWmtService _wmtService = ServiceLocator.Current.GetInstance<IWmtService>();
        public TestResult TestResult { get; set; }

        public DateTime LogDate { get; set; }
        /// <summary>
        /// Null when a log is built. Only VerifyLogsFromDb sets it: true when a log matched or
        /// passed the timing check, false when it did not. It is not stored.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public bool? VerifiedCorrect { get; set; }

        /// <summary>
        /// The CSV used for any log whose type GetCsvPath does not list.
        /// </summary>
        private static string GENERAL_SCREENLOG_CSV_PATH = Path.Combine(StringConstants.CsvScreenLogFolder, "TestScreenLog.csv");

        /// <summary>
        /// The database write and the CSV write run separately: if the database step throws, the
        /// error is logged and the CSV is still written. The method returns true only when neither
        /// step threw.
        /// </summary>
        public static bool WriteLog(ScreenLog screenLog)
        {
            bool retVal = true;
            try
            {
                _wmtService.AddScreenLog(screenLog);
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retVal = false;
            }

            try
            {
                // Opens the file in append mode, so each call adds one row after any header that
                // WriteHeader wrote.
                using (var csvFile = new StreamWriter(GetCsvPath(screenLog), true))
                {
                    using (var csvWriter = new CsvWriter(csvFile))
                    {
                        ConfigureCsvWriter(screenLog, csvWriter);

                        // The cast sets the generic type argument of WriteRecord, so CsvHelper
                        // writes the record as that type, using its registered map, rather than as
                        // a plain ScreenLog.
                        if (screenLog is ListPresentationScreenLog)
                        {
                            csvWriter.WriteRecord(screenLog as ListPresentationScreenLog);
                        }
                        else if (screenLog is RecognitionScreenLog)
                        {
                            csvWriter.WriteRecord(screenLog as RecognitionScreenLog);
                        }
                        else if (screenLog is MCScreenLog)
                        {
                            csvWriter.WriteRecord(screenLog as MCScreenLog);
                        }
                        else if (screenLog is WordPairScreenLog)
                        {
                            csvWriter.WriteRecord(screenLog as WordPairScreenLog);
                        }
                        else
                        {
                            csvWriter.WriteRecord(screenLog);
                        }
                        csvWriter.NextRecord();


                        csvFile.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Registers class maps by family. For recognition and word-pair logs it also registers the
        /// maps of their subtypes, so whichever concrete subtype is written finds its map. Types
        /// are tested in the same order as in WriteLog, and any other log gets ScreenLogMap.
        /// </summary>
        private static void ConfigureCsvWriter(ScreenLog screenLog, CsvWriter csvWriter)
        {
            if (screenLog is ListPresentationScreenLog)
            {
                csvWriter.Configuration.RegisterClassMap<ListPresentationScreenLogMap>();
            }
            else if (screenLog is RecognitionScreenLog)
            {
                csvWriter.Configuration.RegisterClassMap<RecognitionScreenLogMap>();
                csvWriter.Configuration.RegisterClassMap<IRScreenLogMap>();
                csvWriter.Configuration.RegisterClassMap<DRScreenLogMap>();
            }
            else if (screenLog is MCScreenLog)
            {
                csvWriter.Configuration.RegisterClassMap<MCScreenLogMap>();
            }
            else if (screenLog is WordPairScreenLog)
            {
                csvWriter.Configuration.RegisterClassMap<WordPairScreenLogMap>();
                csvWriter.Configuration.RegisterClassMap<PAScreenLogMap>();
                csvWriter.Configuration.RegisterClassMap<FRScreenLogMap>();
                csvWriter.Configuration.RegisterClassMap<LDFRScreenLogMap>();
            }
            else
            {
                csvWriter.Configuration.RegisterClassMap<ScreenLogMap>();
            }
        }


        /// <summary>
        /// Tests the types in the order shown and returns the CSV_PATH of the first match. A log of
        /// none of these types keeps the general path, and so does any case where reading a path
        /// throws; that exception is logged.
        /// </summary>
        private static string GetCsvPath(ScreenLog screenLog)
        {
            string retVal = GENERAL_SCREENLOG_CSV_PATH;

            try
            {
                if (screenLog is ListPresentationScreenLog)
                {
                    retVal = ListPresentationScreenLog.CSV_PATH;
                }
                else if (screenLog is IRScreenLog)
                {
                    retVal = IRScreenLog.CSV_PATH;
                }
                else if (screenLog is DRScreenLog)
                {
                    retVal = DRScreenLog.CSV_PATH;
                }
                else if (screenLog is MCScreenLog)
                {
                    retVal = MCScreenLog.CSV_PATH;
                }
                else if (screenLog is PAScreenLog)
                {
                    retVal = PAScreenLog.CSV_PATH;
                }
                else if (screenLog is FRScreenLog)
                {
                    retVal = FRScreenLog.CSV_PATH;
                }
                else if (screenLog is LDFRScreenLog)
                {
                    retVal = LDFRScreenLog.CSV_PATH;
                }
            }
            catch (Exception e)
            {
                Log.Error("Error", e);
            }

            return retVal;
        }

        /// <summary>
        /// Shortcut for an event that is not tied to a question, so QNum is 0.
        /// </summary>
        public static bool WriteLog(string vmName, ScreenActions action, TestResult testResult)
        {
            return WriteLog(new ScreenLog(vmName, action, testResult));
        }

        /// <summary>
        /// Same as the overload above, but tags the event with a question number.
        /// </summary>
        public static bool WriteLog(string vmName, ScreenActions action, TestResult testResult, int qNum)
        {
            return WriteLog(new ScreenLog(vmName, action, testResult, qNum));
        }

        #region Write Header
        /// <summary>
        /// Makes sure T's CSV exists and writes T's header row only when the file is empty. A file
        /// that already has content is left alone, so calling this on every start adds no second
        /// header. Returns false if any step throws.
        /// </summary>
        public static bool WriteHeader<T>() where T : ScreenLog, new() // Default constructor Required
        {
            try
            {
                // note: generic type T is only used to set the proper mappings file.
                // The csv file may have different objects written to it.
                T sampleLog = new T();
                string csvPath = GetCsvPath(sampleLog);

                var fInfo = new FileInfo(csvPath);
                // Creates any missing parent folders; if they already exist, nothing happens.
                fInfo.Directory.Create();

                // file must already exist
                if (!File.Exists(csvPath))
                {
                    // Close releases the handle that File.Create opened, so the StreamWriter below
                    // can open the file.
                    File.Create(csvPath).Close();
                }

                // For example, a file created just above has length 0 and gets the header; a file
                // holding earlier rows does not.
                if (fInfo.Length == 0)
                {
                    using (var csvFile = new StreamWriter(csvPath, true))
                    {
                        using (var csvWriter = new CsvWriter(csvFile))
                        {
                            ConfigureCsvWriter(sampleLog, csvWriter);

                            // write header!
                            csvWriter.WriteHeader<T>();
                            csvWriter.NextRecord();

                            csvFile.Flush();
                        }
                    }
                }

                return true;

            }
            catch (Exception e)
            {
                Log.Error("Error", e);

                return false;
            }
        }

        #endregion

        #region Verify logs

        /// <summary>
        /// Verify the logs from the database are in proper order.
        /// Ignore datetime on match.
        /// </summary>
        /// <param name="testResult"></param>
        /// <param name="logs">returns logs retrieved from the database.</param>
        /// <param name="filterForReport">if true, only show every other list pres screenlog (paired with response)</param>
        /// <returns></returns>
        public static bool VerifyLogsFromDb(TestResult testResult, out List<ScreenLog> logs, bool filterForReport)
        {
            Log.Info("START");

            // On the oral early return the caller gets an empty list. If the database returns null
            // below, logs is null as well.
            logs = new List<ScreenLog>();

            var rslt = testResult as WmtResult;
            // Oral results are not checked and count as verified.
            if (rslt != null && rslt.IsOral)
            {
                Log.Info("Oral result. No need to verify logs.");
                return true;
            }

            bool retVal = true;

            // Fetched with false here. The call with true near the end replaces this list, but
            // only when filterForReport is set.
            logs = _wmtService.GetSortedScreenLogs(testResult, false);
            if (logs != null)
            {
                try
                {
                    List<ScreenLog> expectedLogs = GetExpectedLogs(testResult);

                    Log.Info($"logs count = {logs.Count}, expectedLogs count = {expectedLogs.Count}");

                    // Matches on name, test result, action, question number and some subtype ids,
                    // but ignores LogDate. Expected logs get their own construction-time stamps,
                    // so comparing dates would always fail.
                    var comparer = new ScreenIgnoreDateTimeComparer();
                    int i;
                    // Compares only up to the shorter list. Extra trailing entries are not flagged,
                    // missing ones fail the check, and i ends up as the number of pairs checked.
                    for (i = 0; i < logs.Count && i < expectedLogs.Count; i++)
                    {
                        var log = logs[i];
                        var expectedLog = expectedLogs[i];

                        // A mismatch marks the stored log false and fails the whole check. The
                        // loop still continues, so every compared log gets a flag.
                        int compareRslt = comparer.Compare(log, expectedLog);
                        if (compareRslt != 0)
                        {
                            string msg = $"Screen logs NOT equal. Screen log {log} != expectedLog {expectedLog}";
                            Log.Error(msg);

                            log.VerifiedCorrect = false;
                            retVal = false;
                        }
                        else
                        {
                            log.VerifiedCorrect = true;
                        }
                    }

                    if (logs.Count < expectedLogs.Count)
                    {
                        Log.Error($"Missing screen logs. Found {logs.Count}, expected {expectedLogs.Count}");
                        retVal = false;
                    }

                    // Second check: list-presentation Set and Displayed events are taken in their
                    // stored order and read as consecutive pairs.
                    List<ScreenLog> listpresLogs = logs.Where(l => l.ScreenName == "ListPresentation" && (l.ScreenAction == ScreenActions.Displayed || l.ScreenAction == ScreenActions.Set)).ToList();
                        try
                        {
                            // Steps two at a time over the pairs (0,1), (2,3) and so on. An odd
                            // last log has no partner and is skipped. Pairs whose question numbers
                            // differ are not checked.
                            for (int k = 0; k < listpresLogs.Count - 1; k += 2)
                            {
                                ScreenLog printedLog = listpresLogs[k];
                                ScreenLog displayedLog = listpresLogs[k + 1];

                                if (printedLog.QNum == displayedLog.QNum)
                                {
                                    // The second event must come 4000 to 7000 ms after the first,
                                    // both limits included. For example, 10:00:00.000 followed by
                                    // 10:00:05.200 is 5200 ms and marks both logs true; a 3000 ms
                                    // gap fails.
                                    var diff = displayedLog.LogDate - printedLog.LogDate;
                                    double msPerRow = printedLog.QNum == 1 ? 4000 : 4000;
                                    double tolMs = 7000;


                                    if (diff.TotalMilliseconds >= msPerRow && diff.TotalMilliseconds <= tolMs)
                                    {
                                        printedLog.VerifiedCorrect = true;
                                        displayedLog.VerifiedCorrect = true;
                                    }
                                    else
                                    {
                                        // Only the later event is marked false; the earlier one
                                        // keeps the flag it got in the order check.
                                        displayedLog.VerifiedCorrect = false;
                                        retVal = false;
                                    }
                                }
                            }
                        }
                        catch (ArgumentException e)
                        {
                            // An ArgumentException in the timing check is logged and does not
                            // change the result; any other exception goes to the outer handler.
                            Log.Error("Error", e);
                        }

                        // Runs whether or not the checks passed, so the out list follows the
                        // report filter even when verification fails.
                        if (filterForReport)
                        {
                            // get ListPres logs that match rows in the database.
                            logs = _wmtService.GetSortedScreenLogs(testResult, true);
                        }


                    // i counts the position-by-position comparisons made; for example, 120 stored
                    // logs and 118 expected logs give 118.
                    if (retVal)
                    {
                        string msg = $"Correct order. Checked {i} records.";
                        Log.Info(msg);
                        return true;
                    }
                    else
                    {
                        Log.Error("One or more screen logs were not as expected");
                        return false;
                    }

                }
                catch (Exception e)
                {
                    // Any other exception, including one thrown while building the expected list,
                    // fails verification. logs keeps whatever list was fetched before the
                    // exception.
                    Log.Error("Error", e);
                    return false;
                }
            }
            else
            {
                Log.Info("No logs retrieved from database.  logs is null");
                return false;
            }
        }

        /// <summary>
        /// Builds the exact screen sequence a written (non-oral) test should produce. Each subtest
        /// contributes its instructions load and screen load, followed by its per-question events.
        /// Password screens appear only when not in FastMode, and the LDFR block appears only when
        /// LDFR was completed. A result that is not a WmtResult gets an empty list after logging an
        /// error, and so does an oral result.
        /// </summary>
        private static List<ScreenLog> GetExpectedLogs(TestResult testResult)
        {
            var wmtRslt = testResult as WmtResult;
            var retVal = new List<ScreenLog>();
            if (wmtRslt != null)
            {
                // The question set is fetched once and shared by every per-subtest helper.
                var qs = _wmtService.GetQsSortedByQNum();

                if (!wmtRslt.IsOral)
                {
                    retVal.Add(new ScreenLog("DummyNames", ScreenActions.Loaded, testResult));

                    retVal.Add(new ScreenLog("ListPresentationInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("ListPresentation", ScreenActions.Loaded, testResult));
                    // The list is presented twice, and each pass starts with its own instructions
                    // screen and a ListPresentation load.
                    AddExpectedListPresLogs(testResult, qs, retVal);
                    retVal.Add(new ScreenLog("ListPresentationInstructions2", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("ListPresentation", ScreenActions.Loaded, testResult));
                    AddExpectedListPresLogs(testResult, qs, retVal);

                    retVal.Add(new ScreenLog("IRInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("IR", ScreenActions.Loaded, testResult));
                    AddExpectedIRLogs(testResult, qs, retVal);
                    if (!_wmtService.FastMode)
                    {
                        retVal.Add(new ScreenLog("Password", ScreenActions.Loaded, testResult));
                    }
                    retVal.Add(new ScreenLog("DRInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("DR", ScreenActions.Loaded, testResult));
                    AddExpectedDRLogs(testResult, qs, retVal);
                    retVal.Add(new ScreenLog("MCInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("MC", ScreenActions.Loaded, testResult));
                    AddExpectedMCLogs(testResult, qs, retVal);
                    if (!_wmtService.FastMode)
                    {
                        retVal.Add(new ScreenLog("Password", ScreenActions.Loaded, testResult));
                    }

                    retVal.Add(new ScreenLog("PAInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("PA", ScreenActions.Loaded, testResult));
                    AddExpectedPALogs(testResult, qs, retVal);
                    retVal.Add(new ScreenLog("FRInstructions", ScreenActions.Loaded, testResult));
                    retVal.Add(new ScreenLog("FR", ScreenActions.Loaded, testResult));
                    AddExpectedFRLogs(testResult, qs, retVal);

                    if (wmtRslt.IsLDFRCompleted)
                    {
                        retVal.Add(new ScreenLog("LDFRInstructions", ScreenActions.Loaded, testResult));
                        retVal.Add(new ScreenLog("LDFR", ScreenActions.Loaded, testResult));
                        AddExpectedLDFRLogs(testResult, qs, retVal);
                    }
                }
            }
            else
            {
                Log.Error("wmtRslt is null");
            }

            return retVal;
        }

        /// <summary>
        /// Goes through question numbers 1 to qs.Count and adds, for each question, a Set log
        /// followed by a ListPresentationScreenLog with the prompt and target ids. A number with no
        /// question is logged and skipped, and a number shared by two questions makes
        /// SingleOrDefault throw. Numbers above Count are never reached: QNums 1, 2 and 4 give
        /// entries for 1 and 2 and an error for 3. The helpers below use the same lookup.
        /// </summary>
        private static void AddExpectedListPresLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    expectedLogs.Add(new ScreenLog("ListPresentation", ScreenActions.Set, testResult, qNum));
                    expectedLogs.Add(new ListPresentationScreenLog("ListPresentation", testResult, qNum, q.PromptId, q.TargetId));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Adds two IR events per question: first the prompt pair (true), then the target pair
        /// (false), each with the left word first. With IsPromptLeft false the first log holds
        /// (FoilId, PromptId); with IsTargetLeft true the second holds (TargetId, TFoilId).
        /// </summary>
        private static void AddExpectedIRLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    int id1 = q.IsPromptLeft ? q.PromptId : q.FoilId;
                    int id2 = q.IsPromptLeft ? q.FoilId : q.PromptId;
                    expectedLogs.Add(new IRScreenLog(testResult, qNum, true, id1, id2));

                    id1 = q.IsTargetLeft ? q.TargetId : q.TFoilId;
                    id2 = q.IsTargetLeft ? q.TFoilId : q.TargetId;
                    expectedLogs.Add(new IRScreenLog(testResult, qNum, false, id1, id2));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Same shape as the IR events, but the foils come from DFoil and DTFoil. If either is
        /// null, this throws a NullReferenceException, which VerifyLogsFromDb catches as a failed
        /// verification.
        /// </summary>
        private static void AddExpectedDRLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    int id1 = q.IsPromptLeft ? q.PromptId : q.DFoil.Id;
                    int id2 = q.IsPromptLeft ? q.DFoil.Id : q.PromptId;
                    expectedLogs.Add(new DRScreenLog(testResult, qNum, true, id1, id2));

                    id1 = q.IsTargetLeft ? q.TargetId : q.DTFoil.Id;
                    id2 = q.IsTargetLeft ? q.DTFoil.Id : q.TargetId;
                    expectedLogs.Add(new DRScreenLog(testResult, qNum, false, id1, id2));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Adds one MC event per question with the prompt id and the question's items sorted by
        /// MCIndex, so the expected item order does not depend on the order GetWmtQItems returns
        /// them in.
        /// </summary>
        private static void AddExpectedMCLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    var qis = q.GetWmtQItems().OrderBy(qi => qi.MCIndex);
                    expectedLogs.Add(new MCScreenLog(testResult, qNum, q.PromptId, qis));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Adds one PA event per question with its prompt and target ids.
        /// </summary>
        private static void AddExpectedPALogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    expectedLogs.Add(new PAScreenLog(testResult, qNum, q.PromptId, q.TargetId));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Adds one FR event per question with its prompt and target ids.
        /// </summary>
        private static void AddExpectedFRLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    expectedLogs.Add(new FRScreenLog(testResult, qNum, q.PromptId, q.TargetId));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }

        /// <summary>
        /// Adds one LDFR event per question with its prompt and target ids; this runs only when
        /// LDFR was completed.
        /// </summary>
        private static void AddExpectedLDFRLogs(TestResult testResult, System.Collections.ObjectModel.ObservableCollection<WmtQ> qs, List<ScreenLog> expectedLogs)
        {
            int qNum = 1;
            while (qNum <= qs.Count)
            {
                var q = qs.Where(qu => qu.QNum == qNum).SingleOrDefault();
                if (q != null)
                {
                    expectedLogs.Add(new LDFRScreenLog(testResult, qNum, q.PromptId, q.TargetId));
                }
                else
                {
                    Log.Error("q is null");
                }
                qNum++;
            }
        }
        #endregion

        /// <summary>
        /// Used in verification error messages and comparer debug output.
        /// </summary>
        public override string ToString()
        {
            return $"TestResult:{TestResultId}, {ScreenName}, Action:{ScreenAction}, QNum:{QNum}, Time:{LogDate}, Initials:{Initials}";
        }

        /// <summary>
        /// Stamps LogDate with the local time, then waits at least a millisecond, so logs built one
        /// after another get later stamps as far as the clock resolution allows.
        /// </summary>
        public ScreenLog()
        {
            LogDate = DateTime.Now;
            System.Threading.Thread.Sleep(1);
            VerifiedCorrect = null;
        }

        /// <summary>
        /// The TestResult and its Patient must not be null: Id and Patient.Initials are read
        /// directly, so a null in either throws a NullReferenceException.
        /// </summary>
        public ScreenLog(string vmName, ScreenActions action, TestResult testResult)
            : this()
        {
            ScreenName = vmName;
            ScreenAction = action;
            TestResult = testResult;
            QNum = 0;

            TestResultId = testResult.Id;
            Initials = testResult.Patient.Initials;
        }

        public ScreenLog(string vmName, ScreenActions action, TestResult testResult, int qNum)
            : this(vmName, action, testResult)
        {
            QNum = qNum;
        }

        /// <summary>
        /// Uses the view model's Name as the screen name.
        /// </summary>
        public ScreenLog(ValrelioViewModelBase vm, ScreenActions action, TestResult testResult) : this(vm.Name, action, testResult) {}

        public ScreenLog(ValrelioViewModelBase vm, ScreenActions action, TestResult testResult, int qNum) : this(vm.Name, action, testResult, qNum) {}
    }


    /// <summary>
    /// Sets the column order for plain screen logs, with ScreenAction and LogDate going through the
    /// custom converters below. TestResult and VerifiedCorrect are not written.
    /// </summary>
    public class ScreenLogMap : ClassMap<ScreenLog>
    {
        public ScreenLogMap()
        {
            Map(m => m.Id);
            Map(m => m.TestResultId);
            Map(m => m.ScreenName);
            Map(m => m.ScreenAction).TypeConverter<ScreenActionConverter>();
            Map(m => m.QNum);
            Map(m => m.LogDate).TypeConverter<ScreenLogDateConverter>();
            Map(m => m.Initials);
        }
    }
    
    /// <summary>
    /// Writes the enum with the default conversion. When reading, text that is unrecognised or
    /// empty becomes ScreenActions.None instead of throwing.
    /// </summary>
    public class ScreenActionConverter : DefaultTypeConverter
    {
        public override string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            ScreenActions action;
            Enum.TryParse(value.ToString(), out action);

            return base.ConvertToString(value, row, memberMapData);
        }

        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            ScreenActions retVal;
            if (Enum.TryParse(text, out retVal))
            {
                return retVal;
            }

            return ScreenActions.None; // default
        }
    }

    /// <summary>
    /// Writes LogDate using TestLogHelper's date and time formats and culture. A value that cannot
    /// convert to DateTime is logged and written with its own ToString.
    /// </summary>
    public class ScreenLogDateConverter : DefaultTypeConverter
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override string ConvertToString(object value, IWriterRow row, MemberMapData memberMapData)
        {
            DateTime logDateTime;
            try
            {
                logDateTime = Convert.ToDateTime(value);
            }
            catch (Exception e)
            {
                Log.Error("Error", e);
                return value.ToString();
            }

            return logDateTime.ToString(TestLogHelper.DATE_FORMAT + " " + TestLogHelper.TIME_FORMAT, TestLogHelper.CULTURE_INFO);
        }

        public override object ConvertFromString(string text, IReaderRow row, MemberMapData memberMapData)
        {
            ScreenActions retVal;
            if (Enum.TryParse(text, out retVal))
            {
                return retVal;
            }

            return ScreenActions.None; // default
        }
    }

    /// <summary>
    /// Sorts by LogDate ascending with nulls last. When both are null it returns 1, treating x as
    /// greater.
    /// </summary>
    public class ScreenDateTimeComparer : IComparer<ScreenLog>
    {
        public int Compare(ScreenLog x, ScreenLog y)
        {
            if (x == null)
                return 1;

            if (y == null)
                return -1;

            return x.LogDate.CompareTo(y.LogDate);
        }
    }
    /// <summary>
    /// Equality test used by verification that ignores LogDate. It compares name, test result id,
    /// action and question number, in that order. It then compares prompt and target ids when both
    /// logs are list-presentation logs, and left and right word ids when both are IR logs. Fields
    /// of any other subtype are not compared.
    /// </summary>
    public class ScreenIgnoreDateTimeComparer : IComparer<ScreenLog>
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int Compare(ScreenLog x, ScreenLog y)
        {
            int retVal = 0;
            try
            {
                // Nulls sort last, the same as in ScreenDateTimeComparer.
                if (x == null)
                    return 1;

                if (y == null)
                    return -1;

                retVal = x.ScreenName.CompareTo(y.ScreenName);
                if (retVal != 0)
                    return retVal;

                retVal = x.TestResultId.CompareTo(y.TestResultId);
                if (retVal != 0)
                    return retVal;

                retVal = x.ScreenAction.CompareTo(y.ScreenAction);
                if (retVal != 0)
                    return retVal;

                retVal = x.QNum.CompareTo(y.QNum);
                if (retVal != 0)
                    return retVal;

                var x_lpsl = x as ListPresentationScreenLog;
                var y_lpsl = y as ListPresentationScreenLog;
                if (x_lpsl != null && y_lpsl != null)
                {
                    retVal = x_lpsl.PromptId.CompareTo(y_lpsl.PromptId);
                    if (retVal != 0)
                        return retVal;

                    retVal = x_lpsl.TargetId.CompareTo(y_lpsl.TargetId);
                    if (retVal != 0)
                        return retVal;
                }

                var x_isl = x as IRScreenLog;
                var y_isl = y as IRScreenLog;
                if (x_isl != null && y_isl != null)
                {
                    retVal = x_isl.LeftWordId.CompareTo(y_isl.LeftWordId);
                    if (retVal != 0)
                        return retVal;

                    retVal = x_isl.RightWordId.CompareTo(y_isl.RightWordId);
                    if (retVal != 0)
                        return retVal;
                }

                string msg = "Rslt is: " + retVal;
                msg += " for comparing screen log [" + x.ToString() + "]";
                msg += " to [" + y.ToString() + "]";
                Log.Debug(msg);
                return retVal;
            }
            catch (Exception e)
            {
                // If a comparison throws, for example on a null ScreenName in x, the value reached
                // so far is returned; at the first step that is 0, which means equal.
                Log.Error("Error", e);
                return retVal;
            }
        }
    }

    #region Old implementations

    public class Screen
    {
        public Screen()
        {
        }
    }

    public class ScreenNames
    {
        private List<string> _names = new List<string>();

        public List<string> Names
        {
            get { return _names; }
        }

        public ScreenNames(List<string> names)
        {
            // Names returns the caller's list itself, not a copy.
            _names = names;
        }

    }

    #endregion
}
