/*
 * Static flag shared by all code in the process; it starts as true and any caller may change it.
 */
namespace WMT.Helpers
{
    public static class EnableDisableMouse
    {
        public static bool IsMouseEnabled = true;
    }
}
