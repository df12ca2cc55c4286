using System;
using System.Collections.Generic;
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
    /// Immediate (IR) and, once IR is completed, delayed (DR) recognition: for each question the
    /// prompt is shown beside its foil, then the target beside its foil, and the examinee clicks the
    /// word seen in the list.
    /// </summary>
    public class IRDRViewModel : SubtestViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly bool _isDR;
        private bool _isPromptTrial;
        private bool _isSaving;
        private readonly Stopwatch _stopwatch = new Stopwatch();
        private readonly List<WmtResponse> _responses = new List<WmtResponse>();
        private readonly RespLogManager<IRRespLog> _irRespLogManager = new IRRespLogManager();
        private readonly RespLogManager<DRRespLog> _drRespLogManager = new DRRespLogManager();

        private WmtQ _selectedQ;

        public WmtQ SelectedQ
        {
            get { return _selectedQ; }
            set { Set(() => SelectedQ, ref _selectedQ, value); }
        }

        private WmtQItem _leftWord;

        public WmtQItem LeftWord
        {
            get { return _leftWord; }
            set { Set(() => LeftWord, ref _leftWord, value); }
        }

        private WmtQItem _rightWord;

        public WmtQItem RightWord
        {
            get { return _rightWord; }
            set { Set(() => RightWord, ref _rightWord, value); }
        }

        private Brush _leftWordBackground = Brushes.White;

        public Brush LeftWordBackground
        {
            get { return _leftWordBackground; }
            set { Set(() => LeftWordBackground, ref _leftWordBackground, value); }
        }

        private Brush _rightWordBackground = Brushes.White;

        public Brush RightWordBackground
        {
            get { return _rightWordBackground; }
            set { Set(() => RightWordBackground, ref _rightWordBackground, value); }
        }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    if (_isDR)
                        ScreenLog.WriteHeader<DRScreenLog>();
                    else
                        ScreenLog.WriteHeader<IRScreenLog>();
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);
                    if (_isDR)
                        _drRespLogManager.WriteLogHeader();
                    else
                        _irRespLogManager.WriteLogHeader();
                    LoadNext();
                }));
            }
        }

        private RelayCommand<string> _saveResponseCommand;

        /// <summary>
        /// The parameter is "Left" or "Right". The chosen word is coloured for the feedback time,
        /// then the next pair is shown; clicks during the feedback are ignored.
        /// </summary>
        public RelayCommand<string> SaveResponseCommand
        {
            get
            {
                return _saveResponseCommand ?? (_saveResponseCommand = new RelayCommand<string>(side =>
                {
                    if (_isSaving || SelectedQ == null)
                        return;
                    _isSaving = true;
                    _stopwatch.Stop();
                    KeyHookManager.TrapMouse();

                    bool isLeft = side == "Left";
                    SaveResponse(isLeft ? LeftWord : RightWord, _stopwatch.ElapsedMilliseconds);
                    if (isLeft)
                        LeftWordBackground = Brushes.LightBlue;
                    else
                        RightWordBackground = Brushes.LightBlue;

                    var timer = new DispatcherTimer
                    {
                        Interval = WmtService.FastMode ? WMTResources.QuickFeedbackColourTime : WMTResources.FeedbackColourTime
                    };
                    timer.Tick += (s, e) =>
                    {
                        timer.Stop();
                        LeftWordBackground = RightWordBackground = Brushes.White;
                        _isSaving = false;
                        LoadNext();
                    };
                    timer.Start();
                }));
            }
        }

        public IRDRViewModel()
        {
            _isDR = WmtResult.IsIRCompleted;
            Name = _isDR ? "DR" : "IR";
            InstructionsImageUriString = StringConstants.GetPathFromPossibleBasePaths(
                System.IO.Path.Combine(WmtResult.Language.Name, StringConstants.InstructionsSubFolder, StringConstants.IRDRInstructionsName + StringConstants.ImageFileExtension),
                StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);
        }

        /// <summary>
        /// Shows the target trial of the current question after its prompt trial, else the prompt
        /// trial of the next question; after the last question the subtest ends.
        /// </summary>
        private void LoadNext()
        {
            if (_isPromptTrial)
            {
                _isPromptTrial = false;
            }
            else if (SelectedQIndex < WmtQs.Count - 1)
            {
                SelectedQIndex++;
                _isPromptTrial = true;
                SelectedQ = WmtQs[SelectedQIndex];
                _responses.Add(new WmtResponse(SelectedQ));
            }
            else
            {
                ExecuteSetNextSubtestCommand();
                Log.Debug("Sending NavigateSubtestMessage from " + Name);
                Messenger.Default.Send(new NavigateSubtestMessage(this));
                return;
            }

            var q = SelectedQ;
            WmtQItem word = _isPromptTrial ? q.Prompt : q.Target;
            WmtQItem foil = _isPromptTrial ? (_isDR ? q.DFoil : q.Foil) : (_isDR ? q.DTFoil : q.TFoil);
            bool isWordLeft = _isPromptTrial ? q.IsPromptLeft : q.IsTargetLeft;
            word.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.IRDRSubFolder, q.QNum);
            foil.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.IRDRSubFolder, q.QNum);
            LeftWord = isWordLeft ? word : foil;
            RightWord = isWordLeft ? foil : word;

            if (_isDR)
                ScreenLog.WriteLog(new DRScreenLog(WmtResult, q.QNum, _isPromptTrial, LeftWord.Id, RightWord.Id));
            else
                ScreenLog.WriteLog(new IRScreenLog(WmtResult, q.QNum, _isPromptTrial, LeftWord.Id, RightWord.Id));

            KeyHookManager.AllowMouseRecognitionDelay();
            _stopwatch.Restart();
        }

        private void SaveResponse(WmtQItem chosen, long ms)
        {
            var response = _responses.Last();
            string respDesc = Name + (_isPromptTrial ? " Prompt" : " Target");
            if (_isDR)
            {
                if (_isPromptTrial) { response.DRPrompt = chosen; response.DRPromptRT = ms; }
                else { response.DRTarget = chosen; response.DRTargetRT = ms; }
                respLog = new DRRespLog(respDesc, SelectedQ.QNum, chosen.Id, ms, WmtResult);
            }
            else
            {
                if (_isPromptTrial) { response.IRPrompt = chosen; response.IRPromptRT = ms; }
                else { response.IRTarget = chosen; response.IRTargetRT = ms; }
                respLog = new IRRespLog(respDesc, SelectedQ.QNum, chosen.Id, ms, WmtResult);
            }
            Log.Info(respLog);
            respLog.WriteRecord();
            _respLogs.Add(respLog);
        }

        /// <summary>
        /// Copies the responses into the result, marks the subtest completed, saves the result and
        /// checks its score against the response log.
        /// </summary>
        protected override void ExecuteSetNextSubtestCommand()
        {
            var tmp = new WmtResponse();
            if (_isDR)
            {
                CopyResponses(_responses, new List<string> { GetMemberInfo.GetMemberName(() => tmp.DRPrompt), GetMemberInfo.GetMemberName(() => tmp.DRTarget),
                    GetMemberInfo.GetMemberName(() => tmp.DRPromptRT), GetMemberInfo.GetMemberName(() => tmp.DRTargetRT) });
                WmtResult.IsDRCompleted = true;
                WmtResult.NextSubtest = WmtSubtestNames.MC;
            }
            else
            {
                CopyResponses(_responses, new List<string> { GetMemberInfo.GetMemberName(() => tmp.IRPrompt), GetMemberInfo.GetMemberName(() => tmp.IRTarget),
                    GetMemberInfo.GetMemberName(() => tmp.IRPromptRT), GetMemberInfo.GetMemberName(() => tmp.IRTargetRT) });
                WmtResult.IsIRCompleted = true;
                WmtResult.NextSubtest = WmtSubtestNames.DR;
            }

            var tempResult = WmtService.UpdateEntity(WmtResult);
            if (_isDR)
                _drRespLogManager.VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
            else
                _irRespLogManager.VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
        }
    }
}
