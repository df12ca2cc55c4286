/*
 * Copies a chosen folder tree into one language's images folder under the application-data images
 * path, then checks that language's images. LoadedCommand fills the language list and selects the
 * default, and BrowseCommand sets the source folder. AddCommand is enabled only with a language
 * and an existing folder; it runs AddImages and then either reports success and closes the window,
 * or shows CheckWmtImages' error message.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Options -> Add Languages, where CheckWmtImages sends the user when a language's images are
    /// missing: the chosen folder of a language's WMT images (Instructions, ListPresentation, IRDR,
    /// MC, PA, FR) is copied to that language's images folder, then checked.
    /// </summary>
    public class AddLanguagesViewModel : ViewModelBase
    {
        private readonly IWmtService _wmtService;
        private readonly IValrelioDialogService _dialogService;

        public AddLanguagesViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
        }

        /// <summary>
        /// Starts empty, so bindings see a non-null list before LoadedCommand fills it.
        /// </summary>
        private ObservableCollection<Language> _languages = new ObservableCollection<Language>();
        public ObservableCollection<Language> Languages
        {
            get { return _languages; }
            set { Set(() => Languages, ref _languages, value); }
        }

        private Language _selectedLanguage;
        public Language SelectedLanguage
        {
            get { return _selectedLanguage; }
            set { Set(() => SelectedLanguage, ref _selectedLanguage, value); }
        }

        /// <summary>
        /// Stays null until a folder is browsed; Directory.Exists gives false for null, which keeps
        /// AddCommand disabled.
        /// </summary>
        private string _sourceFolder;
        public string SourceFolder
        {
            get { return _sourceFolder; }
            set { Set(() => SourceFolder, ref _sourceFolder, value); }
        }

        /// <summary>
        /// Copies the folder's images (with their subfolders) into the language's images folder in
        /// the user's application data and tells whether the language now has all its images.
        /// </summary>
        public bool AddImages(Language language, string sourceFolder)
        {
            string target = Path.Combine(StringConstants.BaseWmtAppDataImagesPath, language.Name);
            // Marks where the relative part of each copied path begins: for "C:\imgs\" the trimmed
            // "C:\imgs" has length 7, so start is 8 and "C:\imgs\MC\a.png" becomes "MC\a.png".
            int start = sourceFolder.TrimEnd(Path.DirectorySeparatorChar).Length + 1;
            Directory.CreateDirectory(target);
            // Subfolders are recreated before any file is copied, so each file's target folder
            // exists; empty subfolders are recreated too.
            foreach (string folder in Directory.GetDirectories(sourceFolder, "*", SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(Path.Combine(target, folder.Substring(start)));
            }
            foreach (string file in Directory.GetFiles(sourceFolder, "*", SearchOption.AllDirectories))
            {
                // Overwriting replaces images of the same name, and files already in the target
                // but not in the source remain.
                File.Copy(file, Path.Combine(target, file.Substring(start)), true);
            }
            // The check reads the whole target folder, so images copied earlier also count.
            return new CheckWmtImages(language).AllImagesPresent();
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                // Created once, so the same command instance is returned on every read.
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    Languages = _wmtService.GetAllLanguages();
                    SelectedLanguage = _wmtService.GetDefaultLanguage();
                }));
            }
        }

        private RelayCommand _browseCommand;
        public RelayCommand BrowseCommand
        {
            // A null from BrowseForFolder leaves the earlier folder in place.
            get { return _browseCommand ?? (_browseCommand = new RelayCommand(() => SourceFolder = Utilities.BrowseForFolder() ?? SourceFolder)); }
        }

        private RelayCommand<ICloseable> _addCommand;
        public RelayCommand<ICloseable> AddCommand
        {
            get
            {
                // The parameter is the window itself; on failure it stays open so another folder
                // can be chosen.
                return _addCommand ?? (_addCommand = new RelayCommand<ICloseable>(v =>
                {
                    if (AddImages(SelectedLanguage, SourceFolder))
                    {
                        _dialogService.ShowMessageBox("The images of " + SelectedLanguage.FriendlyName + " have been added; it can be chosen in Change Language.",
                                                      "Add Languages", MessageBoxButton.OK, MessageBoxImage.Information);
                        v.Close();
                    }
                    else
                    {
                        _dialogService.ShowMessageBox(CheckWmtImages.ErrorMessage, "Add Languages", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                }, v => SelectedLanguage != null && Directory.Exists(SourceFolder)));
            }
        }
    }
}
