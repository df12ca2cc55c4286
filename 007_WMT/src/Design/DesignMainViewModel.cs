/*
 * Design-time shell view model that swaps the displayed page. DisplayViewModelCommand sets
 * CurrentViewModel to the view model passed as the command parameter, which raises PropertyChanged
 * for a bound content host. BeginTestCommand asks the frame navigation service to go to
 * DummyNamesView. Only the constructor that takes a navigation service supplies one, and
 * DisplayNextIndexedViewCommand runs an empty action.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Services;

namespace WMT.Design
{
    public class DesignMainViewModel : ViewModelBase
    {
        #region Composite Properties

        /// <summary>
        /// Set only by the constructor that takes a navigation service; BeginTestCommand depends on
        /// it being present.
        /// </summary>
        private readonly IFrameNavigationService _navigationService;

        #endregion

        #region Commands

        private RelayCommand _beginTest;

        public RelayCommand BeginTestCommand
        {
            get
            {
                // Created on first read and cached. The lambda reads _navigationService when the
                // command executes, not when the command is built.
                return _beginTest
                    ?? (_beginTest = new RelayCommand(
                                         () => _navigationService.NavigateTo("DummyNamesView", null)));
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The <see cref="CurrentViewModel" /> property's name.
        /// </summary>
        public const string CurrentViewModelPropertyName = "CurrentViewModel";

        private ViewModelBase _currentViewModel;

        /// <summary>
        /// Sets and gets the CurrentViewModel property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public ViewModelBase CurrentViewModel
        {
            get
            {
                return _currentViewModel;
            }
            set
            {
                Set(() => CurrentViewModel, ref _currentViewModel, value);
            }
        }

        /// <summary>
        /// The <see cref="DummyNamesViewModel" /> property's name.
        /// </summary>
        public const string DummyNamesViewModelPropertyName = "DummyNamesViewModel";

        /// <summary>
        /// Backing field for DummyNamesViewModel. Nothing in this class assigns it, so it stays
        /// null until a caller sets the property.
        /// </summary>
        private DesignDummyNamesViewModel _designDummyNamesViewmodel;

        /// <summary>
        /// Sets and gets the DummyNamesViewModel property.
        /// Changes to that property's value raise the PropertyChanged event.
        /// </summary>
        public DesignDummyNamesViewModel DummyNamesViewModel
        {
            get
            {
                return _designDummyNamesViewmodel;
            }
            set
            {
                Set(() => DummyNamesViewModel, ref _designDummyNamesViewmodel, value);
            }
        }

        private RelayCommand<ViewModelBase> _displayViewModelCommand;

        public RelayCommand<ViewModelBase> DisplayViewModelCommand
        {
            get
            {
                // The parameter is assigned without a null check, so executing the command with
                // null clears CurrentViewModel.
                return _displayViewModelCommand
                    ?? (_displayViewModelCommand = new RelayCommand<ViewModelBase>(
                    vm =>
                    {
                        CurrentViewModel = vm;
                    }));
            }
        }

        private RelayCommand _displayNextIndexedViewCommand;

        public RelayCommand DisplayNextIndexedViewCommand
        {
            get
            {
                return _displayNextIndexedViewCommand
                    ?? (_displayNextIndexedViewCommand = new RelayCommand(
                    () =>
                    {
                    }));
            }
        }

        #endregion

        #region Methods

        public DesignMainViewModel()
        {
        }

        public DesignMainViewModel(IFrameNavigationService navigationService)
            : this()
        {
            _navigationService = navigationService;
        }

        #endregion
    }
}
