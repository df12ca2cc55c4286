/*
 * Edits the patient the service reports as current, reusing the patient details form from
 * PatientDetailsViewModel. When loaded, it fills the diagnosis list and then copies each field of
 * the current patient into the matching Selected* property, or resets them all when there is no
 * current patient. Saving always updates the existing entity and never adds a new one.
 * LoadPatientCommand only replaces Patient and does not refill the Selected* fields.
 */
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
  {
  public class ChangePatientViewModel : PatientDetailsViewModel
    {
    #region Commands
    private RelayCommand _loadPatientCommand;
    /// <summary>
    /// Command that loads the current patient.
    /// </summary>
    public RelayCommand LoadPatientCommand
      {
      get
        {
        return _loadPatientCommand ?? (_loadPatientCommand = new RelayCommand(() =>
        {
        // Only the Patient object is replaced here; the Selected* fields keep whatever values they
        // had.
        this.Patient = _wmtService.GetCurrentPatient();
        }));
        }
      }
    #endregion

    #region Methods

    /// <summary>
    /// Updates the current patient.
    /// </summary>
    protected override void AddOrUpdatePatient()
      {
      // Persists the edited _patient through UpdateEntity, so the record is changed in place
      // rather than added.
      _wmtService.UpdateEntity(_patient);
      }

    /// <summary>
    /// Loads the current patient's information into the editable fields.
    /// </summary>
    protected override void ExecuteLoadedCommand()
      {
      // Diagnoses are filled before SelectedDiagnosis is assigned further down, so the list
      // already holds its items when the selection is set.
      Diagnoses = _wmtService.GetAllDiagnosesSortedById();
      var patient = _wmtService.GetCurrentPatient();
      if (patient != null)
        {
        Patient = patient;
        SelectedFirstName = Patient.FirstName;
        SelectedLastName = Patient.LastName;
        SelectedGender = Patient.Gender;
        // Splits the birth date into separate year, month and day selectors; otherwise these fall
        // back to empty values and Month.NotSelected.
        if (Patient.DateOfBirth != null)
          {
          this.SelectedYear = Patient.DateOfBirth.Year;
          this.SelectedMonth = Patient.DateOfBirth.Month;
          this.SelectedDay = Patient.DateOfBirth.Day;
          }
        else
          {
          this.SelectedYear = null;
          this.SelectedMonth = Month.NotSelected;
          this.SelectedDay = null;
          }
        SelectedEducation = Patient.Education;
        SelectedDiagnosis = Patient.Diagnosis;
        SelectedSubDiagnosis = Patient.SubDiagnosis;
        SelectedSpecify = Patient.Specify;
        }
      else
        {
        // With no current patient, every field is cleared or set to NotSelected so nothing from an
        // earlier display remains.
        SelectedFirstName = null;
        SelectedLastName = null;
        SelectedGender = Gender.NotSelected;
        this.SelectedYear = null;
        this.SelectedMonth = Month.NotSelected;
        this.SelectedDay = null;
        this.SelectedEducation = Education.NotSelected;
        SelectedDiagnosis = null;
        SelectedSubDiagnosis = null;
        SelectedSpecify = null;
        }
      }

    /// <summary>
    /// Closes the view without saving.
    /// </summary>
    protected override void ExecuteCancelCommand(ICloseable view)
      {
      // A null view is tolerated and nothing happens.
      if (view != null)
        view.Close();
      }
    #endregion

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="ChangePatientViewModel"/> class.
    /// </summary>
    public ChangePatientViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
      : base(wmtService, dialogService)
      {
      }
    #endregion
    }
  }
