/*
 * Declares the UI dialog contract: message boxes, error messages shown with or without logging,
 * modal and modeless windows tied to an MVVM Light view model, and a file-open prompt. The
 * ViewModel and DialogWindow properties expose the view model and window the service holds.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight;

namespace VALRELIO.Contracts.Services {
    public interface IValrelioDialogService {

        MessageBoxResult ShowMessageBox(string content, string title, MessageBoxButton buttons, MessageBoxImage image = MessageBoxImage.None);
        void ShowErrorMessage(string message, Exception ex);
        void ShowAndLogError(string message, Exception ex);
        /// <summary>
        /// Returns bool?, the same type WPF's Window.ShowDialog returns; windows stay out of the
        /// taskbar unless showInTaskbar is true.
        /// </summary>
        bool? ShowDialog(ViewModelBase viewModel, Window dialog, bool showInTaskbar = false);
        bool? ShowDialog(Window dialog, bool showInTaskbar = false);
        void ShowWindow(ViewModelBase viewModel, Window window);

        ViewModelBase ViewModel { get; set; }
        Window DialogWindow { get; set; }

        /// <summary>
        /// Returns the chosen path as a string; defaultExt and filter take the file-dialog
        /// extension and filter text.
        /// </summary>
        string OpenFileDialog(string defaultExt, string filter);
    }
}
