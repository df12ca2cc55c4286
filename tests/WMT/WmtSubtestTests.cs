/*
 * Runs the WMT list presentation and free recall screens against mocked services. Each test gets
 * its own temp folder for the screen logs, and a shared WmtResult. The constructor sets these up
 * and Dispose restores them. Both tests run commands in the order the screens would run them. They
 * then check what was shown, what was sent through the messenger, and what was written into the
 * result.
 */
extern alias wmt;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using Moq;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using wmt::WMT.Helpers;
using wmt::WMT.IBusiness;
using wmt::WMT.ViewModel;
using Xunit;

namespace Tests.Wmt
{
    public class WmtSubtestTests : IDisposable
    {
        // The screens' logs go to a temp folder for each test (the general log's path is ScreenLog's
        // own), and back afterwards.
        private static readonly FieldInfo GeneralLog = typeof(ScreenLog).GetField("GENERAL_SCREENLOG_CSV_PATH", BindingFlags.Static | BindingFlags.NonPublic);
        /// <summary>
        /// A new GUID in the folder name keeps each test instance's logs apart.
        /// </summary>
        private readonly string _logs = Path.Combine(Path.GetTempPath(), "wmt-tests-" + Guid.NewGuid().ToString("N"));
        private readonly string _generalLog, _listLog;
        /// <summary>
        /// Records calls to the mocked service's UpdateEntity so a test can check that the result
        /// was saved.
        /// </summary>
        private readonly List<string> _calls = new List<string>();
        private readonly ObservableCollection<WmtQ> _qs;
        private readonly WmtResult _result;

        public WmtSubtestTests()
        {
            // Builds 20 questions, numbered 1 to 20, each with nine items. The item texts carry
            // the question number, for example "P3" and "T3". PromptId is 100 plus the number and
            // TargetId is 200 plus the number.
            _qs = new ObservableCollection<WmtQ>(Enumerable.Range(1, 20).Select(n => new WmtQ(n,
                new WmtQItem("P" + n, WmtQItemType.Prompt), new WmtQItem("T" + n, WmtQItemType.Target), new WmtQItem("F" + n, WmtQItemType.Foil),
                new WmtQItem("TF" + n, WmtQItemType.TFoil), new WmtQItem("DF" + n, WmtQItemType.DFoil), new WmtQItem("DTF" + n, WmtQItemType.DTFoil),
                new WmtQItem("B" + n, WmtQItemType.Bizarre), new WmtQItem("E" + n, WmtQItemType.Extra1), new WmtQItem("EE" + n, WmtQItemType.Extra2), true, false)
                { PromptId = 100 + n, TargetId = 200 + n }));
            // ScreenLog keeps the service it finds first: the one the screen-log tests register.
            RuntimeHelpers.RunClassConstructor(typeof(Tests.Contracts.ScreenLogTests).TypeHandle);
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            // Mock.Get throws unless the registered IWmtService is a Moq mock. The setups below
            // replace any earlier ones, so every test instance gets its own questions and its own
            // call list.
            var wmtService = Mock.Get(ServiceLocator.Current.GetInstance<IWmtService>());
            wmtService.Setup(s => s.GetQsSortedByQNum()).Returns(_qs);
            // Records the call, then hands the same result back unchanged.
            wmtService.Setup(s => s.UpdateEntity(It.IsAny<WmtResult>())).Returns<WmtResult>(r => { _calls.Add("UpdateEntity"); return r; });
            // Registers a mock only when none is registered yet, so a registration made elsewhere
            // is kept.
            if (!SimpleIoc.Default.IsRegistered<IKeyMouseHookManager>())
                SimpleIoc.Default.Register(() => new Mock<IKeyMouseHookManager>().Object);
            _result = new WmtResult(new Patient { Id = 1, FirstName = "First", LastName = "Last" }, new WmtLanguage("English"));
            // Both screens read this shared singleton, so the free recall test can check _result
            // directly.
            WmtResultInstance.Instance.WmtResult = _result;
            Directory.CreateDirectory(_logs);
            // Keeps the original log paths so Dispose can put them back for other tests.
            _generalLog = (string)GeneralLog.GetValue(null);
            _listLog = ListPresentationScreenLog.CSV_PATH;
            GeneralLog.SetValue(null, Path.Combine(_logs, "TestScreenLog.csv"));
            ListPresentationScreenLog.CSV_PATH = Path.Combine(_logs, "ListPresentationScreenLog.csv");
        }

