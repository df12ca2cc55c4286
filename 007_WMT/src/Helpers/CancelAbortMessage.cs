/*
 * Message type with no members; the type alone carries its meaning when the message is sent.
 */
namespace WMT.Helpers
{
    public class CancelAbortMessage
    {
    }
}
