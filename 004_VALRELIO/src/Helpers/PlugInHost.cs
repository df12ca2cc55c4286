using System.Windows.Controls;
using VALRELIO.Contracts;
using VALRELIO.ViewModel;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Shows the element of the plug-in placed last; the test view shows this control (the
    /// Locator's PlugInHost).
    /// </summary>
    public class PlugInHost : ContentControl, IPlugInHost
    {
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
