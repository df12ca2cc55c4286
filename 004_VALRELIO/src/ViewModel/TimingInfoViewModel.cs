/*
 * Empty MVVM Light view model with no state, served by the locator's TimingInfo property.
 */
using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel
{
    public class TimingInfoViewModel : ViewModelBase
    {
        public TimingInfoViewModel()
        {
        }
    }
}
