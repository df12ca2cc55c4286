using System.IO;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Resources;

namespace WMT.ViewModel
{
    /// <summary>
    /// An instruction screen: shows Images\[language]\Instructions\[Name].png, logs its display and
    /// records the subtest that follows it.
    /// </summary>
    public class InstructionsViewModel : TestViewModel
    {
        private readonly bool _isMouseDelay;

        public string ImageUriString { get; set; }
        public string BeginButtonImageUriString { get; set; }

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    ScreenLog.WriteHeader<ScreenLog>();
                    ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);
                    ExecuteSetNextSubtestCommand();
                    KeyHookManager.AllowMouse(_isMouseDelay);
                }));
            }
        }

        public InstructionsViewModel(bool isMouseDelay)
        {
            _isMouseDelay = isMouseDelay;
            var folder = Path.Combine(WmtResult.Language.Name, StringConstants.InstructionsSubFolder);
            ImageUriString = StringConstants.GetPathFromPossibleBasePaths(Path.Combine(folder, Name + StringConstants.ImageFileExtension),
                StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);
            BeginButtonImageUriString = StringConstants.GetPathFromPossibleBasePaths(Path.Combine(folder, StringConstants.PASubFolder, "Begin.png"),
                StringConstants.WmtCommonImagesPath, StringConstants.BaseWmtAppDataImagesPath);
        }
    }
}
