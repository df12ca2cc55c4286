/*
 * Base response log entry that appends itself as one row to a CSV file and can list its public
 * properties as text. The argument constructor stamps the time and copies the test result id and
 * the patient's initials. RespLogManager later reads these rows back to rescore a subtest.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CsvHelper;

namespace VALRELIO.Contracts.Model.RespLogs
{
    public class RespLog : ITestLog
    {
        private static readonly log4net.ILog
            Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public int Id { get; set; }
        public string RespDesc { get; set; }
        public int QNum { get; set; }

        public int TestResultId { get; set; }
        public TestResult TestResult { get; set; }
        public DateTime LogDate { get; set; }
        public string Initials { get; set; }

        /// <summary>
        /// Protected, so GetProperties in ToString skips it; it stays null after the parameterless
        /// constructor, and WriteRecord then fails and returns false.
        /// </summary>
        protected string CsvPath { get; set; }

        /// <summary>
        /// Appends one row and a line break, flushing before the writers close; any exception is
        /// logged and becomes false. WriteLogHeader recreates the file empty, so it has to run
        /// before entries are written.
        /// </summary>
        public bool WriteRecord()
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(this.CsvPath, true))
                {
                    using (CsvWriter writer = new CsvWriter(sw))
                    {
                        // Casts to the most specific known type before the generic WriteRecord
                        // call; the first match wins, so an MCRespLog goes through the
                        // RecognitionRespLog branch and an LDFRRespLog through RecallRespLog.
                        if (this is RecognitionRespLog)
                        {
                            writer.WriteRecord(this as RecognitionRespLog);
                        }
                        else if (this is PARespLog)
                        {
                            writer.WriteRecord(this as PARespLog);
                        }
                        else if (this is IntrusionRespLog)
                        {
                            writer.WriteRecord(this as IntrusionRespLog);
                        }
                        else if (this is RecallRespLog)
                        {
                            writer.WriteRecord(this as RecallRespLog);
                        }
                        else
                        {
                            writer.WriteRecord(this);
                        }
                        writer.NextRecord();
                        sw.Flush();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return false;
            }
        }

        public override string ToString()
        {
            try
            {
                // Emits every public property as Name:value followed by ", ", so the text ends
                // with a trailing separator.
                PropertyInfo[] props = this.GetType().GetProperties();
                StringBuilder sb = new StringBuilder();

                foreach (PropertyInfo prop in props)
                {
                    sb.Append(prop.Name + ":" + prop.GetValue(this, null) + ", ");
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                return base.ToString();
            }
        }

        protected RespLog()
        {
            this.LogDate = DateTime.Now;
        }

        public RespLog(string respDesc, int qNum, TestResult testResult, string csvPath)
            : this()
        {
            this.RespDesc = respDesc;
            this.QNum = qNum;
            this.TestResult = testResult;
            // testResult and its Patient must be non-null, or these lines throw
            // NullReferenceException.
            this.TestResultId = testResult.Id;
            this.Initials = testResult.Patient.Initials;

            this.CsvPath = csvPath;
        }
    }
}
