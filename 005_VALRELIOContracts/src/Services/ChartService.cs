/*
 * Holds the chosen chart type and whether to show a regression line.
 */
using VALRELIO.Contracts.Model;

namespace VALRELIO.Contracts.Services
{
    public class ChartService : IChartService
    {
        public ChartType ChartType { get; set; }
        public bool IsShowRegression { get; set; }
    }
}
