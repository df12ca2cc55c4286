/*
 * View model for the admin info view, with no state or behavior.
 */
using GalaSoft.MvvmLight;
using VALRELIO.Resources;
using System.Data.Entity.Validation;

namespace VALRELIO.ViewModel
{
    public class AdminInfoViewModel : ViewModelBase
    {
        public AdminInfoViewModel()
        {
        }
    }
}
