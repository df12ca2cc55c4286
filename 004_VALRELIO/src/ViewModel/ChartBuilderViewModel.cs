using System;
using System.Collections.ObjectModel;
using System.Windows.Documents;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Model;
using VALRELIO.Contracts;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using VALRELIO.View;
using log4net;
using CommonServiceLocator;
using Microsoft.Win32;
using System.Reflection;
using OxyPlot.Wpf;
using Licensing.Services;
using GalaSoft.MvvmLight.Messaging;

namespace VALRELIO.ViewModel
  {
  /// <summary>
  /// Drives chart building: lists the patient's results, picks comparison groups and hands off to
  /// preview, print, copy and save. Redraws are requested through UpdateChartMessage, so every
  /// chart view model registered for that message refreshes, not only this one.
  /// </summary>
  public class ChartBuilderViewModel : ViewModelBase
    {
    #region Services

    private readonly IGroupsService _groupsService;
    private readonly IChartService _chartService;
    private readonly IWmtService _wmtService;
    private readonly IValrelioDialogService _dialogService;
    private readonly IXpsService _xpsService;
    #endregion

    #region ChartReport
    /// <summary>
    /// Replaced by each CreateReport call; holds the most recently built report.
    /// </summary>
    public ChartReport Report;
    #endregion
    #region Logging
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion
    #region Data Members

    /// <summary>
    /// Represents the property to bind the test results to a datagrid.
    /// </summary>
    public const string TestResultsPropertyName = "TestResults";

    private ObservableCollection<WmtResult> _testResults = new ObservableCollection<WmtResult>();
    /// <summary>
    /// Gets and sets the test results bound to the datagrid.
    /// </summary>
    public ObservableCollection<WmtResult> TestResults
      {
      get
        {
        return _testResults;
        }

      set
        {
        Set(() => TestResults, ref _testResults, value);
        }
      }

    /// <summary>
    /// Represents the property to bind the selected result.
    /// </summary>
    public const string SelectedResultPropertyName = "SelectedResult";

    private WmtResult _selectedResult;
    /// <summary>
    /// Gets and sets the selected result.
    /// </summary>
    public WmtResult SelectedResult
      {
      get
      {
        return _selectedResult;
      }

      set
        {
        Set(() => SelectedResult, ref _selectedResult, value);
        
        // Null selections are ignored, so the shared result and the chart keep the last real
        // result. The shared instance is what other chart view models read when they load.
        if (_selectedResult != null)
          {
          // update selected result to be shared amongst view models
          WmtResultInstance.Instance.WmtResult = _selectedResult;
          // update chart, when a test result is selected
          Messenger.Default.Send(new UpdateChartMessage());
          }
        }
      }

    /// <summary>
    /// Represents the property to bind the groups view model.
    /// </summary>
    public const string GroupsViewModelPropertyName = "GroupsViewModel";

    /// <summary>
    /// Resolved through the service locator while the object is constructed, before the constructor
    /// body runs.
    /// </summary>
    private GroupsViewModel _groupsViewModel = ServiceLocator.Current.GetInstance<GroupsViewModel>();
    /// <summary>
    /// Gets and sets the GroupsViewModel.
    /// </summary>
    public GroupsViewModel GroupsViewModel
      {
      get
        {
        return _groupsViewModel;
        }

      set
        {
        Set(() => GroupsViewModel, ref _groupsViewModel, value);
        }
      }

    /// <summary>
    /// Represents the property to bind the chart copy view model.
    /// </summary>
    public const string ChartCopyViewModelPropertyName = "ChartCopyViewModel";

    private ChartCopyViewModel _chartCopyViewModel = ServiceLocator.Current.GetInstance<ChartCopyViewModel>();
    /// <summary>
    /// Gets and sets the chart copy view.
    /// </summary>
    public ChartCopyViewModel ChartCopyViewModel
      {
      get
        {
        return _chartCopyViewModel;
        }

      set
        {
        Set(() => ChartCopyViewModel, ref _chartCopyViewModel, value);
        }
      }

    /// <summary>
    /// Represents the property to bind the base group.
    /// </summary>
    public const string BaseGroupPropertyName = "BaseGroup";

    private CompGroup _baseGroup;
    /// <summary>
    /// Gets the current base group.
    /// </summary>
    public CompGroup BaseGroup
      {
      get
        {
        return _baseGroup;
        }

      set
        {
        Set(() => BaseGroup, ref _baseGroup, value);
        }
      }
    #endregion

    #region Chart Preview View Models
    private ChartPreviewViewModel _chartPreviewViewModel;
    /// <summary>
    /// Gets and sets the chart view model.
    /// </summary>
    public ChartPreviewViewModel ChartPreviewViewModel
      {
      get { return _chartPreviewViewModel; }
      set { Set(() => ChartPreviewViewModel, ref _chartPreviewViewModel, value); }
      }
    #endregion

    #region Commands
    #region ClearSelectionsCommand
    /// <summary>
    /// Backing command for the clear selections command.
    /// </summary>
    private RelayCommand _clearSelectionsCommand;
    /// <summary>
    /// Gets the ClearSelectionsCommand which clears all groups.
    /// </summary>
    public RelayCommand ClearSelectionsCommand
      {
      get
        {
        return _clearSelectionsCommand ?? (_clearSelectionsCommand = new RelayCommand(() =>
        {
          // ClearChartMessage is sent before UpdateChartMessage, so listeners reset their state
          // before the chart is redrawn with no groups.
          _groupsService.ChartGroups.Clear();
          _groupsService.ChartGroupsType = ChartGroupsType.NoSelectedGroups;
          Messenger.Default.Send(new ClearChartMessage());
          Messenger.Default.Send(new UpdateChartMessage());
        }));
        }
      }
    #endregion

    #region BestFitCommand
    /// <summary>
    /// Backing command for the best fit command.
    /// </summary>
    private RelayCommand _bestFitCommand;
    /// <summary>
    /// Gets the BestFitCommand which sorts groups and calculates best fit.
    /// </summary>
    public RelayCommand BestFitCommand
      {
      get
        {
        return _bestFitCommand ?? (_bestFitCommand = new RelayCommand(() =>
        {
        // clear everything first
          ClearSelectionsCommand.Execute(null);

        // get best fit groups
        var bestFitGroups = _groupsService.GetBestFitByWeightedAverages(_selectedResult, AgeRanges.Both);

        // set the best fit groups
        _groupsService.ChartGroups = bestFitGroups;

        // show the best fit on the chart
        foreach (var group in bestFitGroups)
          {
          // Both flags are set so each group shows as selected in the list and is drawn on the
          // chart.
          group.IsChartSelected = true;
          group.IsSelected = true;
          }

        // best fit clickable
        _groupsService.ChartGroupsType = ChartGroupsType.BestFit;

        // BestFitChartMessage precedes the redraw request, so listeners can react to the new
        // groups before drawing.
        Messenger.Default.Send(new BestFitChartMessage());
        Messenger.Default.Send(new UpdateChartMessage());
        }));
        }
      }
    #endregion

    #region ChangeBaseGroupCommand
    /// <summary>
    /// Backing field for the ChangeBaseGroupCommand.
    /// </summary>
    private RelayCommand _changeBaseGroupCommand;
    /// <summary>
    /// Gets the change base group command.
    /// </summary>
    public RelayCommand ChangeBaseGroupCommand
      {
      get
        {
        return _changeBaseGroupCommand ?? (_changeBaseGroupCommand = new RelayCommand(() =>
          {
          var view = new SelectBaseGroupView();
          // ShowDialog blocks until the selection view closes; the base group is then read back
          // from the groups service and the chart redrawn, even if nothing changed.
          view.ShowDialog();
          BaseGroup = _groupsService.BaseGroup;
          Messenger.Default.Send(new UpdateChartMessage());
          }));
        }
      }
    #endregion

    #region PrintCommand
    /// <summary>
    /// Represents the Backing field for the PrintCommand
    /// </summary>
    private RelayCommand<ICloseable> _printCommand;

    public RelayCommand<ICloseable> PrintCommand
      {
      get
        {
        return _printCommand ??
               (_printCommand = new RelayCommand<ICloseable>((ICloseable v) =>
                 {
                  // The report is built first, then the XPS file from the XPS service is printed.
                  // The view closes only after printing returns; any failure is logged and the
                  // view stays open.
                  Log.Info("START");
                   try
                   {
                     CreateReport();
                    Printing.PrintReport(_xpsService.LoadXpsFile());
                     if (v != null) v.Close();              
                   }
                   catch (Exception ex)
                   {
                     Log.Error("Error",ex);
                   }
                 }));
        }
      }
    #endregion
    #region PreviewCommand
    /// <summary>
    /// Backing command for the preview command.
    /// </summary>
    private RelayCommand<ICloseable> _previewCommand;

    public RelayCommand<ICloseable> PreviewCommand
      {
      get
        {
        return _previewCommand ??
               (_previewCommand = new RelayCommand<ICloseable>((ICloseable v) =>
               {
                 // A failure while building the report is only logged; the preview dialog opens
                 // regardless.
                 try
                 {
                   CreateReport();
                 }
                 catch (Exception ex)
                 {
                   var message = ex.Message;
                   if (ex.InnerException != null)
                     message += "\r\n" + ex.InnerException.Message;
                   Log.Error("Error Creating Report", ex);
                 }

                 _dialogService.ShowDialog(new ChartReportView(), false);

               }));
        }
      }
    #endregion
    #region CopyCommand
    /// <summary>
    /// Represents the copy command.
    /// </summary>
    private RelayCommand _copyCommand;
    /// <summary>
    /// Gets the copy command.
    /// </summary>
    public RelayCommand CopyCommand
      {
      get
        {
        return _copyCommand ?? (_copyCommand = new RelayCommand(() =>
          {
          // With no file name the chart image goes to the clipboard.
          ChartCopyViewModel.DrawTextToChartImage();
          }));
        }
      }
    #endregion

    #region SaveCommand
    /// <summary>
    /// Represents the save command.
    /// </summary>
    private RelayCommand _saveCommand;
    /// <summary>
    /// Gets the save command.
    /// </summary>
    public RelayCommand SaveCommand
      {
      get
        {
        return _saveCommand ?? (_saveCommand = new RelayCommand(() =>
        {
          // Offers Chart.png on the desktop; the image is written only when the dialog returns
          // true, meaning the user confirmed.
          var saveDialog = new SaveFileDialog();
          saveDialog.Filter = "PNG (*.png)|*.png";
          saveDialog.FileName = "Chart";
          saveDialog.DefaultExt = ".png";
          saveDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

          if (saveDialog.ShowDialog() == true)
          {
            ChartCopyViewModel.DrawTextToChartImage(saveDialog.FileName);
          }

        }));
        }
      }
    #endregion

    #region Report Methods

    /// <summary>
    /// Creates the report document.
    /// </summary>
    private FlowDocument CreateReport()
      {
      Log.Info("START");
      // A fresh report for the selected result replaces the previous one. Page errors are logged
      // and Finalize still runs, so the returned document may lack pages.
      Report = new ChartReport(_selectedResult);
      try
      {
        Report.AddChartPage();
        Report.AddTextPage();
      }
      catch (Exception ex)
      {
        Log.Error("Error",ex);
      }
      return Report.Finalize();
      }

    #endregion
    #region ViewChartCommand
    /// <summary>
    /// Represents the view chart command.
    /// </summary>
    private RelayCommand _viewChartCommand;
    /// <summary>
    /// Gets the view chart command.
    /// </summary>
    public RelayCommand ViewChartCommand
      {
      get
        {
        return _viewChartCommand ?? (_viewChartCommand = new RelayCommand(() =>
          {
          try
            {
            _dialogService.ShowDialog(new ChartWindowView(), false);
            }
          catch (Exception exception)
          {
            Log.Error("Error in ViewChartCommand",exception);
          }
          }));
        }
      }
    #endregion
    #region CloseCommand
    /// <summary>
    /// Represents the close command.
    /// </summary>
    private RelayCommand<ICloseable> _closeCommand;
    /// <summary>
    /// Gets the close command.
    /// </summary>
    public RelayCommand<ICloseable> CloseCommand
      {
      get
        {
        return _closeCommand ?? (_closeCommand = new RelayCommand<ICloseable>((ICloseable v) =>
          {
          if (v != null)
            v.Close();
          }));
        }
      }
    #endregion

    #region LoadedCommand
    /// <summary>
    /// Backing command for the loaded command.
    /// </summary>
    private RelayCommand _loadedCommand;

    public RelayCommand LoadedCommand
      {
      get
        {
        return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
          {
          // Puts the shared groups view model in chart-group mode before results and groups are
          // loaded.
          GroupsViewModel.IsChartGroups = true;

          try
            {
            // The shared result decides which patient's results are listed; when it is null the
            // list and selection stay as they were.
            if (WmtResultInstance.Instance.WmtResult != null)
              {
              TestResults = new ObservableCollection<WmtResult>();
              TestResults = _wmtService.GetWmtResultsByPatient(WmtResultInstance.Instance.WmtResult.Patient, true).ToObservableCollection();
              // Selected after TestResults is filled so the item is present in the grid; the
              // setter also broadcasts a chart update.
              SelectedResult = WmtResultInstance.Instance.WmtResult;
            }
            }
          catch (Exception ex)
            {
            var message = ex.Message;
            if (ex.InnerException != null)
              message += "\r\n" + ex.InnerException.Message;
            Log.Error("Error: " + message, ex);
            }

          try
          {
            // The preview view model is fetched on every load; a failure is logged and the
            // previous instance is kept.
            ChartPreviewViewModel = ServiceLocator.Current.GetInstance<ChartPreviewViewModel>();
          }
          catch (Exception exception)
          {
            Log.Error("Error in Loaded of ChartBuilderVM",exception);
          }

          // do the best fit on load
          BestFitCommand.Execute(null);

          // at first, want to default to combined normative base group
          BaseGroup = _groupsService.BaseGroup;
          }

          ));
        }
      }
    #endregion

    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="ChartBuilderViewModel" /> class.
    /// </summary>
    public ChartBuilderViewModel(IGroupsService groupsService, IChartService chartService, IWmtService wmtService, IValrelioDialogService dialogService, IXpsService xpsService)
      {
      _groupsService = groupsService;
      _chartService = chartService;
      _wmtService = wmtService;
      _dialogService = dialogService;
      _xpsService = xpsService;
      }
    #endregion
    }
  }
