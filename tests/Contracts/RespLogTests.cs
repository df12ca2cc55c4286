/*
 * Writes an IR response log into a temp CSV, with one prompt record and one target record per
 * response. It checks that verification returns an empty message while the log agrees with the
 * result. Once a response is changed after logging, it checks that the raw-score difference is
 * reported.
 */
using System.IO;
using VALRELIO.Contracts.Model.RespLogs;
using Xunit;

namespace Tests.Contracts
{
    public class RespLogTests
    {
        [Fact]
        public void TheIRLogMatchesTheStoredScoreUntilAResponseDiffersFromIt()
        {
            var qs = WmtTestData.Qs();
            var result = WmtTestData.AllCorrect(qs);
            // Responses[3] is question 4, and its target is logged as the target foil, so the log
            // holds 39 right IR answers out of 40.
            result.Responses[3].IRTarget = qs[3].TFoil;
            // The log path is a static setting, and the header is written before any record is
            // appended.
            IRRespLogManager.CSV_PATH = Path.Combine(Path.GetTempPath(), "contracts-tests", "IR.csv");
            new IRRespLogManager().WriteLogHeader();
            foreach (var r in result.Responses)
            {
                Assert.True(new IRRespLog("IR Prompt", r.WmtQ.QNum, r.IRPrompt.Id, 1000, result).WriteRecord());
                Assert.True(new IRRespLog("IR Target", r.WmtQ.QNum, r.IRTarget.Id, 1000, result).WriteRecord());
            }

            Assert.Equal(string.Empty, new IRRespLogManager().VerifySubtestScoreFromRespLogs(qs, result));

            result.Responses[3].IRTarget = qs[3].Target;
            result.CalculateScore();
            // The restored response and the recalculated score give 40 right answers, while the
            // log still counts the foil and gives 39; the message carries both numbers.
            Assert.Contains("dbRaw != raw.  dbRaw = 40, raw = 39", new IRRespLogManager().VerifySubtestScoreFromRespLogs(qs, result));
        }
    }
}
