using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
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
    /// Free recall: the examinee says every word remembered; the examiner clicks a prompt or target
    /// word to count it (right click takes one off) and types any other word as an intrusion.
    /// </summary>
    public class FRViewModel : SubtestViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        protected const string Up = "Up";
        protected const string Down = "Down";

        public ObservableCollection<WmtResponse> Responses { get; private set; }

        public string DoneButtonImageUriString { get; set; }

        private string _intrusionToAdd = string.Empty;

        public string IntrusionToAdd
        {
            get { return _intrusionToAdd; }
            set { Set(() => IntrusionToAdd, ref _intrusionToAdd, value); }
        }

        public WmtResponse PromptSelectedResponse { get; set; }
        public WmtResponse TargetSelectedResponse { get; set; }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    KeyHookManager.AllowAll();
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);
                    WriteLogHeaders();
                    foreach (var q in WmtQs)
                    {
                        ScreenLog.WriteLog(NewScreenLog(q));
                    }
                }));
            }
        }

        private RelayCommand<WmtResponse> _promptUpCommand, _promptDownCommand, _targetUpCommand, _targetDownCommand;

        public RelayCommand<WmtResponse> PromptUpCommand
        {
            get { return _promptUpCommand ?? (_promptUpCommand = new RelayCommand<WmtResponse>(r => ChangeCount(r, true, Up))); }
        }

        public RelayCommand<WmtResponse> PromptDownCommand
        {
            get { return _promptDownCommand ?? (_promptDownCommand = new RelayCommand<WmtResponse>(r => ChangeCount(r, true, Down))); }
        }

        public RelayCommand<WmtResponse> TargetUpCommand
        {
            get { return _targetUpCommand ?? (_targetUpCommand = new RelayCommand<WmtResponse>(r => ChangeCount(r, false, Up))); }
        }

        public RelayCommand<WmtResponse> TargetDownCommand
        {
            get { return _targetDownCommand ?? (_targetDownCommand = new RelayCommand<WmtResponse>(r => ChangeCount(r, false, Down))); }
        }

        private RelayCommand _addIntrusionCommand, _removeIntrusionCommand;

        public RelayCommand AddIntrusionCommand
        {
            get { return _addIntrusionCommand ?? (_addIntrusionCommand = new RelayCommand(() => ChangeIntrusion(Up))); }
        }

        public RelayCommand RemoveIntrusionCommand
        {
            get { return _removeIntrusionCommand ?? (_removeIntrusionCommand = new RelayCommand(() => ChangeIntrusion(Down))); }
        }

        private RelayCommand _doneCommand;

        public RelayCommand DoneCommand
        {
            get
            {
                return _doneCommand ?? (_doneCommand = new RelayCommand(() =>
                {
                    ExecuteSetNextSubtestCommand();
                    Log.Debug("Sending NavigateSubtestMessage from " + Name);
                    Messenger.Default.Send(new NavigateSubtestMessage(this));
                }));
            }
        }

        public FRViewModel()
        {
            Responses = new ObservableCollection<WmtResponse>(WmtQs.Select(q => new WmtResponse(q)));
            foreach (var q in WmtQs)
            {
                q.Prompt.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.FRSubFolder, q.QNum);
                q.Target.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.FRSubFolder, q.QNum);
            }
            DoneButtonImageUriString = StringConstants.GetPathFromPossibleBasePaths(
                System.IO.Path.Combine(WmtResult.Language.Name, StringConstants.InstructionsSubFolder, StringConstants.PASubFolder, "Done.png"),
                StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);
        }

        /// <summary>
        /// Counts a word once more (Up) or once less (Down, never below 0) and logs the new count.
        /// </summary>
        private void ChangeCount(WmtResponse response, bool isPrompt, string upOrDown)
        {
            if (response == null)
                return;
            int count = (GetCount(response, isPrompt) ?? 0) + (upOrDown == Up ? 1 : -1);
            if (count < 0)
                return;
            SetCount(response, isPrompt, count);
            respLog = NewRespLog(Name + (isPrompt ? " Prompt" : " Target"), response.WmtQ.QNum, upOrDown, count);
            Log.Info(respLog);
            respLog.WriteRecord();
            _respLogs.Add(respLog);
        }

        /// <summary>
        /// Adds the typed word to the intrusions or counts it once more (Up), or counts it once less
        /// (Down, never below 0); words are matched without regard to case.
        /// </summary>
        private void ChangeIntrusion(string upOrDown)
        {
            var word = (IntrusionToAdd ?? string.Empty).Trim();
            if (word.Length == 0)
                return;

            var intrusions = GetIntrusions();
            var intrusion = intrusions.FirstOrDefault(i => string.Equals(i.Word, word, System.StringComparison.CurrentCultureIgnoreCase));
            if (intrusion == null)
            {
                if (upOrDown == Down)
                    return;
                intrusion = AddIntrusion(word);
            }
            else
            {
                if (upOrDown == Down && intrusion.Count == 0)
                    return;
                intrusion.Count += upOrDown == Up ? 1 : -1;
            }

            respLog = NewIntrusionRespLog(intrusion.Word, upOrDown, intrusion.Count);
            Log.Info(respLog);
            respLog.WriteRecord();
            _respLogs.Add(respLog);
            IntrusionToAdd = string.Empty;
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            var tmp = new WmtResponse();
            CopyResponses(Responses.ToList(), new List<string> { GetMemberInfo.GetMemberName(() => tmp.FRPrompt), GetMemberInfo.GetMemberName(() => tmp.FRTarget) });
            WmtResult.IsFRCompleted = true;
            WmtResult.NextSubtest = WmtSubtestNames.LDFR;

            var tempResult = WmtService.UpdateEntity(WmtResult);
            new FRRespLogManager().VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
        }

        protected virtual void WriteLogHeaders()
        {
            ScreenLog.WriteHeader<FRScreenLog>();
            new FRRespLogManager().WriteLogHeader();
            new FRIntrusionRespLogManager().WriteLogHeader();
        }

        protected virtual ScreenLog NewScreenLog(WmtQ q)
        {
            return new FRScreenLog(WmtResult, q.QNum, q.PromptId, q.TargetId);
        }

        protected virtual int? GetCount(WmtResponse response, bool isPrompt)
        {
            return isPrompt ? response.FRPrompt : response.FRTarget;
        }

        protected virtual void SetCount(WmtResponse response, bool isPrompt, int count)
        {
            if (isPrompt)
                response.FRPrompt = count;
            else
                response.FRTarget = count;
        }

        protected virtual RespLog NewRespLog(string respDesc, int qNum, string upOrDown, int newCount)
        {
            return new FRRespLog(respDesc, qNum, upOrDown, newCount, WmtResult);
        }

        protected virtual IEnumerable<Intrusion> GetIntrusions()
        {
            if (WmtResult.FRIntrusions == null)
                WmtResult.FRIntrusions = new ObservableCollection<WmtFRIntrusion>();
            return WmtResult.FRIntrusions;
        }

        protected virtual Intrusion AddIntrusion(string word)
        {
            var intrusion = new WmtFRIntrusion { Word = word, Count = 1 };
            WmtResult.FRIntrusions.Add(intrusion);
            return intrusion;
        }

        protected virtual RespLog NewIntrusionRespLog(string word, string upOrDown, int newCount)
        {
            return new FRIntrusionRespLog(word, upOrDown, newCount, WmtResult);
        }
    }
}
