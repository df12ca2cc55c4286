/*
 * Abstract base view model for report screens that holds three injected services, a list of WMT
 * results and the currently selected result. Selecting a non-null result also copies its patient
 * into the Patient property when one is present, and stores the result in the WmtResultInstance
 * singleton. Derived classes use the protected services and backing fields directly.
 */
#region

using System.Collections.ObjectModel;
using System.Resources;
using GalaSoft.MvvmLight;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System.Windows;
using Microsoft.Win32;

#endregion

namespace VALRELIO.ViewModel
{
    public abstract class ReportBuilderViewModelBase : ViewModelBase
    {

        #region Fields

        protected readonly IWmtService _wmtService;
        protected readonly IValrelioDialogService _dialogService;
        protected readonly IXpsService _xpsService;

        #endregion


        #region Properties

        public const string SelectedTestResultPropertyName = "SelectedTestResult";

        protected WmtResult _selectedTestResult = null;

        /// <summary>
        /// A selected WmtResult model.
        /// </summary>
        public WmtResult SelectedTestResult
        {
            get { return _selectedTestResult; }
            set
            {
                // Set raises PropertyChanged only when the value differs, but the steps below run
                // on every assignment, even a repeated one.
                Set<WmtResult>(() => SelectedTestResult, ref _selectedTestResult, value);
                // A null selection leaves Patient and the singleton holding the previous values.
                if (_selectedTestResult != null)
                {
                    if (_selectedTestResult.Patient != null)
                        Patient = _selectedTestResult.Patient;

                    WmtResultInstance.Instance.WmtResult = _selectedTestResult;
                }
            }
        }

        /// <summary>
        /// Plain auto-property that does not go through Set, so assigning it raises no
        /// PropertyChanged.
        /// </summary>
        public Patient Patient { get; set; }

        /// <summary>
        /// The TestResults property's name.
        /// </summary>
        public const string TestResultsPropertyName = "TestResults";

        /// <summary>
        /// Sets and gets the TestResults property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public ObservableCollection<WmtResult> TestResults
        {
            get
            {
                return _testResults;
            }

            set
            {
                Set<ObservableCollection<WmtResult>>(() => TestResults, ref _testResults, value);
            }
        }

        /// <summary>
        /// Starts as an empty collection, so binding to it works before anything is loaded.
        /// </summary>
        protected ObservableCollection<WmtResult> _testResults = new ObservableCollection<WmtResult>();

        #endregion

        #region Constructors

        /// <summary>
        /// The services are stored as given, with no null checks.
        /// </summary>
        public ReportBuilderViewModelBase(IWmtService wmtService, IValrelioDialogService dialogService,IXpsService xpsService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
            _xpsService = xpsService;
        }

        #endregion
    }
}
