/*
 * Rescores one subtest from its CSV response log and checks the result against the score stored on
 * the test result. WriteLogHeader empties the file and writes the column row for T, and entries
 * then append their rows. VerifySubtestScoreFromRespLogs reads the rows back, drops repeats for
 * the PA and recall types, sums ScoreAResp over matching questions and compares the sum with the
 * subclass's GetSubtestScoreCount. Nothing in this class clears the error builder, so a second
 * call on the same instance also returns the first call's messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CsvHelper;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public abstract class RespLogManager<T> where T : RespLog
    {
        private static readonly log4net.ILog
            Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected StringBuilder _errorMsgsBuilder;
        /// <summary>
        /// Row count required for every type except FR and LDFR, whose count check is skipped.
        /// </summary>
        private int _numResps;
        protected string CsvPath { get; set; }

        public RespLogManager(int numResps, string csvPath)
        {
            _numResps = numResps;
            CsvPath = csvPath;
            _errorMsgsBuilder = new StringBuilder();
        }

        /// <summary>
        /// Creates the folder if it is missing; File.Create then empties any existing file before
        /// the header row for T is appended, so calling this discards earlier entries. Errors are
        /// logged, not thrown.
        /// </summary>
        public void WriteLogHeader()
        {
            try
            {
                FileInfo respFile = new FileInfo(CsvPath);
                respFile.Directory.Create();
                File.Create(CsvPath).Close();

                using (StreamWriter sw = new StreamWriter(CsvPath, true))
                {
                    using (CsvWriter writer = new CsvWriter(sw))
                    {
                        writer.WriteHeader<T>();
                        writer.NextRecord();
                        sw.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
        }

        /// <summary>
        /// Returns an empty string when every check passes, the accumulated messages otherwise, or
        /// only the exception message if something throws.
        /// </summary>
        public string VerifySubtestScoreFromRespLogs(List<WmtQ> wmtQs, WmtResult rslt)
        {
            try
            {
                int numQs = 20;
                int raw = 0;

                // A null list is only recorded here; if any row then reaches the question lookup,
                // Where throws on the null source and the catch returns that exception's message.
                if (wmtQs == null || wmtQs.Count != numQs)
                {
                    _errorMsgsBuilder.AppendLine("Error - dbQ's count != 20");
                }

                using (StreamReader sr = new StreamReader(CsvPath))
                {
                    using (CsvReader reader = new CsvReader(sr))
                    {
                        Type type = typeof(T);

                        // OrderBy is stable, so rows sharing a QNum keep their file order, which
                        // lets TrimRespLogs keep the latest one.
                        List<T> respLogs = reader.GetRecords<T>().OrderBy(rl => rl.QNum).ToList();
                        // Exact type comparison, so only these three types are trimmed, not their
                        // subclasses.
                        if (type == typeof(PARespLog) || type == typeof(FRRespLog) || type == typeof(LDFRRespLog))
                        {
                            respLogs = TrimRespLogs(respLogs);
                        }
                        // A count mismatch skips scoring and leaves raw at 0. For example, 19 MC
                        // rows with 20 expected adds the count message, and if the stored count is
                        // 15 the comparison below also adds "dbRaw = 15, raw = 0".
                        if (type != typeof(FRRespLog) && type != typeof(LDFRRespLog)
                            && respLogs.Count != _numResps)
                        {
                            _errorMsgsBuilder.AppendLine("Error - RespLogs' count != " + _numResps);
                        }
                        else
                        {
                            foreach (T rl in respLogs)
                            {
                                int qNum = rl.QNum;
                                // Rows whose QNum matches no question add nothing and log no
                                // message.
                                var dbQ = wmtQs.Where(q => q.QNum == qNum).FirstOrDefault();
                                if (dbQ != null)
                                {
                                    raw += ScoreAResp(dbQ, rl);
                                }
                            }
                        }
                    }
                }

                // The LDFR, MC and PA managers run CalculateScore on rslt first when their ratio
                // is null.
                int? dbRaw = GetSubtestScoreCount(rslt);

                if (!dbRaw.HasValue)
                {
                    _errorMsgsBuilder.AppendLine("Error - GetSubtestScoreCount returned null");
                }
                else if (dbRaw != raw)
                {
                    string s =
                        "Error - dbRaw != raw.  dbRaw = " + dbRaw.Value + ", raw = " + raw;
                    // Append keeps the Oral note, if any, on the same line until AppendLine ends
                    // it.
                    _errorMsgsBuilder.Append(s);

                    if (rslt.IsOral)
                    {
                        _errorMsgsBuilder.Append(
                            ".  However this may not be an error since this is an Oral Test Result so dbRaw can't be calculated if there's no responses for this subtest.");
                    }
                    _errorMsgsBuilder.AppendLine();
                }
                else
                {
                    Log.Info("Verified " + typeof(T).Name + "s are scored correctly using resp logs");
                }

            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                // Messages gathered before the exception are logged here but not returned.
                if (this._errorMsgsBuilder.Length > 0)
                {
                    Log.Error(this._errorMsgsBuilder.ToString());
                }
                return ex.Message;

            }

            if (_errorMsgsBuilder.Length == 0)
            {
                return string.Empty;
            }

            Log.Error("Error(s) Verifying " + typeof(T).Name + "s are scored correctly: " + this._errorMsgsBuilder.ToString());
            return _errorMsgsBuilder.ToString();
        }

        /// <summary>
        /// Keeps only the last row for each QNum and RespDesc pair by walking from the end and
        /// inserting at the front, which preserves order; e.g. [Q1 Wrong, Q1 Correct, Q2] becomes
        /// [Q1 Correct, Q2].
        /// </summary>
        private List<T> TrimRespLogs(List<T> respLogs)
        {
            List<T> newRespLogs = new List<T>();

            for (int x = respLogs.Count - 1; x >= 0; x--)
            {
                T respLog = respLogs[x];

                var dupRL = newRespLogs.Where(rl => rl.QNum == respLog.QNum
                                                    && rl.RespDesc == respLog.RespDesc).FirstOrDefault();

                if (dupRL == null)
                {
                    newRespLogs.Insert(0, respLog);
                }
            }

            return newRespLogs;
        }

        /// <summary>
        /// Scores one row as 0 or 1. A listed wrong item scores 0 silently, while an id matching no
        /// listed item also scores 0 but adds a message.
        /// </summary>
        private int ScoreAResp(WmtQ dbQ, RespLog respLogBase)
        {
            int result = 0;
            RecognitionRespLog rRespLog = respLogBase as RecognitionRespLog;
            if (rRespLog != null)
            {
                // Each recognition case has one correct item and fixed wrong items: IR Prompt uses
                // Prompt and Foil, IR Target uses Target and TFoil, DR Prompt uses Prompt and
                // DFoil, and DR Target uses Target and DTFoil.
                switch (rRespLog.RespDesc)
                {
                    case "IR Prompt":
                        if (rRespLog.RespQItemId == dbQ.Prompt.Id)
                        {
                            result = 1;
                        }
                        else if (rRespLog.RespQItemId != dbQ.Foil.Id)
                        {
                            _errorMsgsBuilder.AppendLine("Error Qnum: " + dbQ.QNum + ". IR Prompt Resp chosen Q Item not possible");
                        }
                        break;
                    case "IR Target":
                        if (rRespLog.RespQItemId == dbQ.Target.Id)
                        {
                            result = 1;
                        }
                        else if (rRespLog.RespQItemId != dbQ.TFoil.Id)
                        {
                            _errorMsgsBuilder.AppendLine("Error Qnum: " + dbQ.QNum + ". IR Target Resp chosen Q Item not possible");
                        }
                        break;
                    case "DR Prompt":
                        if (rRespLog.RespQItemId == dbQ.Prompt.Id)
                        {
                            result = 1;
                        }
                        else if (rRespLog.RespQItemId != dbQ.DFoil.Id)
                        {
                            _errorMsgsBuilder.AppendLine("Error Qnum: " + dbQ.QNum + ". DR Prompt Resp chosen Q Item not possible");
                        }
                        break;
                    case "DR Target":
                        if (rRespLog.RespQItemId == dbQ.Target.Id)
                        {
                            result = 1;
                        }
                        else if (rRespLog.RespQItemId != dbQ.DTFoil.Id)
                        {
                            _errorMsgsBuilder.AppendLine("Error Qnum: " + dbQ.QNum + ". DR Target Resp chosen Q Item not possible");
                        }
                        break;
                    // MC accepts any of seven other items as a wrong answer; its message uses
                    // Append, so the next message continues on the same line.
                    case "MC":
                        if (rRespLog.RespQItemId == dbQ.Target.Id)
                        {
                            result = 1;
                        }
                        else if (rRespLog.RespQItemId != dbQ.Foil.Id
                            && rRespLog.RespQItemId != dbQ.TFoil.Id
                            && rRespLog.RespQItemId != dbQ.DFoil.Id
                            && rRespLog.RespQItemId != dbQ.DTFoil.Id
                            && rRespLog.RespQItemId != dbQ.Bizarre.Id
                            && rRespLog.RespQItemId != dbQ.Extra1.Id
                            && rRespLog.RespQItemId != dbQ.Extra2.Id)
                        {
                            _errorMsgsBuilder.Append("Error Qnum: " + dbQ.QNum + ". MC Resp chosen Q Item not possible");
                        }
                        break;
                    // Any other description scores 0 and adds a message without a line break.
                    default:
                        result = 0;
                        _errorMsgsBuilder.Append("Error Qnum: " + dbQ.QNum + ". Cannot determine what subtest this response is for. Response Description does not match.");
                        break;
                }
            }
            else
            {
                PARespLog pARespLog = respLogBase as PARespLog;
                if (pARespLog != null)
                {
                    // The CurrentCulture comparison is case-sensitive, so "correct" scores 0 and
                    // adds no message.
                    if (string.IsNullOrEmpty(pARespLog.Response))
                    {
                        _errorMsgsBuilder.Append("Error Qnum: " + dbQ.QNum + ". PA Response is null or empty");
                    }
                    else if (pARespLog.Response.Equals("Correct", StringComparison.CurrentCulture))
                    {
                        result = 1;
                    }
                }
                else
                {
                    // Recall rows score 1 when NewCount is positive; rows of any other type fall
                    // through with 0.
                    var recallRespLog = respLogBase as RecallRespLog;
                    if (recallRespLog != null)
                    {
                        if (recallRespLog.NewCount > 0)
                        {
                            result = 1;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Supplies the stored score count that raw is compared with; a null result is reported as
        /// an error.
        /// </summary>
        protected abstract int? GetSubtestScoreCount(WmtResult rslt);
    }
}
