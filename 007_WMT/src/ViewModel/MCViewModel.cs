using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.RespLogs;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Resources;
using WMT.Helpers;
using log4net;

namespace WMT.ViewModel
{
    /// <summary>
    /// Multiple choice: each prompt is shown above its eight words in MCIndex order, and the
    /// examinee clicks the one that was paired with it.
    /// </summary>
    public class MCViewModel : SubtestViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private bool _isSaving;
        private readonly Stopwatch _stopwatch = new Stopwatch();
        private readonly List<WmtResponse> _responses = new List<WmtResponse>();
        private readonly MCRespLogManager _mcRespLogManager = new MCRespLogManager();

        public ObservableCollection<WmtMCQItem> MCItems { get; private set; }

        private WmtQ _selectedQ;

        public WmtQ SelectedQ
        {
            get { return _selectedQ; }
            set { Set(() => SelectedQ, ref _selectedQ, value); }
        }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    ScreenLog.WriteHeader<MCScreenLog>();
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);
                    _mcRespLogManager.WriteLogHeader();
                    LoadNext();
                }));
            }
        }

        private RelayCommand<WmtMCQItem> _saveResponseCommand;

        /// <summary>
        /// The chosen word is coloured for the feedback time, then the next question is shown;
        /// clicks during the feedback are ignored.
        /// </summary>
        public RelayCommand<WmtMCQItem> SaveResponseCommand
        {
            get
            {
                return _saveResponseCommand ?? (_saveResponseCommand = new RelayCommand<WmtMCQItem>(item =>
                {
                    if (_isSaving || item == null)
                        return;
                    _isSaving = true;
                    _stopwatch.Stop();
                    KeyHookManager.TrapMouse();

                    var response = _responses.Last();
                    response.MC = item.WmtQItem;
                    response.MCRT = _stopwatch.ElapsedMilliseconds;
                    respLog = new MCRespLog("MC", SelectedQ.QNum, item.WmtQItem.Id, _stopwatch.ElapsedMilliseconds, WmtResult);
                    Log.Info(respLog);
                    respLog.WriteRecord();
                    _respLogs.Add(respLog);
                    item.WordBackground = Brushes.LightBlue;

                    var timer = new DispatcherTimer
                    {
                        Interval = WmtService.FastMode ? WMTResources.QuickFeedbackColourTime : WMTResources.FeedbackColourTime
                    };
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        _isSaving = false;
                        LoadNext();
                    };
                    timer.Start();
                }));
            }
        }

        public MCViewModel()
        {
            MCItems = new ObservableCollection<WmtMCQItem>();
            InstructionsImageUriString = StringConstants.GetPathFromPossibleBasePaths(
                System.IO.Path.Combine(WmtResult.Language.Name, StringConstants.InstructionsSubFolder, StringConstants.MCTestInstructionsName + StringConstants.ImageFileExtension),
                StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);
        }

        private void LoadNext()
        {
            if (SelectedQIndex >= WmtQs.Count - 1)
            {
                ExecuteSetNextSubtestCommand();
                Log.Debug("Sending NavigateSubtestMessage from MCVM");
                Messenger.Default.Send(new NavigateSubtestMessage(this));
                return;
            }

            SelectedQIndex++;
            SelectedQ = WmtQs[SelectedQIndex];
            _responses.Add(new WmtResponse(SelectedQ));
            SelectedQ.Prompt.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.MCSubFolder, SelectedQ.QNum);

            var items = SelectedQ.GetWmtQItems().OrderBy(i => i.MCIndex).ToList();
            MCItems.Clear();
            foreach (var item in items)
            {
                item.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.MCSubFolder, SelectedQ.QNum);
                MCItems.Add(new WmtMCQItem(item) { WordBackground = Brushes.White });
            }

            ScreenLog.WriteLog(new MCScreenLog(WmtResult, SelectedQ.QNum, SelectedQ.PromptId, items));
            KeyHookManager.AllowMouseRecognitionDelay();
            _stopwatch.Restart();
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            var tmp = new WmtResponse();
            CopyResponses(_responses, new List<string> { GetMemberInfo.GetMemberName(() => tmp.MC), GetMemberInfo.GetMemberName(() => tmp.MCRT) });
            WmtResult.IsMCCompleted = true;
            WmtResult.NextSubtest = WmtSubtestNames.PA;

            var tempResult = WmtService.UpdateEntity(WmtResult);
            _mcRespLogManager.VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
        }
    }
}
