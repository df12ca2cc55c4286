using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.View;
using VALRELIO.ViewModel;
using log4net;

namespace VALRELIO
{
    public partial class MainWindow : BaseView, ICloseable
    {
        /// <summary>
        /// The get window long
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// The set window long
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The window style index
        /// </summary>
        private const int GWL_STYLE = -16;

        /// <summary>
        /// The maximize box style
        /// </summary>
        private const int WS_MAXIMIZEBOX = 0x10000; //maximize button

        /// <summary>
        /// Log to be used in this class
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public MainWindow()
        {
            try
            {
                InitializeComponent();
                // View models are cleaned up while the window is closing. Once it has closed, the
                // whole application shuts down, even if other windows remain open.
                this.Closing += (s, e) =>
                {
                    ViewModelLocator.Cleanup();
                };

                this.Closed += (s, e) =>
                {
                    Application.Current.Shutdown();
                };
            }
            catch (Exception ex)
            {
                string message = "Error";

                Contracts.Helpers.ConsoleHelper.WriteLine(message + Environment.NewLine + ex.Message);
                Log.Error(message, ex);
            }
        }

        /// <summary>
        /// Removes the arrow for the overflowing items on the Toolbar
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void ToolBar_Loaded(object sender, RoutedEventArgs e)
        {          
            ToolBar toolBar = sender as ToolBar;
            // FindName on the template works once the template is applied, which has happened by
            // Loaded. The null checks cover templates that lack these parts.
            var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
            if (overflowGrid != null)
            {
                overflowGrid.Visibility = Visibility.Collapsed;
            }

            var mainPanelBorder = toolBar.Template.FindName("MainPanelBorder", toolBar) as FrameworkElement;
            if (mainPanelBorder != null)
            {
                    // A zero margin removes the space left beside the hidden overflow area.
                    mainPanelBorder.Margin = new Thickness(0);
            }
        }

        /// <summary>
        /// Remove the right edge overlay that the system adds for a DataGridView that replicates the Toolbar's Overflow issue without the double arrows
        /// solution similar to ToolBar_Loaded
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RequestBringIntoViewEventArgs"/> instance containing the event data.</param>
        private void DataGrid_Documents_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            // Handling the request stops the DataGrid from scrolling an element into view when it
            // is focused or selected.
            e.Handled = true;
        }

        private void window_SourceInitialized(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the OnStateChanged event of the MainWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void MainWindow_OnStateChanged(object sender, EventArgs e)
        {
        }

        private void PatientsListBox_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            
        }


        /// <summary>
        /// Handles the RequestNavigate event of the Url control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RequestNavigateEventArgs"/> instance containing the event data.</param>
        private void Url_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Opens the link with the system's default handler; a failure is only logged.
                Process.Start(e.Uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                Log.Error("Could not open link", ex);                
            }
            finally
            {
                // Always marked handled, so the Hyperlink does not also attempt its own
                // navigation.
                e.Handled = true;
            }                       
        }

        #region ICloseable Members

        void ICloseable.Close()
        {
            // Forwards to Window.Close, so code that holds only ICloseable can close this window.
            Close();
        }
        #endregion
    }
}
