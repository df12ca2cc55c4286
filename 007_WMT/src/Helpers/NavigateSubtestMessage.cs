/*
 * Message that carries the view model being navigated away from; it is set at construction, and
 * receivers can read or replace it.
 */
using VALRELIO.Contracts.ViewModel;

namespace WMT.Helpers
{
    public class NavigateSubtestMessage
    {
        public ValrelioViewModelBase NavigatingFrom { get; set; }

        public NavigateSubtestMessage(ValrelioViewModelBase navigatingFrom)
        {
            NavigatingFrom = navigatingFrom;
        }

    }
}
