using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using log4net;
using System.Reflection;

namespace VALRELIO.ViewModel
  {
  /// <summary>
  /// Represents a view model that provides data about the Change Language View for binding.
  /// </summary>
  public class ChangeLanguageViewModel : ViewModelBase
    {
    #region Services
    private readonly IWmtService _wmtService;
    private readonly IValrelioDialogService _dialogService;
    #endregion

    #region Logging
    /// <summary>
    /// One logger per class, named after the declaring type.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    #region Data Members
    /// <summary>
    /// Represents the property by which to bind the Languages.
    /// </summary>
    public const string LanguagesPropertyName = "Languages";

    private ObservableCollection<Language> _languages = new ObservableCollection<Language>();
    /// <summary>
    /// Gets and sets the Languages associated with this ViewModel.
    /// </summary>
    public ObservableCollection<Language> Languages
      {
      get
        {
        return _languages;
        }

      set
        {
        // Set raises PropertyChanged only when the new collection differs from the current one.
        Set(() => Languages, ref _languages, value);
        }
      }

    /// <summary>
    /// Gets or sets the languages list view.
    /// </summary>
    /// <value>
    /// The languages list view.
    /// </value>
    public ListCollectionView LanguagesListView
      {
      get;
      set;
      }

    /// <summary>
    /// Represents the property to bind the selected language to an item in a view (Listbox)
    /// </summary>
    public const string SelectedLanguagePropertyName = "SelectedLanguage";

    private Language _selectedLanguage;
    /// <summary>
    /// Gets and sets the selected language.
    /// </summary>
    public Language SelectedLanguage
      {
      get
        {
        return _selectedLanguage;
        }

      set
        {
        Set(() => SelectedLanguage, ref _selectedLanguage, value);
        }
      }
    #endregion

    #region Commands
    /// <summary>
    /// Backing command for the load languages command.
    /// </summary>
    private RelayCommand _loadLanguagesCommand;
    /// <summary>
    /// Gets the LoadLanguagesCommand which loads the _languages
    /// and sets the selected language to the current language.
    /// </summary>
    public RelayCommand LoadLanguagesCommand
      {
      get
        {
        return _loadLanguagesCommand ?? (_loadLanguagesCommand = new RelayCommand(() =>
          {
          Log.Debug("START");
          // The list is replaced through the property so bound views are notified, and it is
          // filled before the default is selected so that selection refers to the new list.
          Languages = _wmtService.GetAllLanguages();
          SelectedLanguage = _wmtService.GetDefaultLanguage();
          Log.Debug("END");
          }));
        }
      }

    /// <summary>
    /// Backing command for the Ok command.
    /// </summary>
    private RelayCommand<ICloseable> _okCommand;
    /// <summary>
    /// Gets the OKCommand which sets the language to the current item
    /// selected from the language combobox.
    /// </summary>
    public RelayCommand<ICloseable> OKCommand
      {
      get
        {
        return _okCommand ?? (_okCommand = new RelayCommand<ICloseable>(view =>
          {
          Log.Debug("START");
          // The selection becomes the default only when all of its images are present; otherwise
          // the previous default stays and the user is told why.
          var checkWmtImages = new CheckWmtImages(SelectedLanguage);
          if (checkWmtImages.AllImagesPresent())
            _wmtService.SetDefaultLanguage(SelectedLanguage);
          else
            {
            _dialogService.ShowMessageBox(CheckWmtImages.ErrorMessage + System.Environment.NewLine + System.Environment.NewLine + "The default language has not been changed.",
                "Error Changing Language", MessageBoxButton.OK, MessageBoxImage.None);
            }
          // The view closes in both cases, whether the language changed or not.
          view.Close();
          Log.Debug("END");
          }));
        }
      }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="ChangeLanguageViewModel"/> class.
    /// </summary>
    public ChangeLanguageViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
      {
      Log.Debug("START");
      this._wmtService = wmtService;
      this._dialogService = dialogService;
      Log.Debug("END");
      }
    #endregion
    }
  }
