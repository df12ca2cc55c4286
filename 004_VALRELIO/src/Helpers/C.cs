namespace VALRELIO
{
    /// <summary>
    /// The texts debug logging marks a method's start and end with.
    /// </summary>
    public static class C
    {
        public const string START = "START";
        public const string END = "END";
    }
}
