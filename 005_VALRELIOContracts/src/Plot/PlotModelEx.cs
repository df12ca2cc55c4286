using OxyPlot;

namespace VALRELIO.Contracts.Plot
{
    /// <summary>
    /// The plot model the chart views bind to.
    /// </summary>
    public class PlotModelEx : PlotModel
    {
    }
}
