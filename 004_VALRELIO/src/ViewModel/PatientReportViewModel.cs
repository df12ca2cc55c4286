using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Registered in the ViewModelLocator; no code of the program works behind it yet, so it holds
    /// nothing (see the README).
    /// </summary>
    public class PatientReportViewModel : ViewModelBase
    {
    }
}
