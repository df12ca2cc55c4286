using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The result a report page shows: the report builders make their chosen result the current
    /// one (WmtResultInstance) before the report is made.
    /// </summary>
    public class PatientReportViewModel : ViewModelBase
    {
        public WmtResult TestResult
        {
            get { return WmtResultInstance.Instance.WmtResult; }
        }
    }
}
