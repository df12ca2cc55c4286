namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Message used to comminicate the test result or list of test results to chart
    /// At this stage we are not using it any where. As of now we are directly updating the properties of chart window with observable collection of 
    /// test result
    /// </summary>
    public class UpdateChartMessage
    {
    }
}
