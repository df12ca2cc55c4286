/*
 * Wraps WPF message boxes, modal and modeless windows and the open-file picker for the view
 * models. The ShowDialog and ShowWindow paths record the last window and view model passed in
 * through DialogWindow and ViewModel. The view-model overload of ShowDialog binds the DataContext
 * and then uses the window overload, which sets owner and taskbar flag before blocking.
 */
using System;
using System.Reflection;
using System.Windows;
using GalaSoft.MvvmLight;
using Microsoft.Win32;
using VALRELIO.Contracts.Services;
using log4net;

namespace VALRELIO.Services
{
    /// <summary>
    /// Shows message boxes, dialogs and the file picker for the view models.
    /// </summary>
    public class DialogService : IValrelioDialogService
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public Window DialogWindow { get; set; }

        public ViewModelBase ViewModel { get; set; }

        public MessageBoxResult ShowMessageBox(string content, string title, MessageBoxButton buttons, MessageBoxImage image = MessageBoxImage.None)
        {
            return MessageBox.Show(content, title, buttons, image);
        }

        public void ShowErrorMessage(string message, Exception ex)
        {
            string text = message;
            // With message "Save failed" and an exception whose message is "Disk full", the box
            // reads "Save failed", a blank line, then "Disk full".
            if (ex != null)
            {
                text += Environment.NewLine + Environment.NewLine + ex.Message;
            }
            MessageBox.Show(text, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public void ShowAndLogError(string message, Exception ex)
        {
            // The error is logged before the box is shown, because MessageBox.Show blocks until
            // the user dismisses it.
            Log.Error(message, ex);
            ShowErrorMessage(message, ex);
        }

        /// <summary>
        /// Shows the dialog modally with the view model as its DataContext.
        /// </summary>
        public bool? ShowDialog(ViewModelBase viewModel, Window dialog, bool showInTaskbar = false)
        {
            // ViewModel is stored before the call because ShowDialog does not return until the
            // dialog closes.
            ViewModel = viewModel;
            dialog.DataContext = viewModel;
            return ShowDialog(dialog, showInTaskbar);
        }

        /// <summary>
        /// Shows the dialog modally, owned by the main window when that window is shown.
        /// </summary>
        public bool? ShowDialog(Window dialog, bool showInTaskbar = false)
        {
            DialogWindow = dialog;
            Window main = Application.Current != null ? Application.Current.MainWindow : null;
            // WPF rejects a window as its own owner or an owner that has not been shown, hence the
            // identity and IsVisible checks.
            if (main != null && main != dialog && main.IsVisible)
            {
                dialog.Owner = main;
            }
            dialog.ShowInTaskbar = showInTaskbar;
            return dialog.ShowDialog();
        }

        public void ShowWindow(ViewModelBase viewModel, Window window)
        {
            ViewModel = viewModel;
            DialogWindow = window;
            window.DataContext = viewModel;
            Window main = Application.Current != null ? Application.Current.MainWindow : null;
            if (main != null && main != window && main.IsVisible)
            {
                window.Owner = main;
            }
            window.Show();
        }

        /// <summary>
        /// Returns the chosen file's path, or null when the user cancels.
        /// </summary>
        public string OpenFileDialog(string defaultExt, string filter)
        {
            OpenFileDialog dlg = new OpenFileDialog { DefaultExt = defaultExt, Filter = filter };
            return dlg.ShowDialog() == true ? dlg.FileName : null;
        }
    }
}
