namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Sent when the examiner aborts a test (Esc): the test leaves for the password page.
    /// </summary>
    public class NavigateToPasswordMessage
    {
    }
}
