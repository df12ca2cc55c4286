using System.Windows;
using VALRELIO.Contracts;

namespace WMT
{
    /// <summary>
    /// Entry point the host program uses to name this plug-in and get its root element.
    /// </summary>
    public class PlugInManager : IPlugIn
    {        
        public string Name
        {
            get { return "Plug-in # 1"; }
        }

        public FrameworkElement GetElement()
        {
            return new MainWindow();
        }
    }
}
