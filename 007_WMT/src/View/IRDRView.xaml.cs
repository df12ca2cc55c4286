/*
 * Code-behind for a view that makes its own IRDRViewModel its DataContext and flushes mouse input
 * through the hook manager whenever the image's layout updates.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using log4net;

using CommonServiceLocator;

using VALRELIO.Contracts.ViewModel;
using WMT.Helpers;
using WMT.ViewModel;
using VALRELIO.Contracts.Services;

namespace WMT.View
{
    public partial class IRDRView : UserControl
    {
        /// <summary>
        /// Resolved from the service locator when the instance is created, so the locator must be
        /// set up before this view is constructed.
        /// </summary>
        private readonly IKeyMouseHookManager _keyMouseHookManager = ServiceLocator.Current.GetInstance<IKeyMouseHookManager>();

        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public IRDRView()
        {
            InitializeComponent();

            DataContext = new IRDRViewModel();
        }

        /// <summary>
        /// LayoutUpdated is raised for layout changes anywhere on the dispatcher, so this flush and
        /// log can run many times.
        /// </summary>
        private void Image_OnLayoutUpdated( object sender, EventArgs e )
        {
            Log.Debug("Image LayoutUpdated event");
            _keyMouseHookManager.FlushMouse();
        }

        private void LeftBorder_LayoutUpdated( object sender, EventArgs e )
        {
        }
        
    }
}
