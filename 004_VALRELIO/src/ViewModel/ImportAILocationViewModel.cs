using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Services;
using VALRELIO.Model;
using VALRELIO.Properties;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Where the MSVT, NV-MSVT and MCI results are imported from: for each test the default folder,
    /// a folder, a file, or no import (AIImportLocation's four rows). OK stores the checked row in
    /// the import settings.
    /// </summary>
    public class ImportAILocationViewModel : ViewModelBase
    {
        private readonly IValrelioDialogService _dialogService;

        public ImportAILocationViewModel(IValrelioDialogService dialogService)
        {
            _dialogService = dialogService;
        }

        private ObservableCollection<AIImportLocation> _locations = new ObservableCollection<AIImportLocation>();
        public ObservableCollection<AIImportLocation> Locations
        {
            get { return _locations; }
            set { Set(() => Locations, ref _locations, value); }
        }

        /// <summary>
        /// Builds the rows of each test with the stored choice checked and its path filled in.
        /// </summary>
        public void Load()
        {
            var locations = new ObservableCollection<AIImportLocation>();
            foreach (ImportTest test in new ImportTest[] { new ImportMsvt<ImportMsvtMap>(), new ImportNv<ImportNvMap>(), new ImportMci<ImportMciMap>() })
            {
                var location = new AIImportLocation(test);
                AIImportTypes stored = test.IsImportMaster ? test.ImportType : AIImportTypes.DoNotImport;
                foreach (AIImportLocationRow row in location.AIImportLocationRows)
                {
                    row.IsRadioChecked = row.ImportType == stored;
                    if (row.IsRadioChecked && row.ImportType == AIImportTypes.SpecificFolder)
                        row.SelectedPath = test.ImportFolder;
                    else if (row.IsRadioChecked && row.ImportType == AIImportTypes.ImportFile)
                        row.SelectedPath = test.ImportFilePath;
                }
                locations.Add(location);
            }
            Locations = locations;
        }

        /// <summary>
        /// A checked folder or file row must name a folder or file that exists; each such row is
        /// marked and its test named in the messages.
        /// </summary>
        public List<string> Validate()
        {
            var errors = new List<string>();
            foreach (AIImportLocation location in Locations)
            {
                AIImportLocationRow row = location.AIImportLocationRows.FirstOrDefault(r => r.IsRadioChecked);
                if (row == null)
                {
                    errors.Add("Please choose where to import " + location.ImportTest.TestName.Acronym + " results from.");
                    continue;
                }
                row.HasValidData = !row.HasBrowseButton || row.IsSelectedPathValid();
                if (!row.HasValidData)
                {
                    errors.Add("The " + location.ImportTest.TestName.Acronym + " " + row.Label.ToLower() + " does not exist.");
                }
            }
            return errors;
        }

        /// <summary>
        /// Stores each test's checked row (type, and its path where it has one) in the settings.
        /// </summary>
        public void Save()
        {
            foreach (AIImportLocation location in Locations)
            {
                AIImportLocationRow row = location.AIImportLocationRows.First(r => r.IsRadioChecked);
                location.ImportTest.SetAIImportType(row.ImportType);
                location.ImportTest.SetAIImportLocation(row.HasBrowseButton ? row.SelectedPath : string.Empty);
            }
            Settings.Default.Save();
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get { return _loadedCommand ?? (_loadedCommand = new RelayCommand(Load)); }
        }

        private RelayCommand<ICloseable> _okCommand;
        public RelayCommand<ICloseable> OKCommand
        {
            get
            {
                return _okCommand ?? (_okCommand = new RelayCommand<ICloseable>(v =>
                {
                    List<string> errors = Validate();
                    if (errors.Count > 0)
                    {
                        _dialogService.ShowMessageBox(string.Join("\r\n", errors), "Import Locations", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    Save();
                    var window = v as Window;
                    if (window != null)
                        window.DialogResult = true;
                    else if (v != null)
                        v.Close();
                }));
            }
        }
    }
}
