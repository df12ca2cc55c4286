/*
 * Builds the screen logs a written test would leave and serves them through a mocked IWmtService
 * to ScreenLog.VerifyLogsFromDb. Verification must accept the full ordered sequence at a 5 s list
 * pace. It must reject the same sequence with one DR screen dropped, a session cut off before the
 * DR instructions, or a 3 s pace. An oral result passes with no logs at all. The static
 * constructor puts the mock in the shared SimpleIoc container before any test runs, and each
 * Verify call re-programs that same mock, so its setups replace those of the previous call.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using Moq;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using Xunit;

namespace Tests.Contracts
{
    public class ScreenLogTests
    {
        /// <summary>
        /// A single mock is shared by every test, because the container holds the one instance
        /// registered in the static constructor.
        /// </summary>
        private static readonly Mock<IWmtService> WmtService = new Mock<IWmtService>();

        static ScreenLogTests()
        {
            // ScreenLog resolves the service once, when the type is first used.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            // The mock is registered only when the shared container holds no IWmtService yet.
            if (!SimpleIoc.Default.IsRegistered<IWmtService>())
                SimpleIoc.Default.Register(() => WmtService.Object);
        }

        /// <summary>
        /// The screens in the order the plug-in shows them, without LDFR and with the list
        /// presentation paced at the given seconds per word pair.
        /// </summary>
        private static List<ScreenLog> Shown(WmtResult r, List<WmtQ> qs, double secondsPerPair)
        {
            var logs = new List<ScreenLog>();
            // Adds one Loaded log per screen name, in the order the names are given.
            void Screen(params string[] names) => logs.AddRange(names.Select(n => new ScreenLog(n, ScreenActions.Loaded, r)));
            Screen("DummyNames");
            // The list presentation runs twice, and each run is preceded by its own instructions
            // screen.
            foreach (var instructions in new[] { "ListPresentationInstructions", "ListPresentationInstructions2" })
            {
                Screen(instructions, "ListPresentation");
                foreach (var q in qs)
                {
                    // Each word pair gets a Set log and a presentation log dated secondsPerPair
                    // after it; this gap is the only thing that differs between the 5 s case and
                    // the 3 s case.
                    var set = new ScreenLog("ListPresentation", ScreenActions.Set, r, q.QNum);
                    logs.Add(set);
                    logs.Add(new ListPresentationScreenLog("ListPresentation", r, q.QNum, q.PromptId, q.TargetId) { LogDate = set.LogDate.AddSeconds(secondsPerPair) });
                }
            }
            Screen("IRInstructions", "IR");
            foreach (var q in qs)
            {
                // IR logs the prompt pair and then the target pair, with the left and right ids
                // ordered by IsPromptLeft and IsTargetLeft; in the test data, odd questions have
                // the prompt on the left.
                logs.Add(new IRScreenLog(r, q.QNum, true, q.IsPromptLeft ? q.PromptId : q.FoilId, q.IsPromptLeft ? q.FoilId : q.PromptId));
                logs.Add(new IRScreenLog(r, q.QNum, false, q.IsTargetLeft ? q.TargetId : q.TFoilId, q.IsTargetLeft ? q.TFoilId : q.TargetId));
            }
            Screen("Password", "DRInstructions", "DR");
            foreach (var q in qs)
            {
                // DR lists the prompt or target id first, followed by its DR foil, for every
                // question.
                logs.Add(new DRScreenLog(r, q.QNum, true, q.PromptId, q.DFoil.Id));
                logs.Add(new DRScreenLog(r, q.QNum, false, q.TargetId, q.DTFoil.Id));
            }
            Screen("MCInstructions", "MC");
            // MC items are logged in MCIndex order.
            logs.AddRange(qs.Select(q => new MCScreenLog(r, q.QNum, q.PromptId, q.GetWmtQItems().OrderBy(i => i.MCIndex))));
            Screen("Password", "PAInstructions", "PA");
            logs.AddRange(qs.Select(q => new PAScreenLog(r, q.QNum, q.PromptId, q.TargetId)));
            Screen("FRInstructions", "FR");
            logs.AddRange(qs.Select(q => new FRScreenLog(r, q.QNum, q.PromptId, q.TargetId)));
            return logs;
        }

        /// <summary>
        /// Programs the mock with the questions and the given logs, then runs the static
        /// verification; the logs it hands back through out are discarded.
        /// </summary>
        private static bool Verify(WmtResult result, List<WmtQ> qs, List<ScreenLog> shown)
        {
            WmtService.Setup(s => s.GetQsSortedByQNum()).Returns(new ObservableCollection<WmtQ>(qs));
            WmtService.Setup(s => s.GetSortedScreenLogs(result, It.IsAny<bool>())).Returns(shown);
            return ScreenLog.VerifyLogsFromDb(result, out _, false);
        }

        [Fact]
        public void TheScreensOfAWrittenTestMustComeInOrderAndAtTheListPace()
        {
            var qs = WmtTestData.Qs(3);
            var result = WmtTestData.AllCorrect(qs);

            Assert.True(Verify(result, qs, Shown(result, qs, 5)));

            var skipped = Shown(result, qs, 5);
            // Removes only the first DR log, so one prompt pair is missing from DR.
            skipped.RemoveAt(skipped.FindIndex(l => l is DRScreenLog));
            Assert.False(Verify(result, qs, skipped));

            // A session that stopped before DR: the screens after it are missing.
            var stopped = Shown(result, qs, 5);
            // Keeps every log before the first DRInstructions screen, including the Password
            // screen that precedes it.
            Assert.False(Verify(result, qs, stopped.Take(stopped.FindIndex(l => l.ScreenName == "DRInstructions")).ToList()));

            // The screens are the same, but each pair lasts 3 s instead of 5 s.
            Assert.False(Verify(result, qs, Shown(result, qs, 3)));
        }

        [Fact]
        public void AnOralResultHasNoScreensToCheck()
        {
            var result = new WmtResult(new Patient()) { IsOral = true };
            // No mock setup is made for this case: the oral result verifies true, and the logs it
            // returns are empty.
            Assert.True(ScreenLog.VerifyLogsFromDb(result, out var logs, false));
            Assert.Empty(logs);
        }
    }
}
