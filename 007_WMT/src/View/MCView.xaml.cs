using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using VALRELIO.Contracts.Services;
using log4net;
using CommonServiceLocator;

namespace WMT.View
{
    /// <summary>
    /// Interaction logic for MCView.xaml
    /// </summary>
    public partial class MCView
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IKeyMouseHookManager _keyMouseHookManager =
            ServiceLocator.Current.GetInstance<IKeyMouseHookManager>();

        public MCView()
        {
            InitializeComponent();
            DataContext = new ViewModel.MCViewModel();
        }

        private void Image_LayoutUpdated(object sender, EventArgs e)
        {
            Log.Debug("Image LayoutUpdated event");
            _keyMouseHookManager.FlushMouse();
        }
    }
}
