using System.Windows;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts;
using VALRELIO.ViewModel;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Holds the element of the plug-in placed last; the test view shows it
    /// (PlugInHost.Content on the Locator). Each placing asks the plug-in for a new element.
    /// </summary>
    public class PlugInHost : ObservableObject, IPlugInHost
    {
        private FrameworkElement _content;

        public FrameworkElement Content
        {
            get { return _content; }
            private set { Set(() => Content, ref _content, value); }
        }

        public void Clear()
        {
            Content = null;
        }

        public void PlacePlugIn(IPlugIn plugIn, TestViewModel testViewModel)
        {
            Content = plugIn.GetElement();
        }
    }
}
