/*
 * Drives the in-app chart preview. The constructor starts in line-chart mode. LoadedCommand takes
 * the result shared through WmtResultInstance and the chart type held by the chart service, then
 * sets the IsBarChart, IsLineChart and IsZScoreChart flags inherited from the base class to match
 * that type.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using log4net;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System.Windows;
using System.Reflection;


namespace VALRELIO.ViewModel
  {
  /// <summary>
  /// Represents a view model that provides data about the chart to preview in the application for binding.
  /// </summary>
  public class ChartPreviewViewModel : ChartViewModelBase
    {
    #region Logging
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    #region Constructors
    public ChartPreviewViewModel(IChartService chartService, IValrelioDialogService dialogService)
      : base(chartService, dialogService)
      {
      // Any exception while setting the starting flags is logged rather than thrown, so the view
      // model is still created.
      try
      {
        // START OFF WITH LINE CHART, THEN CHECK FOR CHANGES
        IsBarChart = false;
        IsZScoreChart = false;
        IsLineChart = true;
        ChartType = ChartType.Line;
      }
      catch (Exception exception)
      {
        Log.Error("Error in ChartPreviewVM c'tor",exception);
      }
      }
    #endregion

    #region Commands
    private RelayCommand _loadedCommand;

    public RelayCommand LoadedCommand
      {
      get
        {
        return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
          {
          // A failure reading the shared result is logged and shown in a message box, and the
          // chart type is still updated afterwards.
          try
            {
            // When no result is shared, WmtResult keeps its previous value.
            if (WmtResultInstance.Instance.WmtResult != null)
              {
              WmtResult = WmtResultInstance.Instance.WmtResult;
              }
            }
          catch (Exception exception)
            {
            var message = exception.Message;
            if (exception.InnerException != null)
              message += "\r\n" + exception.InnerException.Message;
            Log.Error("Error in ChartPreviewVM", exception);
            MessageBox.Show("Error: " + message);
            }

          ChartType = _chartService.ChartType;

          // Each case clears the other two flags before setting its own, so for these three chart
          // types only one flag ends up true; any other type leaves the flags as they were.
          switch (_chartType)
            {
            case ChartType.Bar:
              IsLineChart = false;
              IsZScoreChart = false;
              IsBarChart = true;
              break;
            case ChartType.Line:
              IsBarChart = false;
              IsZScoreChart = false;
              IsLineChart = true;
              break;
            case ChartType.ZScore:
              IsLineChart = false;
              IsBarChart = false;
              IsZScoreChart = true;
              break;
            }

          }));
        }
      }
    #endregion
    }
  }
