/*
 * Empty subclass of PasswordViewModelBase; its constructor only invokes the base parameterless
 * constructor.
 */
using VALRELIO.Contracts.ViewModel;

namespace VALRELIO.Design
{
    public class DesignCreatePasswordViewModel : PasswordViewModelBase
    {
        public DesignCreatePasswordViewModel()
        {
            
        }
    }
}
