using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    /// <summary>
    /// The chart settings the chart views share.
    /// </summary>
    public interface IChartService
    {
        ChartType ChartType { get; set; }
        bool IsShowRegression { get; set; }
    }
}
