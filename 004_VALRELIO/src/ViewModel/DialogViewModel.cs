using System;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class DialogViewModel : ViewModelBase
    {
        readonly private IFrameNavigationService _navigationService = null;

        /// <summary>
        /// The <see cref="CurrentViewModel" /> property's name.
        /// </summary>
        public const string CurrentViewModelPropertyName = "CurrentViewModel";

        private ViewModelBase _currentViewModel;

        /// <summary>
        /// Gets the CurrentViewModel property.
        /// </summary>
        public ViewModelBase CurrentViewModel
        {
            get
            {
                return _currentViewModel;
            }

            set
            {
                // Null is rejected with an exception, so the hosted content can be replaced but
                // never cleared.
                if (value != null)
                {
                    Set(() => CurrentViewModel, ref _currentViewModel, value);
                }
                else
                {
                    throw new ArgumentNullException(CurrentViewModelPropertyName);
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the DialogViewModel class.
        /// </summary>
        public DialogViewModel(IFrameNavigationService navigationService)
        {
            // Stored but not used by this class.
            _navigationService = navigationService;
        }
    }
}
