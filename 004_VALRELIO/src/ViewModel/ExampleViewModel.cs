/*
 * Keeps an injected frame navigation service in a read-only field; the class adds no properties or
 * commands.
 */
using GalaSoft.MvvmLight;

namespace VALRELIO.ViewModel
{
    public class ExampleViewModel : ViewModelBase
    {
        readonly private Contracts.Services.IFrameNavigationService _navigationService = null;
        public ExampleViewModel(Contracts.Services.IFrameNavigationService navigationService)
        {
            _navigationService = navigationService;
        }
    }

}
