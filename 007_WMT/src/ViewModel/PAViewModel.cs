/*
 * Runs one subtest screen: each question shows prompt and target images, the user marks the answer
 * correct or enters the actual response, and commands step forward or back through WmtQs. Each
 * navigation command stores the answer through SaveResponse, then calls LoadNext, which moves
 * SelectedQIndex, refreshes the images, writes a screen log and binds CurrentResponse from the
 * shared _responses list. When no further move is possible, LoadNext copies the answers, marks the
 * subtest complete, records FR as the next subtest and sends a navigation message. LoadedCommand
 * starts the sequence: it writes the log headers and loads the first question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.RespLogs;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Resources;
using WMT.Helpers;
using log4net;
using System.Reflection;
using System.IO;

namespace WMT.ViewModel
{
    public class PAViewModel : SubtestViewModel
    {
        /// <summary>
        /// The logger takes this class's type through reflection, so its lines appear under the
        /// view model's own logger name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string SelectedQPropertyName = "SelectedQ";

        private WmtQ _selectedQ;

        public const string CurrentResponsePropertyName = "CurrentResponse";

        private WmtResponse _currentResponse;

        public const string EnableActualResponsePropertyName = "EnableActualResponse";

        private bool _enableActualResponse;

        public WmtQ SelectedQ
        {
            get { return _selectedQ; }

            set
            {
                // MvvmLight's Set raises PropertyChanged only when the value differs, but the
                // debug line after it runs on every assignment.
                Set(() => SelectedQ, ref _selectedQ, value);
                Log.Debug("PAVM: set _selectedQ: " + _selectedQ);
            }
        }

        public WmtResponse CurrentResponse
        {
            get { return _currentResponse; }

            set
            {
                Set(() => CurrentResponse, ref _currentResponse, value);
                Log.Debug("PAVM: set _currentResponse: " + _currentResponse);
            }
        }

        /// <summary>
        /// IncorrectCommand turns this on, and LoadNext resets it to false on every question
        /// change.
        /// </summary>
        public bool EnableActualResponse
        {
            get { return _enableActualResponse; }

            set { Set(() => EnableActualResponse, ref _enableActualResponse, value); }
        }

        /// <summary>
        /// Filled only when the language has translated sub-instructions; otherwise it stays null.
        /// </summary>
        public List<string> SubInstructionsImageUriStrings { get; set; }

        private RelayCommand _correctCommand;

        public RelayCommand CorrectCommand
        {
            get
            {
                // The command is built on first read and the same instance is returned afterwards.
                // The target's item is saved with isCorrect true, so the response log records
                // "Correct", and then the view moves forward.
                return _correctCommand ?? (_correctCommand = new RelayCommand(
                                               () =>
                                               {
                                                   Log.Debug("PAVM: CorrectCommand");
                                                   SaveResponse(SelectedQ.Target.Item, true);

                                                   LoadNext(false);
                                               }));
            }
        }

        private RelayCommand _incorrectCommand;

        public RelayCommand IncorrectCommand
        {
            get
            {
                return _incorrectCommand ?? (_incorrectCommand = new RelayCommand(
                                                 () =>
                                                 {
                                                     Log.Debug("PAVM: IncorrectCommand");
                                                     // Nothing is saved and the question does not change;
                                                     // the answer is stored later, when NextCommand runs
                                                     // with the typed text.
                                                     EnableActualResponse = true;
                                                 }));
            }
        }

        private RelayCommand<string> _nextCommand;

        public RelayCommand<string> NextCommand
        {
            get
            {
                // Runs only while the index is inside the list and the response is non-empty. The
                // text is saved with isCorrect false, and moving forward from the last question
                // ends the subtest.
                return _nextCommand ??
                       (_nextCommand = new RelayCommand<string>(
                            resp =>
                            {
                                Log.Debug("PAVM: NextCommand");
                                SaveResponse(resp, false);

                                LoadNext(false);
                            },
                            resp => SelectedQIndex < WmtQs.Count && !string.IsNullOrEmpty(resp)));
            }
        }

        private RelayCommand<string> _previousCommand;

        public RelayCommand<string> PreviousCommand
        {
            get
            {
                return _previousCommand ??
                       (_previousCommand = new RelayCommand<string>(
                            resp =>
                            {
                                Log.Debug("PAVM: PreviousCommand");
                                // Going back with no typed text skips saving, so any earlier
                                // stored answer is kept. The can-execute check blocks this on the
                                // first question.
                                if (!string.IsNullOrEmpty(resp))
                                {
                                    SaveResponse(resp, false);
                                }

                                LoadNext(true);
                            },
                            resp => SelectedQIndex > 0));
            }
        }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    KeyHookManager.AllowAll();

                    ScreenLog.WriteHeader<PAScreenLog>();
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);

                    // A new manager replaces the one made by the field initializer, so each load
                    // writes its own header before any record.
                    _PARespLogManager = new PARespLogManager();
                    _PARespLogManager.WriteLogHeader();

                    LoadNext(false);
                    NextCommand.Execute(null);
                }));
            }
        }

        private PARespLogManager _PARespLogManager = new PARespLogManager();
        private List<WmtResponse> _responses = new List<WmtResponse>();
        private WmtResponse _response;

        #region Constructors

        public PAViewModel()
        {
            // The relative path starts at the language folder and is resolved against the common
            // image path and the app-data image path.
            var imagePath = Path.Combine(WmtResult.Language.Name, "Instructions\\", "PAInstructions.png");
            InstructionsImageUriString = StringConstants.GetPathFromPossibleBasePaths(imagePath, StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);

            if (WmtResult.Language.IsTranslatedSubInstructions)
            {
                var imageIdentifier = Path.Combine(WmtResult.Language.Name, "Instructions\\", "PA\\");
                // The list keeps this array order: seven paths, one per image.
                string[] imageDescriptions = { "SayThisWord.png", "CorrectResponse.png", "Correct.png", "Incorrect.png", "ActualResponse.png", "Previous.png", "Next.png" };

                SubInstructionsImageUriStrings = new List<string>();
                foreach (var imageDescription in imageDescriptions)
                {
                    imagePath = Path.Combine(imageIdentifier, imageDescription);
                    SubInstructionsImageUriStrings.Add(StringConstants.GetPathFromPossibleBasePaths(imagePath, StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath));
                }
            }
        }

        #endregion

        /// <summary>
        /// Moves one question in the requested direction and loads it. If no move is possible in
        /// that direction, the subtest is finished instead of loading a question.
        /// </summary>
        private void LoadNext(bool loadPrevious)
        {
            try
            {
                if (loadPrevious && SelectedQIndex > 0)
                {
                    SelectedQIndex--;
                }
                else if (!loadPrevious && SelectedQIndex < WmtQs.Count - 1)
                {
                    // With 10 questions and the index at 9, this test fails, so moving forward
                    // falls into the finishing branch.
                    SelectedQIndex++;
                }
                else
                {
                    // Only the PA field of each collected response is copied. The finishing branch
                    // returns early, so no question or screen log is loaded after the navigation
                    // message.
                    CopyResponses(_responses, new List<string> { GetMemberInfo.GetMemberName(() => _response.PA) });
                    WmtResult.IsPACompleted = true;
                    ExecuteSetNextSubtestCommand();
                    Log.Debug("Calling NavigateSubtestMessage from PAVM");
                    Messenger.Default.Send(new NavigateSubtestMessage(this));
                    return;
                }

                SelectedQ = WmtQs[SelectedQIndex];
                // Prompt and target images are set from the language name, the PA folder and the
                // question number.
                SelectedQ.Prompt.SetCurrentImageUriString(WmtResult.Language.Name,
                                                        "PA\\",
                                                        _selectedQ.QNum);
                SelectedQ.Target.SetCurrentImageUriString(WmtResult.Language.Name,
                                                          "PA\\",
                                                          _selectedQ.QNum);

                ScreenLog.WriteLog(new PAScreenLog(WmtResult, _selectedQ.QNum, _selectedQ.PromptId, _selectedQ.TargetId));

                // Responses are found at position QNum - 1. For example, when QNum is 3 and two
                // responses exist, a new one is added at index 2. Positions match questions only
                // while responses are added in QNum order starting at 1.
                if (_responses.Count >= SelectedQ.QNum)
                {
                    CurrentResponse = _responses[SelectedQ.QNum - 1];
                }
                else
                {
                    CurrentResponse = new WmtResponse(SelectedQ);
                    _responses.Add(CurrentResponse);
                }

                EnableActualResponse = false;
            }
            catch (Exception ex)
            {
                Log.Error("Error in LoadNext", ex);
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }
        }

        protected override void ExecuteSetNextSubtestCommand()
        {
            WmtResult.NextSubtest = WmtSubtestNames.FR;

            // Score verification uses the entity returned by UpdateEntity, not the local
            // WmtResult.
            var tempResult = WmtService.UpdateEntity(WmtResult);
            _PARespLogManager.VerifySubtestScoreFromRespLogs(WmtQs.ToList(), tempResult);
        }

        private void SaveResponse(string response, bool isCorrect)
        {
            // Text that is empty after trimming is not saved and writes no log record.
            response = response.Trim();

            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    // The lookup rule is the same as in LoadNext, so a question revisited through
                    // Previous overwrites its stored answer.
                    if (_responses.Count >= SelectedQ.QNum)
                    {
                        CurrentResponse = _responses[SelectedQ.QNum - 1];
                    }
                    else
                    {
                        CurrentResponse = new WmtResponse(SelectedQ);
                        _responses.Add(CurrentResponse);
                    }

                    Log.Debug("PAVM: SaveResponse' response string: " + response);
                    CurrentResponse.PA = response;

                    // The log shows "Correct" when the Correct button was used or when the
                    // response already reports PACorrect as true. Otherwise it shows the raw text.
                    string respLogResponse = isCorrect ? "Correct" : response;
                    if (CurrentResponse.PACorrect != null)
                        if (CurrentResponse.PACorrect.Value)
                            respLogResponse = "Correct";

                    // Each saved answer writes one record and is also added to _respLogs.
                    respLog = new PARespLog(_selectedQ.QNum, respLogResponse, WmtResult);
                    Log.Info(respLog);
                    respLog.WriteRecord();
                    _respLogs.Add(respLog);
                }
                catch (Exception ex)
                {
                    Log.Error("Error in SaveResp", ex);
                    throw;
                }
            }
        }
    }
}
