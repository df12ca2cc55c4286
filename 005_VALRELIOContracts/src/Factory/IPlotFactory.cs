/*
 * Declares a factory that builds a PlotModelEx, with a flag for preview use.
 */
using VALRELIO.Contracts.Plot;

namespace VALRELIO.Contracts.Factory
{
    public interface IPlotFactory
    {
        PlotModelEx ShowPlot(bool isPreview);
    }
}
