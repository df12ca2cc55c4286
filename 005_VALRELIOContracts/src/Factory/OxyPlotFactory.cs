/*
 * Builds OxyPlot models for a Word Memory Test result: a bar chart of percentages, a percentage
 * line chart over a gray abnormal-performance band, or a z-score line chart over a ±2 band with an
 * optional regression line. ShowPlot picks the chart from the chart service's type. Each Create
 * method replaces PlotModel with a fresh model from GetPlotModel, adds axes and series, then
 * invalidates it. Patient data comes from the WmtResultInstance singleton and comparison data from
 * the groups service's chart groups. Style index 0 is the patient's and groups use 1 onward.
 * IsPreview strips titles, legend and axis labels.
 */
using GalaSoft.MvvmLight;
using CommonServiceLocator;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Plot;
using VALRELIO.Contracts.Services;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace VALRELIO.Contracts.Factory
{
    public class OxyPlotFactory : ObservableObject, IPlotFactory
    {
        #region Constants

        /// <summary>
        /// Shared by the y axis title, the x axis labels and the axis title spacing.
        /// </summary>
        private const double AXIS_FONT_SIZE = 14.0;
        private const double AXIS_TITLE_DISTANCE = 12.0;

        private const double SMALL_THICKNESS = 1.0;
        private const double MED_THICKNESS = 1.5;

        /// <summary>
        /// Shown as the chart title only outside preview.
        /// </summary>
        public const string TITLE = "Harwell's Word Memory Test";
        public const string PlotModelPropertyName = "PlotModel";

        #endregion Constants

        #region Private member vars

        // Colors: Target (blue), Comp1 (green), Comp2 (purple)
        private readonly List<OxyColor> colors = new List<OxyColor>()
        {
            OxyColors.Blue,
            OxyColors.Green,
            OxyColors.Purple,
            OxyColors.Red,
            OxyColors.SaddleBrown,
            OxyColors.Goldenrod,
        };
        // Markers: circle, square, diamond, repeated
        private readonly List<MarkerType> markerTypes = new List<MarkerType>()
        {
            MarkerType.Circle,
            MarkerType.Square,
            MarkerType.Diamond,
            MarkerType.Circle,
            MarkerType.Square,
            MarkerType.Diamond,
        };
        // Styles: Target = solid, Comp1 = dotted, Comp2 = dashed
        private readonly List<LineStyle> lineStyles = new List<LineStyle>()
        {
            LineStyle.Solid,
            LineStyle.Dot,
            LineStyle.Dash,
            LineStyle.LongDash,
            LineStyle.DashDot,
            LineStyle.LongDashDotDot,
        };

        #endregion Private member vars

        #region Properties

        public IChartService ChartService
        {
            get
            {
                // Resolved from the service locator on every read, so ChartType and
                // IsShowRegression are taken live at each call rather than cached.
                return ServiceLocator.Current.GetInstance<IChartService>();
            }
        }

        public bool IsPreview { get; set; }

        /// <summary>
        /// Starts as an empty model so a binding has a non-null value before ShowPlot runs; each
        /// Create method replaces it.
        /// </summary>
        private PlotModelEx _plotModel = new PlotModelEx();

        public PlotModelEx PlotModel 
        { 
            get { return _plotModel; }
            set
            {
                // Set raises a property-changed notification when the reference changes, which
                // lets a bound view pick up each newly built model.
                Set(() => PlotModel, ref _plotModel, value);
            }
        }

        public IGroupsService GroupsService
        {
            get { return ServiceLocator.Current.GetInstance<IGroupsService>(); }
        }        

        // X-Axis is categorical, comprised on the following labels.  Y-Axis is percentages [0, 100]
        // Blank for listening script justifications
        public Collection<SubtestPoint> SubtestPointsBlank { get; set; }
        // No blank subtest points and no ID
        public List<SubtestPoint> SubtestPointsNoBlank { get; set; }

        // Data for the gray abnormal performance area.
        public List<AreaPoint> AbnormalPerformanceAreaPoints { get; set; }
        // Data for the gray two SD area.
        public List<AreaPoint> TwoSDAreaPoints { get; set; }

        /// <summary>
        /// Filled with all groups at construction, then overwritten with the chart groups by each
        /// Create method; GetMaxZScore iterates whatever it holds at the time.
        /// </summary>
        public List<CompGroup> CompGroups { get; set; }

        #endregion Properties

        #region Constructor

        public OxyPlotFactory()
        {
            // The constructor already calls the groups service, so the service locator must be
            // configured before this factory is created.
            SetupData();
        }

        #endregion

        public class Group
        {
            public string Name { get; set; }
            public Collection<SubtestPoint> SubtestPoints { get; set; }
        }

        private void SetupData()
        {
            CompGroups = new List<CompGroup>();

            CompGroups = GroupsService.GetAllGroups();

            // Nine category slots: blank labels at 0 and 8 pad the seven subtests so they sit at
            // indexes 1 to 7, matching the x axis range 0 to 8.
            this.SubtestPointsBlank = new Collection<SubtestPoint>()
            {
                new SubtestPoint(""),
                new SubtestPoint("IR", 10),
                new SubtestPoint("DR", 20),
                new SubtestPoint("CNS", 30),
                new SubtestPoint("MC", 40),
                new SubtestPoint("PA", 50),
                new SubtestPoint("FR", 60),
                new SubtestPoint("LDFR", 70),
                new SubtestPoint(""),
            };

            // The band is drawn as straight segments between these x positions: 82.5 percent from
            // subtest 1 through 4, dropping to 72.5 at 5 and 37.5 at 6 and 7, always down to 0.
            this.AbnormalPerformanceAreaPoints = new List<AreaPoint>()
            {
                new AreaPoint(){ xIndex = 1, Max = 82.5, Min = 0.0 },
                new AreaPoint(){ xIndex = 4, Max = 82.5, Min = 0.0 },
                new AreaPoint(){ xIndex = 5, Max = 72.5, Min = 0.0 },
                new AreaPoint(){ xIndex = 6, Max = 37.5, Min = 0.0 },
                new AreaPoint(){ xIndex = 7, Max = 37.5, Min = 0.0 },
            };

            // Spans z from -2 to 2 between x 3.5 and 7.5, that is from midway between the third
            // and fourth subtests to half a slot past the last.
            this.TwoSDAreaPoints = new List<AreaPoint>()
            {
                new AreaPoint(){ xIndex = 3.5, Max = 2, Min = -2 },
                new AreaPoint(){ xIndex = 7.5, Max = 2, Min = -2 },
            };
        }

        #region Public Methods

        public PlotModelEx ShowPlot(bool isPreview)
        {
            // Stored first because GetPlotModel, GetYAxis and GetXAxis read IsPreview while
            // building.
            this.IsPreview = isPreview;

            // Any chart type other than Bar and ZScore falls back to the line chart.
            switch (ChartService.ChartType)
            {
                case ChartType.Bar:
                    CreateBarPlot();
                    break;
                case ChartType.Line:
                    CreateLinePlot();
                    break;
                case ChartType.ZScore:
                    CreateZScorePlot();
                    break;
                default:
                    CreateLinePlot();
                    break;
            }   

            return PlotModel;
        }

        private void CreateBarPlot()
        {
            // Assigned before the axes are built because SetPreviewAxis sets padding on the
            // PlotModel field, which must already be this new model.
            this.PlotModel = GetPlotModel();

            PlotModel.Axes.Add(GetYAxis());
            PlotModel.Axes.Add(GetXAxis());

            // Patient columns come first with color 0 and use the blank-padded point list so each
            // column lines up with one of the nine categories.
            PlotModel.Series.Add(
                new ColumnSeries()
                {
                    Title = GetPatientLegendString(),
                    ItemsSource = WmtResultInstance.Instance.WmtResult.SubtestPointsBlank,
                    ValueField = "Value",
                    FillColor = colors[0],
                });

            CompGroups = this.GroupsService.ChartGroups;
            // Group i takes color i+1, keeping 0 for the patient; the six colors cover up to five
            // groups.
            for (int i = 0; i < CompGroups.Count; i++)
            {
                PlotModel.Series.Add(
                    new ColumnSeries()
                    {
                        Title = CompGroups[i].Name,
                        ItemsSource = CompGroups[i].SubtestPointsBlank,
                        ValueField = "Value",
                        FillColor = colors[i + 1],
                    });
            }

            this.RefreshPlot();
        }

        private void CreateLinePlot()
        {
            this.PlotModel = GetPlotModel();

            PlotModel.Axes.Add(GetYAxis());
            PlotModel.Axes.Add(GetXAxis());

            // Added before the lines so the gray band is drawn beneath them.
            PlotModel.Series.Add(GetArea());

            // Draw all the comparison groups' lines
            CompGroups = this.GroupsService.ChartGroups;
            // Line style, marker and color all use i+1, so each group keeps the same look across
            // the three lists.
            for (int i = 0; i < CompGroups.Count; i++)
            {
                PlotModel.Series.Add(
                    new LineSeries()
                    {
                        Title = CompGroups[i].Name,
                        ItemsSource = CompGroups[i].DataPointsNoBlank,
                        StrokeThickness = SMALL_THICKNESS,
                        Color = colors[i + 1],
                        MarkerType = markerTypes[i + 1],
                        MarkerFill = colors[i + 1],
                        MarkerSize = 3.0,
                        LineStyle = lineStyles[i + 1]
                    });
            }

            // Draw the patient's line
            PlotModel.Series.Add(GetPatientLine());

            this.RefreshPlot();
        }

        private void CreateZScorePlot()
        {
            this.PlotModel = GetPlotModel();

            // Outside preview a subtitle names the base group that the z-scores are measured
            // against.
            if (!IsPreview)
            {
                PlotModel.Subtitle = "Comparison to: " + GroupsService.BaseGroup.NameAndSampleSize;
                PlotModel.SubtitleFontSize = 10.0;
            }

            // Z-scores of the patient and of each chart group are computed against the base group
            // before GetMaxZScore and the series read them.
            WmtResultInstance.Instance.WmtResult.SetZScores(this.GroupsService.BaseGroup);

            CompGroups = this.GroupsService.ChartGroups;
            foreach (CompGroup group in CompGroups)
            {
                group.SetZScores(this.GroupsService.BaseGroup);
            }

            GetMaxZScore();

            // With isZScore the axis range becomes symmetric around zero, sized from GetMaxZScore.
            PlotModel.Axes.Add(GetYAxis(true));
            PlotModel.Axes.Add(GetXAxis());

            PlotModel.Series.Add(GetArea(true));

            // Draw the regression line
            if (ChartService.IsShowRegression)
            {
                // GetRegressionLine returns null when fewer than two patient z-scores exist, and
                // then no regression series is added.
                LineSeries regression = GetRegressionLine();
                if (regression != null)
                {
                    PlotModel.Series.Add(regression);
                }
            }
            
            // Draw all the comparison groups' lines
            CompGroups = this.GroupsService.ChartGroups;
            for (int i = 0; i < CompGroups.Count; i++)
            {
                PlotModel.Series.Add(
                    new LineSeries()
                    {
                        Title = CompGroups[i].Name,
                        ItemsSource = CompGroups[i].ZScoreDataPointsNoBlank,
                        StrokeThickness = SMALL_THICKNESS,
                        Color = colors[i + 1],
                        MarkerType = markerTypes[i + 1],
                        MarkerFill = colors[i + 1],
                        MarkerSize = 3.0,
                        LineStyle = lineStyles[i + 1]
                    });
            }

            // Added last so the patient line draws over the groups; with the reversed legend order
            // of line charts it is listed first.
            PlotModel.Series.Add(GetPatientLine(true));

            this.RefreshPlot();
        }

        public void RefreshPlot()
        {
            // Passing true makes OxyPlot re-read each series' ItemsSource before redrawing, so
            // newly added series and data appear.
            PlotModel.InvalidatePlot(true);
        }

        #endregion

        #region Private Methods

        #region Plot component creators

        /// <summary>
        /// Creates the base PlotModel, includes proper default settings and legend.
        /// </summary>
        /// <returns></returns>
        private PlotModelEx GetPlotModel()
        {
            var plotModel = new PlotModelEx();

            plotModel.LegendPlacement = LegendPlacement.Outside;
            plotModel.LegendPosition = LegendPosition.BottomLeft;
            plotModel.LegendOrientation = LegendOrientation.Vertical;
            plotModel.LegendBorder = OxyColors.Black;
            plotModel.LegendBorderThickness = 1.0;
            // Bar charts list legend entries in series order; line and z-score charts reverse it
            // so the last-added patient line heads the legend.
            switch (ChartService.ChartType)
            {
                case ChartType.Bar:
                    plotModel.LegendItemOrder = LegendItemOrder.Normal;
                    break;
                case ChartType.Line:
                case ChartType.ZScore:
                    plotModel.LegendItemOrder = LegendItemOrder.Reverse;
                    break;
            }

            // Preview rendering has no title and hides the legend entirely.
            if (!IsPreview)
            {
                plotModel.Title = TITLE;
            }
            else
            {
                plotModel.IsLegendVisible = false;
            }

            return plotModel;
        }

        /// <summary>
        /// Creates the left axis (Y), to either use for % Correct or Z-Score.
        /// </summary>
        /// <param name="isZScore"></param>
        /// <returns></returns>
        private LinearAxis GetYAxis(bool isZScore = false)
        {
            double Min = 0;
            double Max = 100;
            double Step = 10;

            string Title = "Percent Correct";
            if (isZScore)
            {
                // Example: a largest absolute z-score of 7.3 gives Max 10, Min -10 and a step of
                // 2, so five gridlines on each side of zero.
                Max = GetMaxZScore();
                Min = -Max;
                Title = "Z-Score";

                Step = Max / 5.0;
            }

            var yAxis = new LinearAxis
            {
                Title = Title,
                Minimum = Min,
                Maximum = Max,
                MajorStep = Step,
                MajorGridlineThickness = SMALL_THICKNESS,
                MajorGridlineStyle = LineStyle.Solid,
                MajorGridlineColor = OxyColors.Black,
                MinorTickSize = 0,
                IsZoomEnabled = false,
                IsPanEnabled = false,
                TitleFontSize = AXIS_FONT_SIZE,
                TitleFontWeight = FontWeights.Bold,
                AxisTitleDistance = AXIS_TITLE_DISTANCE,
            };

            if (IsPreview)
            {
                SetPreviewAxis(yAxis);
            }

            return yAxis;
        }

        /// <summary>
        /// Preview axis need to be cleaned up some, so the plot displays correctly.
        /// </summary>
        /// <param name="axis"></param>
        /// <returns></returns>
        private Axis SetPreviewAxis(Axis axis)
        {
            // Clearing the title, making label text transparent and pushing labels far from the
            // ticks leaves only gridlines and short ticks in the small preview.
            axis.Title = null;
            axis.MajorTickSize = 2;
            axis.TextColor = OxyColors.Transparent;
            axis.AxisTickToLabelDistance = -999;

            // Changes the current PlotModel field, not the axis, which is why each Create method
            // assigns its new model before adding axes.
            PlotModel.Padding = new OxyThickness(2);
            return axis;
        }

        /// <summary>
        /// Creates the bottom axis, categorical axis for each subtest label.
        /// </summary>
        /// <returns></returns>
        private CategoryAxis GetXAxis()
        {
            // Categories come from the nine padded labels by their Subtest field; range 0 to 8
            // shows every slot so data at 1 to 7 sits between blank margins.
            var xAxis = new CategoryAxis
            {
                Position = AxisPosition.Bottom,
                ItemsSource = this.SubtestPointsBlank,
                LabelField = "Subtest",                
                Minimum = 0,
                Maximum = 8,
                MajorGridlineThickness = SMALL_THICKNESS,

                MinorTickSize = 0,

                IsTickCentered = true,  
                TickStyle = TickStyle.Outside,

                IsZoomEnabled = false,
                IsPanEnabled = false,

                FontSize = AXIS_FONT_SIZE,
                FontWeight = FontWeights.Bold,
            };

            if (IsPreview)
            {
                SetPreviewAxis(xAxis);
            }

            return xAxis;
        }

        /// <summary>
        /// Creates the gray area.
        /// </summary>
        /// <param name="isZScoreArea"></param>
        /// <returns></returns>
        private AreaSeries GetArea(bool isZScoreArea = false)
        {
            string Title = "Abnormal Performance Area";
            List<AreaPoint> DataPoints = this.AbnormalPerformanceAreaPoints;
            if (isZScoreArea)
            {
                Title = "Mean ± 2 Standard Deviations";
                DataPoints = this.TwoSDAreaPoints;
            }

            // X and X2 both read xIndex, so upper edge Max and lower edge Min share positions and
            // the fill spans between them.
            var area = new AreaSeries
            {
                Title = Title,
                ItemsSource = DataPoints,
                DataFieldX = "xIndex",
                DataFieldX2 = "xIndex",
                DataFieldY = "Max",
                DataFieldY2 = "Min",
                Fill = OxyColors.DarkGray,
                Color = OxyColors.DarkGray,                
            };

            return area;
        }

        #endregion Plot component creators

        #region Data creators

        /// <summary>
        /// Gets the graph legend name.
        /// </summary>
        /// <returns></returns>
        private string GetPatientLegendString()
        {
            WmtResult result = WmtResultInstance.Instance.WmtResult;

            Patient patientInfo = result.Patient;

            // ToLongDateString follows the current culture; the weekday name and its following
            // comma and space are removed when present, leaving the rest of the date.
            string patientLegend = "Patient: " + patientInfo.FullName + ". Test administered on " + result.TestDate.ToLongDateString().Replace(result.TestDate.DayOfWeek.ToString() + ", ", "");

            return patientLegend;
        }

        /// <summary>
        /// Sets up the patient's blue line.
        /// </summary>
        /// <param name="isZScore"></param>
        /// <returns></returns>
        private LineSeries GetPatientLine(bool isZScore = false)
        {
            WmtResult result = WmtResultInstance.Instance.WmtResult;
            List<DataPoint> patientDataPoints = result.DataPointsNoBlank;
            if (isZScore)
            {
                // In z-score mode the patient line reads the z-score points that CreateZScorePlot
                // filled through SetZScores.
                patientDataPoints = result.ZScoreDataPointsNoBlank;
            }

            LineSeries patientLine = new LineSeries()
            {
                Title = GetPatientLegendString(),
                ItemsSource = patientDataPoints,
                StrokeThickness = MED_THICKNESS,
                Color = OxyColors.Blue,
                MarkerType = MarkerType.Circle,
                MarkerFill = OxyColors.Blue,
                MarkerSize = 3.5,
                LineStyle = LineStyle.Solid
            };

            return patientLine;
        }

        /// <summary>
        /// Returns the max Z-Score in the whole test + each group, using at least five standard deviations.
        /// </summary>
        /// <returns></returns>
        private double GetMaxZScore()
        {
            // Starting at 5 keeps the axis at least ±5 however small the scores are.
            decimal max = 5;

            WmtResult result = WmtResultInstance.Instance.WmtResult;
            // Null z-scores are skipped by UpdateMaxSD, so missing subtests never affect the
            // range.
            UpdateMaxSD(ref max, result.IR_Z);
            UpdateMaxSD(ref max, result.DR_Z);
            UpdateMaxSD(ref max, result.CNS_Z);
            UpdateMaxSD(ref max, result.MC_Z);
            UpdateMaxSD(ref max, result.PA_Z);
            UpdateMaxSD(ref max, result.FR_Z);
            UpdateMaxSD(ref max, result.LDFR_Z);

            // Reads the CompGroups field, so callers must first set it to the chart groups and
            // compute their z-scores, as CreateZScorePlot does.
            foreach (CompGroup group in CompGroups)
            {
                UpdateMaxSD(ref max, group.IR_Z);
                UpdateMaxSD(ref max, group.DR_Z);
                UpdateMaxSD(ref max, group.CNS_Z);
                UpdateMaxSD(ref max, group.MC_Z);
                UpdateMaxSD(ref max, group.PA_Z);
                UpdateMaxSD(ref max, group.FR_Z);
                UpdateMaxSD(ref max, group.LDFR_Z);
            }

            // Round up to a multiple of 5
            if (max % 5 != 0)
            {
                // Rounds up to the next multiple of 5: 7.3 becomes 10 and 12 becomes 15, while
                // exactly 10 stays 10.
                max += (5 - (max % 5));
            }

            if (max < 5)
            {
                return 5;
            }

            return (double)max;
        }

        /// <summary>
        /// Running sum / root least squares regression formula.
        /// </summary>
        /// <returns></returns>
        private LineSeries GetRegressionLine()
        {
            // Least-squares fit of the patient's z-score y against subtest position x from 1 to 7,
            // skipping null scores: slope m is the sum of dx·dy over the sum of dx², and intercept
            // b is meanY minus m·meanX.
            int count = 0;

            decimal sumX = 0;
            decimal sumY = 0;

            decimal nume = 0;
            decimal denom = 0;

            int i;

            int? low = null;
            int high = 1;
            // First pass: ZScores is indexed 0 to 6 for x positions 1 to 7; it gathers the sums
            // for the means and the first and last positions that have a score.
            for (i = 1; i <= 7; i++)
            {
                decimal? score = WmtResultInstance.Instance.WmtResult.ZScores[i - 1];
                if (score != null)
                {
                    if (low == null)
                    {
                        low = i;
                    }
                    high = i;
                    
                    sumX += i;
                    sumY += score.Value;

                    count++;
                }
            }

            LineSeries regression = null;

            // With fewer than two scores no slope can be fitted, and null is returned.
            if (count >= 2)
            {
                decimal meanX = sumX / count;
                decimal meanY = sumY / count;

                for (i = 1; i <= 7; i++)
                {
                    decimal? score = WmtResultInstance.Instance.WmtResult.ZScores[i - 1];
                    if (score != null)
                    {
                        decimal dx = i - meanX;
                        decimal dy = score.Value - meanY;

                        nume += (dx * dy);
                        denom += (dx * dx);
                    }
                }

                // Example: scores 0, -1, -2 at x 1, 2, 3 give means 2 and -1, nume -2, denom 2, so
                // m is -1 and b is 1, titled as "-1x +1".
                decimal m = nume / denom;
                decimal b = meanY - (m * meanX);
                // The format always prints a sign and at most three decimals, so b reads as the
                // added or subtracted term after "x".
                string signedFormat = "+0.###;-0.###";

                regression = new LineSeries()
                {
                    Title = "Regression of patient's scores: " + m.ToString(signedFormat) +  "x " + b.ToString(signedFormat),
                    StrokeThickness = SMALL_THICKNESS,
                    Color = OxyColors.Black,
                    MarkerType = MarkerType.None,
                    LineStyle = LineStyle.Solid
                };

                // The line runs only from the first to the last subtest with a score, using the
                // fitted values at those two x positions.
                if (low != null && low.Value < high)
                {
                    regression.Points.Add(new DataPoint(low.Value, (double)(m * low.Value + b)));
                    regression.Points.Add(new DataPoint(high, (double)(m * high + b)));
                }
                else
                    return null;
            }

            return regression;
        }

        // Helper for GetMaxZScore
        private void UpdateMaxSD(ref decimal max, decimal? sd)
        {
            // Compares absolute values, so a z-score of -8 raises max to 8 just as +8 would.
            if (sd != null && (Math.Abs(sd.Value) > max))
            {
                max = Math.Abs(sd.Value);
            }
        }

        #endregion Data creators

        #endregion

        #region AreaPoint

        /// <summary>
        /// One vertex of a gray band: x position in category units, with Min and Max as the lower
        /// and upper y edges read by GetArea.
        /// </summary>
        public class AreaPoint
        {
            public double xIndex { get; set; }
            public double Min { get; set; }
            public double Max { get; set; }
        }

        #endregion AreaPoint
    }
}
