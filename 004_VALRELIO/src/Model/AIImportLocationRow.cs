/*
 * Represents one choice in an import-location list: its label, its path, flags for showing a
 * browse button and a text box, and whether its radio button is checked. BrowseCommand opens a
 * folder or file picker depending on ImportType and stores a non-empty result through the
 * SelectedPath setter. IsSelectedPathValid then checks whether that path exists on disk. All
 * bindable properties notify through ObservableObject.Set.
 */
using System.IO;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using CommonServiceLocator;

namespace VALRELIO.Model
{
    public class AIImportLocationRow : ObservableObject
    {
        private string _label = "No Label";
        public string Label
        {
            get
            {
                return _label;
            }
            set
            {
                Set(() => Label, ref _label, value);
            }
        }

        /// <summary>
        /// Placeholder only until construction, because the constructor assigns folderOrFile here,
        /// which is an empty string unless the caller passes a path.
        /// </summary>
        private string _selectedPath = "No folder or file";
        public string SelectedPath
        {
            get
            {
                return _selectedPath;
            }
            set
            {
                Set(() => SelectedPath, ref _selectedPath, value);

                // A path change on an unchecked row marks its data valid; on a checked row
                // HasValidData keeps whatever value it had.
                if (!IsRadioChecked)
                {
                    HasValidData = true;
                }
                
            }
        }

        private bool _hasBrowseButton = true;
        public bool HasBrowseButton
        {
            get
            {
                return _hasBrowseButton;
            }
            set
            {
                Set(() => HasBrowseButton, ref _hasBrowseButton, value);
            }
        }

        private bool _hasTextBox = true;
        public bool HasTextBox
        {
            get
            {
                return _hasTextBox;
            }
            set
            {
                Set(() => HasTextBox, ref _hasTextBox, value);
            }
        }

        /// <summary>
        /// Starts true, and the row itself only ever sets it true; any false value must come from
        /// outside the row.
        /// </summary>
        private bool _hasValidData = true;
        public bool HasValidData
        {
            get
            {
                return _hasValidData;
            }
            set
            {
                Set(() => HasValidData, ref _hasValidData, value);
            }
        }

        public ImportTest ImportTest { get; private set; }
        /// <summary>
        /// Decides which picker BrowseCommand opens; because the setter is public, changing it also
        /// changes what the next browse does.
        /// </summary>
        public AIImportTypes ImportType { get; set; }

        /// <summary>
        /// Resolved from the service locator when each row is created, so a registration for
        /// IValrelioDialogService has to exist before the first row is built.
        /// </summary>
        private readonly IValrelioDialogService _dialogService = ServiceLocator.Current.GetInstance<IValrelioDialogService>();
        private RelayCommand _browseCommand;
        public RelayCommand BrowseCommand
        {
            get
            {
                // Created on first access and cached, so every binding to this row shares one
                // command instance.
                return _browseCommand
                       ?? (_browseCommand = new RelayCommand(
                                                 () =>
                                                 {
                                                     // Stays null for the default-folder and
                                                     // do-not-import types, because no picker opens for
                                                     // them and the path is left unchanged.
                                                     string selectedPath = null;
                                                     if (ImportType == AIImportTypes.SPECIFIC_FOLDER)
                                                     {

                                                         selectedPath = Utilities.BrowseForFolder();
                                                     }
                                                     else if (ImportType == AIImportTypes.SPECIFIC_FILE)
                                                     {
                                                         
                                                         selectedPath = Utilities.BrowseForFile();
                                                     }

                                                     //Just because you didn't select a path, doesn't mean there wasn't one selected before.
                                                     if (!string.IsNullOrEmpty(selectedPath))
                                                     {
                                                         // Assigned through the property so listeners are
                                                         // notified and the unchecked-row rule for
                                                         // HasValidData applies.
                                                         SelectedPath = selectedPath;
                                                     }
                                                 }));
            }
        }

        private bool _isRadioChecked;
        public bool IsRadioChecked
        {
            get
            {
                return _isRadioChecked;
            }
            set
            {
                Set(() => IsRadioChecked, ref _isRadioChecked, value);
            }
        }

        /// <summary>
        /// IsRadioChecked is set before SelectedPath so the path setter sees the final checked
        /// state; for an unchecked row such as the specific-folder one, this sets HasValidData to
        /// true.
        /// </summary>
        public AIImportLocationRow(ImportTest importTest, bool hasBrowseButton, AIImportTypes importType, string label, bool hasTextBox = true, string folderOrFile = "", bool isRadioChecked = false )
        {
            this.ImportTest = importTest;
            this.ImportType = importType;
            this.Label = label;
            this.HasTextBox = hasTextBox;
            this.HasBrowseButton = hasBrowseButton;
            IsRadioChecked = isRadioChecked;
            SelectedPath = folderOrFile;
        }

        /// <summary>
        /// Tells if the path that was entered is valid
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedPathValid()
        {
            // Reads the field directly; File.Exists and Directory.Exists return false instead of
            // throwing for empty or malformed paths, so an empty path or the placeholder "No
            // folder or file" yields false.
            if (File.Exists(_selectedPath) || Directory.Exists(_selectedPath))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }
}
