/*
 * Empty view model that adds nothing to the MvvmLight base.
 */
using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel
{
    public class ReportViewModel: ViewModelBase
    {
    }
}
