namespace VALRELIO.Helpers
{
    /// <summary>
    /// Message with no content; sending it is the whole signal.
    /// </summary>
    public class FastModeMessage
    {
    }
}
