/*
 * Holds the state shared by chart views: the chart type, the regression toggle and the PlotModel
 * that views bind to. Three booleans act as a radio group. Setting one of them true clears the
 * other two and sets ChartType. The ChartType setter pushes the type into IChartService, enables
 * the regression checkbox only for z-score charts and broadcasts UpdateChartMessage. The handler
 * registered in the constructor answers each such message by rebuilding PlotModel as a preview.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Factory;
using VALRELIO.Contracts.Plot;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using System.Collections.Generic;

namespace VALRELIO.ViewModel
{
    public abstract class ChartViewModelBase : ViewModelBase
    {
        /// <summary>
        /// The <see cref="PlotModel" /> property's name.
        /// </summary>
        public const string PlotModelPropertyName = "PlotModel";

        /// <summary>
        /// Starts as an empty model so bindings see a non-null plot before the first rebuild.
        /// </summary>
        private PlotModelEx _plotModel = new PlotModelEx();

        /// <summary>
        /// Gets the PlotModel property.
        /// </summary>
        public PlotModelEx PlotModel
        {
            get
            {
                return _plotModel;
            }
            set
            {
                Set(() => PlotModel, ref _plotModel, value);
            }
        }

        /// <summary>
        /// The <see cref="ChartType" /> property's name.
        /// </summary>
        public const string ChartTypePropertyName = "ChartType";

        /// <summary>
        /// Starts as Line to agree with _isLineChart starting true and the regression checkbox
        /// starting disabled.
        /// </summary>
        protected ChartType _chartType = ChartType.Line;

        /// <summary>
        /// Gets the ChartType property.
        /// </summary>
        public ChartType ChartType
        {
            get
            {
                return _chartType;
            }
            // The body runs even when Set finds the value unchanged, so assigning the same type
            // still updates the service and triggers a redraw.
            set
            {
                Set(() => ChartType, ref _chartType, value);
                // The service is updated before the message is sent, because Messenger.Default
                // delivers synchronously and the handler rebuilds PlotModel at once.
                _chartService.ChartType = _chartType;

                if (_chartType == ChartType.ZScore)
                {
                    IsRegressionCheckBoxEnabled = true;
                }
                else
                {
                    IsRegressionCheckBoxEnabled = false;
                }

                Messenger.Default.Send(new UpdateChartMessage());
            }
        }

        /// <summary>
        /// The <see cref="IsBarChart" /> property's name.
        /// </summary>
        public const string IsBarChartPropertyName = "IsBarChart";

        private bool _isBarChart;

        public bool IsBarChart
        {
            get
            {
                return _isBarChart;
            }
            set
            {
                Set(() => IsBarChart, ref _isBarChart, value);
                // Only a true value propagates; false just clears this flag, so a view must set
                // another flag true to keep one selected. Example: IsBarChart = true sets
                // IsLineChart and IsZScoreChart to false (their setters skip this branch), then
                // ChartType = Bar disables the regression checkbox and sends UpdateChartMessage.
                if (_isBarChart == true)
                {
                    IsLineChart = false;
                    IsZScoreChart = false;
                    ChartType = ChartType.Bar;
                }
            }
        }

        /// <summary>
        /// The <see cref="IsLineChart" /> property's name.
        /// </summary>
        public const string IsLineChartPropertyName = "IsLineChart";

        private bool _isLineChart = true;

        /// <summary>
        /// Gets the IsLineChart property.
        /// </summary>
        public bool IsLineChart
        {
            get
            {
                return _isLineChart;
            }
            set
            {
                Set(() => IsLineChart, ref _isLineChart, value);
                if (_isLineChart == true)
                {
                    IsBarChart = false;
                    IsZScoreChart = false;
                    ChartType = ChartType.Line;
                }
            }
        }

        /// <summary>
        /// The <see cref="IsZScoreChart" /> property's name.
        /// </summary>
        public const string IsZScoreChartPropertyName = "IsZScoreChart";

        private bool _isZScoreChart;

        public bool IsZScoreChart
        {
            get
            {
                return _isZScoreChart;
            }
            set
            {
                Set(() => IsZScoreChart, ref _isZScoreChart, value);
                if (_isZScoreChart == true)
                {
                    IsBarChart = false;
                    IsLineChart = false;
                    ChartType = ChartType.ZScore;
                }
            }
        }

        /// <summary>
        /// The <see cref="IsRegressionCheckBoxEnabled" /> property's name.
        /// </summary>
        public const string IsRegressionCheckBoxEnabledPropertyName = "IsRegressionCheckBoxEnabled";

        private bool _isRegressionCheckBoxEnabled;

        /// <summary>
        /// Gets the IsRegressionCheckBoxEnabled property.
        /// </summary>
        public bool IsRegressionCheckBoxEnabled
        {
            get
            {
                return _isRegressionCheckBoxEnabled;
            }
            set
            {
                Set(() => IsRegressionCheckBoxEnabled, ref _isRegressionCheckBoxEnabled, value);
            }
        }

        /// <summary>
        /// The <see cref="IsShowRegression" /> property's name.
        /// </summary>
        public const string ShowRegressionPropertyName = "ShowRegression";

        protected bool _isShowRegression;

        public bool IsShowRegression
        {
            get
            {
                return _isShowRegression;
            }
            set
            {
                Set(() => IsShowRegression, ref _isShowRegression, value);
                // Same order as in ChartType: the service is updated first, then the redraw
                // message is sent.
                _chartService.IsShowRegression = _isShowRegression;

                Messenger.Default.Send(new UpdateChartMessage());
            }
        }

        readonly protected IChartService _chartService = null;
        readonly protected IValrelioDialogService _dialogService = null;

        public ChartViewModelBase(IChartService chartService, IValrelioDialogService dialogService)
        {
            _chartService = chartService;
            _dialogService = dialogService;

            // Takes the WmtResult held by WmtResultInstance.Instance at construction; a later
            // reassignment there is not reflected here.
            WmtResult = WmtResultInstance.Instance.WmtResult;

            PlotFactory = new OxyPlotFactory();

            // The handler reads PlotFactory when each message arrives, so replacing the factory
            // later changes the plots it builds.
            Messenger.Default.Register<UpdateChartMessage>(this, (message) =>
            {
                PlotModel = PlotFactory.ShowPlot(isPreview: true);
            });
        }

        public void ShowPlot(ChartType chartType, List<CompGroup> groups)
        {
            // Rebuilds the preview plot in the same way as the UpdateChartMessage handler.
            PlotModel = PlotFactory.ShowPlot(isPreview: true);
        }

        public IPlotFactory PlotFactory { get; set; }

        public WmtResult WmtResult { get; set; }
    }
}
