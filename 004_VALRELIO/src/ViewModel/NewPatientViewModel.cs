using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The new patient window: starts with empty fields and adds the patient, who becomes the
    /// current patient.
    /// </summary>
    public class NewPatientViewModel : PatientDetailsViewModel
    {
        /// <summary>
        /// The patient the last save added; null when the window was cancelled.
        /// </summary>
        public Patient AddedPatient { get; private set; }

        public NewPatientViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
            : base(wmtService, dialogService)
        {
        }

        protected override void AddOrUpdatePatient()
        {
            AddedPatient = _wmtService.AddPatient(_patient);
        }

        protected override void ExecuteLoadedCommand()
        {
            base.ExecuteLoadedCommand();
            AddedPatient = null;
            Patient = new Patient();
            SelectedFirstName = null;
            SelectedLastName = null;
            SelectedGender = Gender.NotSelected;
            SelectedYear = null;
            SelectedMonth = Month.NotSelected;
            SelectedDay = null;
            SelectedEducation = Education.NotSelected;
            SelectedDiagnosis = null;
            SelectedSubDiagnosis = null;
            SelectedSpecify = null;
        }
    }
}
