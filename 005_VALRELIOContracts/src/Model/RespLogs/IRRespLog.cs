/*
 * A response-log entry for the IR recognition subtest. It holds a description, question number,
 * chosen item id, an Int64 ms value and the test result, and it goes into the CSV file that
 * IRRespLogManager names.
 */
using System;
using System.Reflection;
using VALRELIO.Contracts.Resources;
using log4net;

namespace VALRELIO.Contracts.Model.RespLogs {
    public class IRRespLog : RecognitionRespLog
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public IRRespLog()
        {
        }

        public IRRespLog(string respDesc, int qNum, int respQItemId, Int64 ms, TestResult testResult)
            : base(respDesc, qNum, respQItemId, ms, testResult, IRRespLogManager.CSV_PATH)
        {
        }


    }
}
