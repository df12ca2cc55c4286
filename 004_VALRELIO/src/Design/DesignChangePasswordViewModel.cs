/*
 * Adds nothing to PasswordViewModelBase; construction just runs the base parameterless
 * constructor.
 */
using VALRELIO.Contracts.ViewModel;

namespace VALRELIO.Design
{
    public class DesignChangePasswordViewModel : PasswordViewModelBase
    {
        public DesignChangePasswordViewModel()
        {

        }
    }
}
