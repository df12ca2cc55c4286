using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Documents;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using VALRELIO.Model;
using log4net;
using CommonServiceLocator;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Backs the report builder dialog. It selects a test result and an age range, then builds
    /// pages of comparative groups (best fit, standard set, custom selection) for preview or
    /// printing.
    /// </summary>
    public class ReportBuilderViewModel : ReportBuilderViewModelBase
    {
        private readonly IGroupsService _groupsService;
        /// <summary>
        /// Resolved from the service locator when the instance is created, not injected through the
        /// constructor.
        /// </summary>
        private GroupsViewModel _groupsViewModel = ServiceLocator.Current.GetInstance<GroupsViewModel>();
        private const string WEIGHTED_AVG_CREDIT = "Statistical methods copyright Dr. Jordan Vale 2007, used by permission.";

        // *public properties* //

        public TextReport Report;

        /// <summary>
        /// The <see cref="GroupsViewModel" /> property's name.
        /// </summary>
        public const string GroupsViewModelPropertyName = "GroupsViewModel";
        public GroupsViewModel GroupsViewModel
        {
            get { return _groupsViewModel; }
            set { Set(() => GroupsViewModel, ref _groupsViewModel, value); }
        }

        /// <summary>
        /// The <see cref="IsClosestMatches" /> property's name.
        /// </summary>
        public const string IsClosestMatchesPropertyName = "IsClosestMatches";
        private bool _isClosestMatches = true;
        public bool IsClosestMatches
        {
            get { return _isClosestMatches; }
            set
            {
                Set(() => IsClosestMatches, ref _isClosestMatches, value);
                // The value is pushed to the groups service on every set, so the service follows
                // this option even when it is set from code.
                _groupsService.CompareClosestMatches = _isClosestMatches;
            }
        }

        /// <summary>
        ///  The <see cref="AgeRange" /> property's name.
        /// </summary>
        public const string AgeRangePropertyName = "AgeRange";
        private AgeRanges _ageRange;
        public AgeRanges AgeRange
        {
            get { return _ageRange; }
            set
            {
                Set(() => AgeRange, ref _ageRange, value);

                // Exactly one flag ends up true. Only the setter that receives true writes
                // SelectedAgeRange, so the false assignments leave the service untouched. An
                // unrecognised value falls back to Adults.
                switch (_ageRange)
                {
                    case AgeRanges.Adults:
                        {
                            IsAdults = true;
                            IsChildren = false;
                            IsBoth = false;
                            break;
                        }
                    case AgeRanges.Children:
                        {
                            IsAdults = false;
                            IsChildren = true;
                            IsBoth = false;
                            break;
                        }
                    case AgeRanges.Both:
                        {
                            IsAdults = false;
                            IsChildren = false;
                            IsBoth = true;
                            break;
                        }
                    default:
                        {
                            IsAdults = true;
                            IsChildren = false;
                            IsBoth = false;
                            break;
                        }
                }
            }
        }




        /// <summary>
        /// The <see cref="IsAdults" /> property's name.
        /// </summary>
        public const string IsAdultsPropertyName = "IsAdults";
        private bool _isAdults = true;
        public bool IsAdults
        {
            get { return _isAdults; }
            set
            {
                // Setting this to false leaves SelectedAgeRange unchanged; another flag has to be
                // set true to move it. The same holds for IsChildren and IsBoth.
                Set(() => IsAdults, ref _isAdults, value);

                // if IsAdults was set.. make sure _groupsService.SelectedAgeRange gets properly set
                if (_isAdults) { _groupsService.SelectedAgeRange = AgeRanges.Adults; }
            }
        }

        /// <summary>
        /// The <see cref="IsChildren" /> property's name.
        /// </summary>
        public const string IsChildrenPropertyName = "IsChildren";
        private bool _isChildren;
        public bool IsChildren
        {
            get { return _isChildren; }
            set 
            { 
                Set(() => IsChildren, ref _isChildren, value);

                // if IsChildren was set.. make sure _groupsService.SelectedAgeRange gets properly set
                if (_isChildren) { _groupsService.SelectedAgeRange = AgeRanges.Children; }
            }
        }

        /// <summary>
        /// The <see cref="IsBoth" /> property's name.
        /// </summary>
        public const string IsBothPropertyName = "IsBoth";
        private bool _isBoth;
        public bool IsBoth
        {
            get { return _isBoth; }
            set 
            { 
                Set(() => IsBoth, ref _isBoth, value);

                // if IsBoth was set.. make sure _groupsService.SelectedAgeRange gets properly set
                if (_isBoth) { _groupsService.SelectedAgeRange = AgeRanges.Both; }
            }
        }




        /// <summary>
        /// The <see cref="IsStandardGroups" /> property's name.
        /// </summary>
        public const string IsStandardGroupsPropertyName = "IsStandardGroups";
        private bool _isStandardGroups = true;
        public bool IsStandardGroups
        {
            get { return _isStandardGroups; }
            set { Set(() => IsStandardGroups, ref _isStandardGroups, value); }
        }

        /// <summary>
        /// The <see cref="IsCustomSelections" /> property's name.
        /// </summary>
        public const string IsCustomSelectionsPropertyName = "IsCustomSelections";
        private bool _isCustomSelections;
        public bool IsCustomSelections
        {
            get { return _isCustomSelections; }
            set { Set(() => IsCustomSelections, ref _isCustomSelections, value); }
        }

        #region Commands

        RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                    {
                        GroupsViewModel.IsChartGroups = false;

                        // reset values
                        Patient selPatient = WmtResultInstance.Instance.WmtResult.Patient;
                        // The list is reloaded on every load for the patient of the current
                        // WmtResultInstance. The selection is matched by Id and stays null if that
                        // result is not in the list.
                        TestResults = _wmtService.GetWmtResultsByPatient(selPatient, true).ToObservableCollection();
                        SelectedTestResult = TestResults.Where(tr => tr.Id == WmtResultInstance.Instance.WmtResult.Id).FirstOrDefault();
                        
                        // This is assigned last, so the three age flags reflect the range the
                        // groups service already holds.
                        AgeRange = _groupsService.SelectedAgeRange;
                    }));
            }
        }

        RelayCommand<ICloseable> _closeCommand;
        public RelayCommand<ICloseable> CloseCommand
        {
            get
            {
                return _closeCommand ?? (_closeCommand = new RelayCommand<ICloseable>((v) =>
                    {
                        if (v != null)
                        {
                            v.Close();
                        }
                    }));
            }
        }

        RelayCommand<ICloseable> _printCommand;
        public RelayCommand<ICloseable> PrintCommand
        {
            get
            {
                return _printCommand ?? (_printCommand = new RelayCommand<ICloseable>((v) =>
                    {
                        Log.Info("START");

                        try
                        {
                            // The report is built before the XPS file is loaded. The window closes
                            // only when both steps succeed; otherwise the error is logged and the
                            // window stays open.
                            CreateReport();
                            Printing.PrintReport(_xpsService.LoadXpsFile());
                            if (v != null)
                            {
                                v.Close();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error("Error", ex);
                        }
                    }));
            }
        }

        RelayCommand<ICloseable> _previewCommand;
        public RelayCommand<ICloseable> PreviewCommand
        {
            get
            {
                return _previewCommand ?? (_previewCommand = new RelayCommand<ICloseable>((v) =>
                    {
                        try
                        {
                            // A failed build is logged, and the preview still opens.
                            CreateReport();
                        }
                        catch (Exception ex)
                        {
                            string msg = ex.Message;
                            if (ex.InnerException != null) { msg += "\r\n" + ex.InnerException.Message; }
                            Log.Error("Error Creating Report", ex);
                        }

                        _dialogService.ShowDialog(new View.ReportView(), false);
                        if (v != null)
                        {
                            v.Close();
                        }
                    }));
            }
        }

        RelayCommand _copyCommand;
        public RelayCommand CopyCommand
        {
            get
            {
                return _copyCommand ?? (_copyCommand = new RelayCommand(() =>
                    {
                    }));
            }
        }

        RelayCommand _saveCommand;
        public RelayCommand SaveCommand
        {
            get
            {
                return _saveCommand ?? (_saveCommand = new RelayCommand(() =>
                    {
                    }));
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Creates a new TextReport for the selected test result on each call. Any exception while
        /// pages are added is logged, the pages added so far are still finalized, and the exception is rethrown.
        /// </summary>
        private FlowDocument CreateReport()
        {
            Log.Info("START");
            Report = new TextReport(_selectedTestResult);

            try
            {
                // The best-fit pages are nested. The MC and PA page needs a completed MC, and the
                // FR/LDFR and weighted-average pages need both MC and FR completed.
                if (_isClosestMatches)
                {
                    Report.AddReportPage("Comparative Groups - Best Fit (IR,DR, and CNS)",
                                         _groupsService.GetBestFitByEffort(_selectedTestResult, _groupsService.SelectedAgeRange), false, "");

                    if (_selectedTestResult.IsMCCompleted)
                    {
                        Report.AddReportPage("Comparative Groups - Best Fit (MC and PA)",
                                             _groupsService.GetBestFitByEasyMem(_selectedTestResult, _groupsService.SelectedAgeRange), false, "");

                        if (_selectedTestResult.IsFRCompleted)
                        {
                            Report.AddReportPage("Comparative Groups - Best Fit (FR and LDFR)",
                                                 _groupsService.GetBestFitByHardMem(_selectedTestResult, _groupsService.SelectedAgeRange), false, "");
                            // Only this page carries the attribution text.
                            Report.AddReportPage("Comparative Groups - Best Fit (Weighted Average)",
                                                 _groupsService.GetBestFitByWeightedAverages(_selectedTestResult, _groupsService.SelectedAgeRange), true, WEIGHTED_AVG_CREDIT);
                        }
                    }
                }

                if (_isStandardGroups)
                {
                    Report.AddReportPage("Comparative Groups - Standard Set", _groupsService.GetStandardGroups(_selectedTestResult), false, "");
                }

                if (_isCustomSelections)
                {
                    // A null SelectedGroups is treated as empty, which adds no custom page.
                    ObservableCollection<CompGroup> selectedGroups = new ObservableCollection<CompGroup>();
                    if (_groupsService.SelectedGroups != null)
                    {
                        selectedGroups = _groupsService.SelectedGroups;
                    }

                    // split the custom groups into pages of at most MaxGroupsPerBlock groups
                    List<CompGroup> block = new List<CompGroup>(GroupsService.MaxGroupsPerBlock);
                    foreach (CompGroup group in selectedGroups)
                    {
                        // Scores are set on the service's own group objects for the selected
                        // result before they are paged.
                        group.SetZScores(_selectedTestResult);
                        group.SetWeightedAvgValidityAndMemory(_selectedTestResult);
                        block.Add(group);

                        // For example, with MaxGroupsPerBlock at 5, twelve groups give pages of 5,
                        // 5 and 2, and the remainder is flushed after the loop.
                        if (block.Count == GroupsService.MaxGroupsPerBlock)
                        {
                            Report.AddReportPage("Comparative Groups - Custom Set", block, true, "");
                            block = new List<CompGroup>(GroupsService.MaxGroupsPerBlock);
                        }
                    }

                    if (block.Count > 0)
                    {
                        Report.AddReportPage("Comparative Groups - Custom Set", block, true, "");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
                Report.Finalize();
                throw;
            }

            return Report.Finalize();
        }

        #endregion

        #region constructors
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ReportBuilderViewModel(IWmtService wmtService, IGroupsService groupsService, IXpsService xpsService, IValrelioDialogService dialogService)
            : base(wmtService, dialogService, xpsService)
        {
            // These score ratios are used only for the Blend design-time sample data.
            const Int32 IRSTART = 90;
            const Int32 DRSTART = 90;
            const Int32 CNSSTART = 85;
            const Int32 MCSTART = 80;
            const Int32 PASTART = 65;
            const Int32 FRSTART = 40;

            _groupsService = groupsService;

            if (IsInDesignMode)
            {
                // Code runs in Blend --> create design time data.
                TestResults = new ObservableCollection<WmtResult> {
                    new WmtResult() { IRScoreRatio = IRSTART, DRScoreRatio = DRSTART, CNSScoreRatio = CNSSTART, MCScoreRatio = MCSTART, PAScoreRatio = PASTART, FRScoreRatio = FRSTART, TestDate = DateTime.Now },
                    new WmtResult() { IRScoreRatio = IRSTART, DRScoreRatio = DRSTART, CNSScoreRatio = CNSSTART, MCScoreRatio = MCSTART, PAScoreRatio = PASTART, FRScoreRatio = FRSTART, TestDate = new DateTime(2005, 1, 1) }
                };
                SelectedTestResult = TestResults[0];
            }
        }
        #endregion
    }
}
