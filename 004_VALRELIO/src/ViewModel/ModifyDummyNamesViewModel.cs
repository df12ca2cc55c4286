using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The dummy names of the WMT's current language: a name added gets its image made by
    /// IWmtService.AddDummyName; a chosen name can be removed. Each change is saved at once.
    /// </summary>
    public class ModifyDummyNamesViewModel : ViewModelBase
    {
        /// <summary>
        /// The patient's WMT service; every list, add, remove and save of dummy names goes through
        /// it.
        /// </summary>
        private readonly IWmtService _wmtService;
        private readonly IValrelioDialogService _dialogService;
        /// <summary>
        /// Set only by Load, so it stays null until LoadedCommand has run, and AddCommand is
        /// disabled until then.
        /// </summary>
        private Language _language;

        public ModifyDummyNamesViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
        }

        private ObservableCollection<DummyName> _dummyNames = new ObservableCollection<DummyName>();
        public ObservableCollection<DummyName> DummyNames
        {
            get { return _dummyNames; }
            set { Set(() => DummyNames, ref _dummyNames, value); }
        }

        private DummyName _selectedDummyName;
        public DummyName SelectedDummyName
        {
            get { return _selectedDummyName; }
            set { Set(() => SelectedDummyName, ref _selectedDummyName, value); }
        }

        private string _newName;
        public string NewName
        {
            get { return _newName; }
            set { Set(() => NewName, ref _newName, value); }
        }

        private void Load()
        {
            _language = _wmtService.GetDefaultLanguage();
            // A null result becomes an empty collection, so the view always binds to a list.
            DummyNames = _wmtService.GetDummyNames(_language) ?? new ObservableCollection<DummyName>();
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get { return _loadedCommand ?? (_loadedCommand = new RelayCommand(Load)); }
        }

        private RelayCommand _addCommand;
        public RelayCommand AddCommand
        {
            get
            {
                return _addCommand ?? (_addCommand = new RelayCommand(() =>
                {
                    // Trim is safe here because CanExecute allows this only when NewName is not
                    // blank.
                    string name = NewName.Trim();
                    // Duplicates are found by the trimmed name, ignoring case by the current
                    // culture, so "Anna " matches "anna".
                    if (DummyNames.Any(d => string.Equals(d.Name, name, StringComparison.CurrentCultureIgnoreCase)))
                    {
                        _dialogService.ShowMessageBox(name + " is already a dummy name.", "Modify Dummy Names", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // A null return means the name was not added. Nothing is saved then, and
                    // NewName is kept for another try.
                    if (_wmtService.AddDummyName(new WmtDummyName(name) { Language = _language }) == null)
                    {
                        _dialogService.ShowMessageBox("The dummy name could not be added.", "Modify Dummy Names", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // Saved before Load so that the reloaded list holds the new name.
                    _wmtService.SaveChanges();
                    // Clearing the name disables AddCommand until another one is typed.
                    NewName = string.Empty;
                    Load();
                }, () => !string.IsNullOrWhiteSpace(NewName) && _language != null));
            }
        }

        private RelayCommand _removeCommand;
        public RelayCommand RemoveCommand
        {
            get
            {
                return _removeCommand ?? (_removeCommand = new RelayCommand(() =>
                {
                    _wmtService.RemoveDummyName(SelectedDummyName);
                    _wmtService.SaveChanges();
                    // Reloading replaces the whole collection rather than removing the single item
                    // from it.
                    Load();
                }, () => SelectedDummyName != null));
            }
        }
    }
}
