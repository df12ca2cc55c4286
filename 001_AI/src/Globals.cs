namespace AI
{
    public static class Globals
    {
        /// <summary>
        /// Static readonly, so it is set once when the class is first used.
        /// </summary>
        public static readonly string ApplicationName = VALRELIO.Contracts.Resources.StringConstants.AI;
    }
}
