using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Model;
using log4net;
using OxyPlot;
using OxyPlot.Wpf;
using System.Windows;
using System.Reflection;
using System.Windows.Media.Imaging;
using Licensing.Model;
using Licensing.Services;
using FontStyle = System.Drawing.FontStyle;

namespace VALRELIO.ViewModel
  {
  /// <summary>
  /// Represents a view model that provides data about the chart to be copied for a report or image.
  /// </summary>
  public class ChartCopyViewModel : ChartViewModelBase
    {
    #region Logging
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    #endregion

    // Paths for saving the temporary image and the output chart image
    private string tmpPath = Path.Combine(StringConstants.TempPath, "TempChartImage.png");
    private string outputPath = Path.Combine(StringConstants.TempPath, "OutputChartImage.png");

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="ChartCopyViewModel"/> class.
    /// </summary>
    public ChartCopyViewModel(IChartService chartService, IValrelioDialogService dialogService)
      : base(chartService, dialogService)
      {
      // used for printing the graph horizontally on a letter size paper or in a report
      Messenger.Default.Register<UpdateChartMessage>(this, message =>
        {
        // The plot is rebuilt on every UpdateChartMessage, so a copy or save always uses the
        // latest chart state.
        PlotModel = PlotFactory.ShowPlot(false);
        });
      }
    #endregion

    #region Methods

    /// <summary>
    /// Draws the text to chart image.
    /// </summary>
    public void DrawTextToChartImage(string saveFileName = null)
      {
      // Create Random Paths for saving Temp and Output Images
      tmpPath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";
      // New GUID names on each call, so a file from an earlier call, which the clipboard image may
      // still reference, is never overwritten.
      outputPath = Path.GetTempPath() + Guid.NewGuid().ToString() + ".png";

      // The chart is rendered at 600 x 600 pixels; added text only grows the height.
      int width = 600;
      int height = 600;

      var pm = PlotModel;
      var plot = new PlotView() { Model = pm, MinWidth=width, MinHeight=height };
      if (plot != null)
        {
        try
        {
          // save chart as temp image
          plot.SaveBitmap(tmpPath, width, height, OxyColors.White);

          // The rendered chart is loaded from the temp file and disposed when the using block
          // ends.
          using (var chartImage = new Bitmap(tmpPath))
          {
            var chartTexts = new List<ChartText>();

            // If this is a Z-Score chart, add a note to describe the Z-Score scale
            if (_chartService.ChartType == ChartType.ZScore)
            {
              // Add a note for the Z-Score chart
              chartTexts.Add(new ChartText(
                new Font(pm.LegendFont, 9f, FontStyle.Regular),
                "Note: Pay attention to the Z-Score scale. IR, DR, and CNS are NOT normally distributed. The free recall scores ARE normally distributed.", 75, 10, 10, chartImage.Width));
            }

            // The license holder's name goes into the footer text.
            var checkRegistration = new CheckRegistration(LicenseVersion.BO);
            var psychName = checkRegistration.GetUntrimmedPsychName();
            chartTexts.Add(new ChartText(new Font(pm.LegendFont, 7f, FontStyle.Italic), Report.COPYRIGHT + ".  This copy of the WMT is licensed exclusively to "
                                                                                     + psychName +
                                                                                     Report.SUPPORT_STR,
                                        20, 0, 10, chartImage.Width));

            var outputWidth = chartImage.Width;
            var outputHeight = chartImage.Height;

            // Calculate the Height for the outputted chart image
            foreach (var chartText in chartTexts)
            {
              // Each text block adds its height rounded up plus padding above and below: a
              // 600-high chart with a 13.2-high text and padding 10 becomes 600 + 14 + 20 = 634.
              outputHeight += (int)Math.Ceiling(chartText.Size.Height) + (2 * chartText.HeightPadding);
            }

            using (var outputChart = new Bitmap(outputWidth, outputHeight))
            {
              using (var graphics = Graphics.FromImage(outputChart))
              {
                // draw the chart image to the output chart 
                var rect = new Rectangle(0, 0, outputWidth, outputHeight);
                // Fill with white first
                graphics.FillRectangle(Brushes.White, rect);
                graphics.DrawImage(chartImage, 0, 0);

                // draw the chart texts to the output chart
                float i = chartImage.Height;
                // Text starts at the bottom of the chart; each block is placed one padding below
                // the previous one, within the height reserved above.
                foreach (var chartText in chartTexts)
                {
                  graphics.DrawString(chartText.Text, chartText.Font, Brushes.Black,
                    new RectangleF(chartText.LeftMargin, i + chartText.HeightPadding, chartText.Size.Width, chartText.Size.Height),
                    new StringFormat { LineAlignment = StringAlignment.Center });

                  i += chartText.Size.Height + chartText.HeightPadding;
                }
              }

              // put with text into an output image file
              outputChart.Save(outputPath);
              // An existing file of the chosen name is overwritten.
              if (saveFileName != null)
                File.Copy(outputPath, saveFileName, true);
            }

            // The clipboard is used only when no file name was given, so saving never replaces
            // clipboard contents.
            if (saveFileName == null)
            {
              System.Windows.Clipboard.SetImage(new BitmapImage(new Uri(outputPath)));
              _dialogService.ShowMessageBox("Chart successfully copied to clipboard.", string.Empty, MessageBoxButton.OK, MessageBoxImage.None);
            }
        }
      }
        catch (Exception exception)
        {
          Log.Error("Error in DrawTextToChartImage", exception);
          // Logged, then rethrown so the caller sees the failure.
          throw;
        }
      }
      }
    #endregion

    }
  }
