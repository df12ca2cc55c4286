/*
 * Holds the editable fields of one patient for a details view and turns them into a Patient when
 * saved. The loaded command fills Diagnoses from the WMT service. The save command runs Validate
 * and shows every failing message at once; if all pass, it copies the fields into _patient,
 * creating a new one when none is set, then calls AddOrUpdatePatient, which derived view models
 * override to store it. The date of birth parts come from DateViewModel and are accepted only when
 * all are set or all are empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Resources;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The fields of a patient (names, gender, date of birth, education, diagnosis) with their
    /// checks; NewPatientViewModel adds the patient, ChangePatientViewModel updates it.
    /// </summary>
    public class PatientDetailsViewModel : DateViewModel
    {
        /// <summary>
        /// Messages Validate returns; SaveCommand shows them joined one per line in a single
        /// message box.
        /// </summary>
        public const string FirstNameRequired = "Please enter the patient's first name.";
        public const string LastNameRequired = "Please enter the patient's last name.";
        public const string GenderRequired = "Please select the patient's gender.";
        public const string IncompleteDateOfBirth = "Please select the year, month and day of birth, or none of them.";
        public const string FutureDateOfBirth = "The date of birth is in the future.";

        /// <summary>
        /// Protected so derived view models reach the same service and dialog instances that were
        /// passed in here.
        /// </summary>
        protected readonly IWmtService _wmtService;
        protected readonly IValrelioDialogService _dialogService;

        public PatientDetailsViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
        }

        #region Bindable properties

        private string _selectedFirstName;
        public string SelectedFirstName
        {
            get { return _selectedFirstName; }
            set { Set(() => SelectedFirstName, ref _selectedFirstName, value); }
        }

        private string _selectedLastName;
        public string SelectedLastName
        {
            get { return _selectedLastName; }
            set { Set(() => SelectedLastName, ref _selectedLastName, value); }
        }

        /// <summary>
        /// Starts as NotSelected, which Validate rejects, so a gender must be picked before saving.
        /// </summary>
        private Gender _selectedGender = Gender.NotSelected;
        public Gender SelectedGender
        {
            get { return _selectedGender; }
            set { Set(() => SelectedGender, ref _selectedGender, value); }
        }

        /// <summary>
        /// Also starts as NotSelected, but Validate does not require it, so a patient can be saved
        /// with no education chosen.
        /// </summary>
        private Education _selectedEducation = Education.NotSelected;
        public Education SelectedEducation
        {
            get { return _selectedEducation; }
            set { Set(() => SelectedEducation, ref _selectedEducation, value); }
        }

        private Diagnosis _selectedDiagnosis;
        public Diagnosis SelectedDiagnosis
        {
            get { return _selectedDiagnosis; }
            set { Set(() => SelectedDiagnosis, ref _selectedDiagnosis, value); }
        }

        private SubDiagnosis _selectedSubDiagnosis;
        public SubDiagnosis SelectedSubDiagnosis
        {
            get { return _selectedSubDiagnosis; }
            set { Set(() => SelectedSubDiagnosis, ref _selectedSubDiagnosis, value); }
        }

        private string _selectedSpecify;
        public string SelectedSpecify
        {
            get { return _selectedSpecify; }
            set { Set(() => SelectedSpecify, ref _selectedSpecify, value); }
        }

        private ObservableCollection<Diagnosis> _diagnoses = new ObservableCollection<Diagnosis>();
        public ObservableCollection<Diagnosis> Diagnoses
        {
            get { return _diagnoses; }
            set { Set(() => Diagnoses, ref _diagnoses, value); }
        }

        public IEnumerable<Gender> Genders
        {
            // NotSelected is left out of the list, so it never appears as a choice.
            get { return Enum.GetValues(typeof(Gender)).Cast<Gender>().Where(g => g != Gender.NotSelected); }
        }

        public IEnumerable<Education> Educations
        {
            // Distinct drops repeats, which Enum.GetValues returns when two enum names share one
            // number.
            get { return Enum.GetValues(typeof(Education)).Cast<Education>().Where(e => e != Education.NotSelected).Distinct(); }
        }

        /// <summary>
        /// January to December, the values DateTime.DaysInMonth takes.
        /// </summary>
        public IEnumerable<Month> Months
        {
            // Casts 1 to 12 to Month, so the code treats a Month's number as its month number;
            // IsMonthSelected and the DateTime built in Validate rely on the same numbers.
            get { return Enumerable.Range(1, 12).Select(m => (Month)m); }
        }

        #endregion

        #region Commands

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            // Each command is built on first read and then reused, so bindings always get the same
            // instance.
            get { return _loadedCommand ?? (_loadedCommand = new RelayCommand(ExecuteLoadedCommand)); }
        }

        private RelayCommand<ICloseable> _cancelCommand;
        public RelayCommand<ICloseable> CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = new RelayCommand<ICloseable>(ExecuteCancelCommand)); }
        }

        private RelayCommand<ICloseable> _saveCommand;
        /// <summary>
        /// Checks the fields; if they pass, copies them into the patient, saves it and closes the
        /// view, otherwise lists what is wrong and leaves the view open.
        /// </summary>
        public RelayCommand<ICloseable> SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand<ICloseable>(view =>
                {
                    // All checks run before anything is changed, so a failed save leaves _patient
                    // as it was.
                    List<string> errors = Validate();
                    if (errors.Count > 0)
                    {
                        _dialogService.ShowMessageBox(string.Join(Environment.NewLine, errors), ValrelioResources.ErrorValidatingTitle,
                                                      MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    // With no patient set, a new one is made; otherwise the edits go into the
                    // existing object.
                    if (_patient == null)
                    {
                        _patient = new Patient();
                    }
                    // The copy happens before the store, so if AddOrUpdatePatient throws, _patient
                    // still holds the new values.
                    CopyFieldsToPatient(_patient);
                    try
                    {
                        AddOrUpdatePatient();
                        // The view closes only after the store returns; on an exception it stays
                        // open with the entered values.
                        if (view != null)
                            view.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any exception from AddOrUpdatePatient is shown and logged here rather
                        // than passed on.
                        _dialogService.ShowAndLogError("Error saving the patient. Please check that no other patient has the same name and date of birth.", ex);
                    }
                }));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The patient's names are required and its gender; the date of birth is either left empty
        /// or given whole, and not after today.
        /// </summary>
        public List<string> Validate()
        {
            // Each failing check adds its own message, and an empty list means the fields pass.
            var errors = new List<string>();
            // Names of only spaces count as empty, matching the Trim in CopyFieldsToPatient.
            if (string.IsNullOrWhiteSpace(SelectedFirstName))
                errors.Add(FirstNameRequired);
            if (string.IsNullOrWhiteSpace(SelectedLastName))
                errors.Add(LastNameRequired);
            if (SelectedGender == Gender.NotSelected)
                errors.Add(GenderRequired);

            // Example: year 1980 and day 5 with no month makes anyDate true and wholeDate false,
            // which gives IncompleteDateOfBirth. With all three unset, no date message is added.
            bool anyDate = SelectedYear.HasValue || IsMonthSelected || SelectedDay.HasValue;
            bool wholeDate = SelectedYear.HasValue && IsMonthSelected && SelectedDay.HasValue;
            if (anyDate && !wholeDate)
                errors.Add(IncompleteDateOfBirth);
            else if (wholeDate && new DateTime(SelectedYear.Value, (int)SelectedMonth, SelectedDay.Value) > DateTime.Today)
                errors.Add(FutureDateOfBirth);
            return errors;
        }

        /// <summary>
        /// A month counts as chosen only when its number is 1 to 12; any other value counts as no
        /// month.
        /// </summary>
        private bool IsMonthSelected
        {
            get { return (int)SelectedMonth >= 1 && (int)SelectedMonth <= 12; }
        }

        /// <summary>
        /// Copies the checked fields into the patient.
        /// </summary>
        public void CopyFieldsToPatient(Patient patient)
        {
            // Call this only after Validate passes: a null name would throw on Trim. Names are
            // stored without surrounding spaces.
            patient.FirstName = SelectedFirstName.Trim();
            patient.LastName = SelectedLastName.Trim();
            patient.Gender = SelectedGender;
            // This is the same three-part test as wholeDate in Validate, so a partial date is
            // stored as null. DateOfBirth takes month, day and year in that order.
            patient.DateOfBirth = SelectedYear.HasValue && IsMonthSelected && SelectedDay.HasValue
                ? new DateOfBirth(SelectedMonth, SelectedDay.Value, SelectedYear.Value)
                : null;
            patient.Education = SelectedEducation;
            // Diagnosis, sub-diagnosis and specify text are copied as they stand, unchecked and
            // possibly null.
            patient.Diagnosis = SelectedDiagnosis;
            patient.SubDiagnosis = SelectedSubDiagnosis;
            patient.Specify = SelectedSpecify;
        }

        /// <summary>
        /// Empty here, so SaveCommand on this class alone only fills the patient object; derived
        /// view models override it to store the patient.
        /// </summary>
        protected virtual void AddOrUpdatePatient()
        {
        }

        protected virtual void ExecuteLoadedCommand()
        {
            // Replaces the whole collection on every load, so the Diagnoses setter raises a change
            // notification for the view.
            Diagnoses = _wmtService.GetAllDiagnosesSortedById();
        }

        protected virtual void ExecuteCancelCommand(ICloseable view)
        {
            // A null view is skipped. Cancel stores nothing and leaves _patient unchanged.
            if (view != null)
                view.Close();
        }

        #endregion
    }
}
