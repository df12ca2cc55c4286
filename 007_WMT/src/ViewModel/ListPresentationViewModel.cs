/*
 * Runs the list presentation subtest by showing a series of prompt/target question pairs one after
 * another. The constructor builds an ordered list of pairs with a blank pair at each end. The
 * Loaded command resets the run and selects index 1. Each time the view reports that both display
 * animations have finished, the shown pair is written to the screen log, the index moves on, and
 * the next pair is selected unless the presentation is paused. Once the index passes 20 the
 * presentation is marked completed; outside fast mode a navigation message is sent, while in fast
 * mode the skip command sends it instead.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using WMT.Helpers;
using WMT.IBusiness;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;
using log4net;

namespace WMT.ViewModel
{
    public class ListPresentationViewModel : TestViewModel
    {
        #region VARIABLES
        private readonly IQService<WmtQ> _qService;
        private readonly IFrameNavigationService _navigationService;
        /// <summary>
        /// Set to true on load and back to false when the navigation message is sent.
        /// </summary>
        private bool _isListPresentationCurrentViewModel;
        /// <summary>
        /// Guards against sending the navigation message twice; it is cleared on every load.
        /// </summary>
        private bool HasNavigated;
        /// <summary>
        /// Cleared on load and set once the index passes 20, in both fast and normal mode.
        /// </summary>
        public bool PresentationCompleted;
        /// <summary>
        /// Position in WmtQs of the pair to show. It starts at 1 to skip the leading blank pair at
        /// index 0, and it advances after each display.
        /// </summary>
        private int _currIndex = 1;
        /// <summary>
        /// Starts true so that nothing is selected before Loaded clears it.
        /// </summary>
        private bool _pausedPresentation = true;
        /// <summary>
        /// These defaults give a left-to-right layout, with the prompt in column 1 and the target
        /// in column 2, and ChangeColumnsIfRTL may swap them.
        /// </summary>
        private int _promptColumn = 1;
        private int _targetColumn = 2;
        private string _testImageUriString = string.Empty;

        #endregion VARIABLES

        #region PROPERTIES

        public ObservableCollection<WmtQ> WmtQs { get; private set; }
        public double DisplayDuration { get { return 2; } } // 2 second time to display Q's (even in Fast mode)


        /// <summary>
        /// The <see cref="SelectedQ" /> property's name.
        /// </summary>
        public const string SelectedQPropertyName = "SelectedQ";

        private WmtQ _selectedQ = null;

        /// <summary>
        /// Gets the SelectedQ property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public WmtQ SelectedQ
        {
            get
            {
                return _selectedQ;
            }

            set
            {
                // Set raises PropertyChanged only when the value differs, but the two log calls
                // below still run on every assignment.
                Set(() => SelectedQ, ref _selectedQ, value);
                ScreenLog.WriteLog(Name, ScreenActions.Set, WmtResult, _selectedQ.QNum);
                Log.Info("SelectedQ: " + _selectedQ);
            }
        }

        /// <summary>
        /// The <see cref="PausedPresentation" /> property's name.
        /// </summary>
        public const string PausedPresentationPropertyName = "PausedPresentation";

        /// <summary>
        /// Indicates whether the List Pres is paused Or not 
        /// </summary>
        public bool PausedPresentation
        {
            get { return _pausedPresentation; }
            // This is a plain field write without PropertyChanged, so bindings are not told when
            // the pause state changes.
            set { _pausedPresentation = value; }
        }

        public int PromptColumn
        {
            get { return _promptColumn; }
            set { Set(() => PromptColumn, ref _promptColumn, value); }
        }
        public int TargetColumn
        {
            get { return _targetColumn; }
            set { Set(() => TargetColumn, ref _targetColumn, value); }
        }

        /// <summary>
        /// The <see cref="TestImageUriString"/> property's name.
        /// </summary>
        public const string TestImageUriStringPropertyName = "TestImageUriString";

        public string TestImageUriString
        {
            get { return _testImageUriString; }
            set { Set(() => TestImageUriString, ref _testImageUriString, value); }
        }


        #endregion PROPERTIES

        #region COMMANDS

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ??
                       (_loadedCommand = new RelayCommand(() =>
                       {
                           Log.Debug("LoadedCommand of ListPresentationVM");

                           // The index and pause state are reset before SelectedQ is assigned, so
                           // the first pair shown is WmtQs[1].
                           PresentationCompleted = false;
                           _isListPresentationCurrentViewModel = true;
                           ScreenLog.WriteHeader<ListPresentationScreenLog>();
                           ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult); // Log which TestVM is being loaded
                           // The columns are resolved before the first pair is selected, so it
                           // appears in the right layout.
                           ChangeColumnsIfRTL();
                           HasNavigated = false;
                           _currIndex = 1;
                           PausedPresentation = false;
                           SelectedQ = WmtQs[_currIndex];
                           KeyHookManager.AllowMouse(true);

                       }));
            }
        }

        /// <summary>
        /// Fills WmtResult from the shared instance and its language from the default if either is
        /// missing, then places the columns. For example, a right-to-left language gives
        /// PromptColumn 2 and TargetColumn 1.
        /// </summary>
        private void ChangeColumnsIfRTL()
        {
            if (WmtResult == null)
            {
                WmtResult = WmtResultInstance.Instance.WmtResult;
            }
            if (WmtResult.Language == null)
                WmtResult.Language = WmtService.GetDefaultLanguage();
            PromptColumn = WmtResult.Language.IsRightToLeft ? 2 : 1;
            TargetColumn = WmtResult.Language.IsRightToLeft ? 1 : 2;
            Log.Info("PromptColumn: " + _promptColumn);
            Log.Info("TargetColumn: " + _targetColumn);
        }

        private RelayCommand _combinedAnimationCompletedCommand;

        /// <summary>
        /// Called when both animations (radius & opacity) have completed. 
        /// </summary>
        public RelayCommand CombinedAnimationCompletedCommand
        {
            get
            {
                return _combinedAnimationCompletedCommand ??
                       (_combinedAnimationCompletedCommand = new RelayCommand(() =>
                       {
                           Log.Debug("CombinedAnimationCompletedCommand");
                           // 1. Log element that just finished being displayed (if any)
                           if (_selectedQ != null)
                               ScreenLog.WriteLog(new ListPresentationScreenLog(this, WmtResult, _selectedQ.QNum, _selectedQ.PromptId, _selectedQ.TargetId));
                           // 2. Get the index for the next Q to display and set it if valid
                           _currIndex++;
                           Log.Debug("_currIndex: " + _currIndex);

                           // The index has already advanced even if the presentation is paused, so
                           // a later call after resuming shows the pair that follows the last one
                           // displayed.
                           SetNextQIfNotPaused();
                       }));
            }
        }

        /// <summary>
        /// With _currIndex at 5 and no pause, this selects WmtQs[5]. With _currIndex at 21 it ends
        /// the presentation instead.
        /// </summary>
        public void SetNextQIfNotPaused()
        {
            if (_currIndex <= 20) // the 20th one will show but no others will.
            {
                // 1. Display each Q
                if (PausedPresentation)
                {
                    Log.Debug("PausedPresentation = true, so did not set SelectedQ");
                    return;  // do not set SelectedQ if PausedPresentation
                }
                // Comparing QNum avoids reassigning, and so logging again, the pair already shown.
                // Because a current selection is required, nothing advances before Loaded has
                // selected index 1.
                if (_selectedQ != null && _selectedQ.QNum != WmtQs[_currIndex].QNum)
                    SelectedQ = WmtQs[_currIndex];
            }
            else  // _currIndex == 21, so previously, we just finished displaying the 20th Q
            {
                // 2. If done with all Q's before going to real Prompt/Target presentation, then fire NavStart command
                if (!WmtService.FastMode)
                {
                    // Outside fast mode, completion leads straight to navigation. In fast mode
                    // only the flag is set, and navigation waits for the skip command.
                    PresentationCompleted = true;
                    ExecuteSetNextSubtestCommand();
                }
                else
                    PresentationCompleted = true;
            }
        }
        #endregion COMMANDS


        #region SkipListPresentationCommand

        private RelayCommand _skipListPresentationCommand;
        public RelayCommand SkipListPresentationCommand
        {
            get
            {
                return _skipListPresentationCommand ??
                       (_skipListPresentationCommand =
                           new RelayCommand(() =>
                           {
                               // Navigate to next subtest if in fast mode.
                               if (WmtService.FastMode)
                               {
                                   // Outside fast mode this command does nothing, and the
                                   // presentation ends only by running through all pairs.
                                   ExecuteSetNextSubtestCommand();
                               }
                           }));
            }
        }
        #endregion SkipListPresentationCommand

        protected override void ExecuteSetNextSubtestCommand()
        {
            Log.Debug("ExecuteSetNextSubtestCommand in ListPresVM");
            // Both the completion path and the skip command reach here, and the guard lets only
            // the first one send the message until the next Loaded resets HasNavigated.
            if (!HasNavigated)
            {
                _isListPresentationCurrentViewModel = false;
                HasNavigated = true;
                Log.Debug("Sending NavigateSubtestMessage from ListPresVM");
                Messenger.Default.Send(new NavigateSubtestMessage(this));
            }
        }

        /// <summary>
        /// WmtQs holds the repository's questions between two blank pairs, so indexes 1 to 20 are
        /// the questions.
        /// </summary>
        public ListPresentationViewModel(IWmtQRepo dataRepo, IFrameNavigationService navigationService)
        {
            _navigationService = navigationService;

            // The blank image path is the common images folder joined with the blank image name,
            // plus the image extension. One pair object serves at both ends of the list.
            var blankImageUriString = Path.Combine(StringConstants.WmtCommonImagesPath, StringConstants.BlankListPresImage) + StringConstants.ImageFileExtension;
            var blankImageWmtQ = new WmtQ
            {
                Prompt = new WmtQItem { CurrentImageUriString = blankImageUriString },
                Target = new WmtQItem { CurrentImageUriString = blankImageUriString }
            };
            // The blank pair at index 0 puts the first repository question at index 1, which
            // matches the starting value of _currIndex.
            WmtQs = new ObservableCollection<WmtQ> { blankImageWmtQ };
            foreach (var wmtQ in dataRepo.FindAll())
            {
                // Each image URI is chosen by the language name, the list presentation subfolder
                // and QNum. This reads WmtResult.Language, so that language must already be set
                // when the object is constructed.
                wmtQ.Prompt.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.ListPresentationSubFolder, wmtQ.QNum);
                wmtQ.Target.SetCurrentImageUriString(WmtResult.Language.Name, StringConstants.ListPresentationSubFolder, wmtQ.QNum);
                WmtQs.Add(wmtQ);
            }
            // If the repository returns 20 questions, this trailing blank lands at index 21, which
            // is never selected because an index above 20 ends the presentation.
            WmtQs.Add(blankImageWmtQ);
        }




        /// <summary>
        /// A single static logger is named after the declaring type and shared by every instance.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
