using System.Windows;
using GalaSoft.MvvmLight.Ioc;
using VALRELIO.Contracts;
using WMT.Business;
using WMT.IBusiness;

namespace WMT
{
    /// <summary>
    /// Entry point the host program uses to name this plug-in and get its root element.
    /// </summary>
    public class PlugInManager : IPlugIn
    {        
        /// <summary>
        /// Registers, in the host's container, the services the plug-in resolves and the host does
        /// not know.
        /// </summary>
        public PlugInManager()
        {
            if (!SimpleIoc.Default.IsRegistered<IWmtQRepo>())
            {
                SimpleIoc.Default.Register<IWmtQRepo, WmtQRepo>();
            }
        }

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
