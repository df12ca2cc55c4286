/*
 * Implements IValrelioDialogService without opening any window or message box. ShowDialog and
 * ShowWindow only record the window and view model they receive in DialogWindow and ViewModel, so
 * a caller can inspect what was requested afterwards. ShowMessageBox answers None, and every other
 * member throws NotImplementedException.
 */
using System;
using System.Windows;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Services;

namespace VALRELIO.Design
{
    public class DesignDialogService : IValrelioDialogService
    {
        public Window DialogWindow { get; set; }

        public ViewModelBase ViewModel { get; set; }

        public MessageBoxResult ShowMessageBox(string content, string title, MessageBoxButton buttons, MessageBoxImage image = MessageBoxImage.None)
        {
            return MessageBoxResult.None;
        }

        /// <summary>
        /// Prepares the dialog as if about to show it: it blanks the title, binds the view model
        /// and sets the owner to the main window. It never calls Show and reports true as though
        /// the dialog were accepted. Reading Application.Current.MainWindow needs a running
        /// Application.
        /// </summary>
        public bool? ShowDialog(ViewModelBase viewModel, Window dialog, bool showInTaskbar = false)
        {
            DialogWindow = dialog;
            ViewModel = viewModel;

            dialog.Title = String.Empty;
            dialog.DataContext = ViewModel;
            dialog.Owner = Application.Current.MainWindow;
            dialog.ShowInTaskbar = false;

            return true;
        }

        public void ShowWindow(ViewModelBase viewModel, Window window)
        {
            DialogWindow = window;
            ViewModel = viewModel;
        }

        public string OpenFileDialog(string defaultExt, string filter)
        {
            throw new NotImplementedException();
        }

        public void ShowErrorMessage(string message, Exception ex)
        {
            throw new NotImplementedException();
        }

        public void ShowAndLogError(string message, Exception ex)
        {
            throw new NotImplementedException();
        }


        public bool? ShowDialog(Window dialog, bool showInTaskbar = false)
        {
            throw new NotImplementedException();
        }
    }
}
