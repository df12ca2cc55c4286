/*
 * The patient list's collection is swapped whole on each load rather than filled item by item, so
 * bound views update through Patients' change notification.
 */
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The patient list page: every patient that is not deleted, read through IPatientsService
    /// each time the page loads.
    /// </summary>
    public class PatientsViewModel : ViewModelBase
    {
        private readonly IPatientsService _patientsService;

        public PatientsViewModel(IPatientsService patientsService)
        {
            _patientsService = patientsService;
        }

        /// <summary>
        /// Starts empty, so the list binds to a non-null collection before the first load.
        /// </summary>
        private ObservableCollection<Patient> _patients = new ObservableCollection<Patient>();
        public ObservableCollection<Patient> Patients
        {
            get { return _patients; }
            set { Set(() => Patients, ref _patients, value); }
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            // Created once on first read; every run assigns GetAll's collection to Patients,
            // raising the notification.
            get { return _loadedCommand ?? (_loadedCommand = new RelayCommand(() => Patients = _patientsService.GetAll())); }
        }
    }
}
