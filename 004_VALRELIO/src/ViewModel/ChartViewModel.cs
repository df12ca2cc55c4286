/*
 * View model for the chart view. It adds two display notes and a load command to the chart
 * behaviour in ChartViewModelBase. When the view loads, the command replaces the preview plot with
 * a full one built by the same PlotFactory. It then copies the display note from the groups
 * service.
 */
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.ViewModel;

namespace VALRELIO.ViewModel
{
    public class ChartViewModel : ChartViewModelBase
    {
        readonly private IGroupsService _groupsService = null;
        /// <summary>
        /// The chart and dialog services go to the base constructor, which also subscribes to
        /// UpdateChartMessage; only the groups service is kept here.
        /// </summary>
        public ChartViewModel(IChartService chartService, IValrelioDialogService dialogService, IGroupsService groupsService) : base(chartService, dialogService)
        {
            _groupsService = groupsService;
        }

        public override void Cleanup()
        {
            // In MvvmLight, base.Cleanup unregisters this instance from its messenger, which
            // removes the UpdateChartMessage handler added by the base constructor.
            base.Cleanup();
        }

        /// <summary>
        /// The <see cref="ZScoreNote" /> property's name.
        /// </summary>
        public const string ZScoreNotePropertyName = "ZScoreNote";

        private string _zScoreNote = string.Empty;
        public string ZScoreNote
        {
            get
            {
                return _zScoreNote;
            }
            set
            {
                Set(() => ZScoreNote, ref _zScoreNote, value);
            }
        }

        /// <summary>
        /// ChartDisplayNote
        /// </summary>
        public const string ChartDisplayNotePropertyName = "ChartDisplayNote";

        private string _chartDisplayNote = string.Empty;

        public string ChartDisplayNote
        {
            get
            {
                return _chartDisplayNote;
            }
            set
            {
                Set(() => ChartDisplayNote, ref _chartDisplayNote, value);
            }
        }

        private RelayCommand _loadedCommand;

        /// <summary>
        /// Gets the LoadedCommand.
        /// </summary>
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand
                    ?? (_loadedCommand = new RelayCommand(() =>
                    {
                        // ShowPlot(false) builds the full plot rather than the preview; the next
                        // UpdateChartMessage replaces it with a preview again.
                        PlotModel = PlotFactory.ShowPlot(false);
                        ChartDisplayNote = _groupsService.ChartDisplayNote;
                    }));
            }
        }
    }
}
