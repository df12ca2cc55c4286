/*
 * Abstract view model for a report window that prints or previews a report for the currently
 * loaded test result, with each subclass supplying the report through CreateReport. LoadedCommand
 * fills the inherited test-result list for the current patient and preselects the current result.
 * That selection then decides whether PrintCommand and PreviewCommand are enabled. Both commands
 * run CreateReport first. Print then prints what the XPS service loads, and preview opens a
 * ReportView dialog. The services come from the constructor and are handed to the base class.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Documents;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using VALRELIO.View;
using log4net;

namespace VALRELIO.ViewModel
{
    public abstract class SimpleReportBuilderViewModel : ReportBuilderViewModelBase
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private RelayCommand _loadedCommand;

        public RelayCommand LoadedCommand
        {
            get
            {
                // The command is created on the first get and cached, so every later binding gets
                // the same instance.
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    // The patient comes from the shared WmtResultInstance singleton, so the list
                    // always follows whichever result is currently loaded there.
                    var patient = WmtResultInstance.Instance.WmtResult.Patient;
                    TestResults = _wmtService.GetWmtResultsByPatient(patient, true).ToObservableCollection();
                    // Matching is by Id against the singleton's result; if no loaded result has
                    // that Id, FirstOrDefault leaves SelectedTestResult null, which keeps print
                    // and preview enabled.
                    SelectedTestResult = _testResults.Where(tr => tr.Id == WmtResultInstance.Instance.WmtResult.Id).FirstOrDefault();
                }));
            }
        }

        /// <summary>
        /// Called at the start of both print and preview; its FlowDocument return value is not used
        /// by either command.
        /// </summary>
        protected abstract FlowDocument CreateReport();

        #region Print/Preview

        private RelayCommand<ICloseable> _printCommand;

        public RelayCommand<ICloseable> PrintCommand
        {
            get
            {
                return _printCommand ?? (_printCommand = new RelayCommand<ICloseable>(
                                                             v =>
                                                             {
                                                                 Log.Info("START");
                                                                 try
                                                                 {
                                                                     // The returned document is discarded; what gets
                                                                     // printed is the XPS content loaded on the next
                                                                     // line, which is read only after CreateReport has
                                                                     // run.
                                                                     CreateReport();
                                                                     Printing.PrintReport(_xpsService.LoadXpsFile());
                                                                     // The window is closed only when creating and
                                                                     // printing both succeed; any exception skips this
                                                                     // and is only logged, so the window stays open.
                                                                     v?.Close();
                                                                 }
                                                                 catch (Exception e)
                                                                 {
                                                                     Log.Error("Error", e);
                                                                 }
                                                             }, v => CanExecutePrintOrPrintPreview()));
            }
        }

        protected virtual bool CanExecutePrintOrPrintPreview()
        {
            // Print and preview are allowed when nothing is selected or the selected result is not
            // oral; for example, an oral result disables both.
            return _selectedTestResult == null || !_selectedTestResult.IsOral;
        }

        private RelayCommand<ICloseable> _previewCommand;

        public RelayCommand<ICloseable> PreviewCommand
        {
            get
            {
                return _previewCommand ?? (_previewCommand = new RelayCommand<ICloseable>(
                                                                 v =>
                                                                 {
                                                                     Log.Debug("START");
                                                                     try
                                                                     {
                                                                         // Failures here are logged but do not stop the
                                                                         // preview: the dialog below is still shown after an
                                                                         // exception.
                                                                         CreateReport();
                                                                     }
                                                                     catch (Exception e)
                                                                     {
                                                                         var errorMessage = e.Message;

                                                                         if (e.InnerException != null)
                                                                         {
                                                                             errorMessage += "\r\n" + e.InnerException.Message;
                                                                         }
                                                                         Log.Error("Error Creating Report", e);
                                                                     }
                                                                     // The passed window is closed only after ShowDialog
                                                                     // returns, and a null window is tolerated through
                                                                     // the null-conditional call.
                                                                     _dialogService.ShowDialog(new ReportView(), false);

                                                                     v?.Close();
                                                                     Log.Debug("END");
                                                                 }, v => CanExecutePrintOrPrintPreview()));
            }
        }

        #endregion Print/Preview

        #region Close

        private RelayCommand<ICloseable> _closeCommand;

        public RelayCommand<ICloseable> CloseCommand
        {
            // Closes the window passed as the command parameter; a null parameter does nothing,
            // and there is no can-execute check.
            get { return _closeCommand ?? (_closeCommand = new RelayCommand<ICloseable>(v => v?.Close())); }
        }

        #endregion Close

        public SimpleReportBuilderViewModel(IWmtService wmtService, IValrelioDialogService dialogService, IXpsService xpsService)
            : base(wmtService, dialogService, xpsService)
        {
        }
    }
}
