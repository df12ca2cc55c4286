using VALRELIO.Contracts.Model;

namespace VALRELIO.Helpers
{
    /// <summary>
    /// Sent by the chart builder before a redraw: the charts drop their series.
    /// </summary>
    public class ClearChartMessage
    {
    }

    /// <summary>
    /// Sent by the chart builder when the best-fit groups are chosen.
    /// </summary>
    public class BestFitChartMessage
    {
    }

    /// <summary>
    /// Sent by the oral WMT window with the result it has just saved.
    /// </summary>
    public class AddedOralResultMessage
    {
        public WmtResult Result { get; }

        public AddedOralResultMessage(WmtResult result)
        {
            Result = result;
        }
    }
}