        public void Dispose()
        {
            // Puts the paths back before the folder is deleted, so nothing still points into it.
            GeneralLog.SetValue(null, _generalLog);
            ListPresentationScreenLog.CSV_PATH = _listLog;
            Directory.Delete(_logs, true);
        }

        [Fact]
        public void ListPresentation_ShowsTheRepositorysPairsInOrder_ThenMovesOnOnce()
        {
            // The mocked repository's FindAll returns the same 20 questions in order.
            var repo = Mock.Of<IWmtQRepo>(r => r.FindAll() == _qs.ToList());
            var vm = new ListPresentationViewModel(repo, null);
            var sent = new List<object>();
            Messenger.Default.Register<NavigateSubtestMessage>(this, m => sent.Add(m.NavigatingFrom));

            vm.LoadedCommand.Execute(null);
            // LoadedCommand shows question 1.
            var shown = new List<int> { vm.SelectedQ.QNum };
            // The first 19 completions step through questions 2 to 20. The 20th comes at the last
            // question, so it stays on 20.
            for (int i = 0; i < 20; i++)
            {
                vm.CombinedAnimationCompletedCommand.Execute(null);
                shown.Add(vm.SelectedQ.QNum);
            }
            // One more completion past the end. The sent list must still hold only one message.
            vm.CombinedAnimationCompletedCommand.Execute(null);
            // Unregistering before the asserts keeps this handler from catching messages in other
            // tests.
            Messenger.Default.Unregister(this);

            Assert.Equal(Enumerable.Range(1, 20).Concat(new[] { 20 }), shown);
            Assert.True(vm.PresentationCompleted);
            Assert.Equal(new object[] { vm }, sent);
        }

        [Fact]
        public void FreeRecall_CountsWordsAndIntrusions_NeverBelowZero_AndSavesThemInTheResult()
        {
            var vm = new FRViewModel();
            var first = vm.Responses[0];
            // Up twice then down once leaves the prompt count at 1.
            vm.PromptUpCommand.Execute(first);
            vm.PromptUpCommand.Execute(first);
            vm.PromptDownCommand.Execute(first);
            // Down on a target that was never counted leaves it null instead of going negative.
            vm.TargetDownCommand.Execute(first);
            vm.IntrusionToAdd = "Dog ";
            vm.AddIntrusionCommand.Execute(null);
            // "Dog " and "dog" are merged into one intrusion that keeps the first spelling,
            // trimmed, with count 2.
            vm.IntrusionToAdd = "dog";
            vm.AddIntrusionCommand.Execute(null);
            vm.IntrusionToAdd = "cat";
            // Removing a word that was never added changes nothing.
            vm.RemoveIntrusionCommand.Execute(null);
            // Done copies all 20 responses into the result, marks free recall as done, sets LDFR
            // as the next subtest and saves the result through UpdateEntity.
            vm.DoneCommand.Execute(null);

            Assert.Equal(1, first.FRPrompt);
            Assert.Null(first.FRTarget);
            Assert.Equal("Dog:2", string.Join(",", _result.FRIntrusions.Select(i => i.Word + ":" + i.Count)));
            Assert.Equal(20, _result.Responses.Count);
            Assert.Equal(1, _result.Responses[0].FRPrompt);
            Assert.True(_result.IsFRCompleted);
            Assert.Equal(WmtSubtestNames.LDFR, _result.NextSubtest);
            Assert.Contains("UpdateEntity", _calls);
        }
    }
}
