namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Used to help with the zscore calculations
    /// </summary>
    public static class ZScoreHelper
    {
        /// <summary>
        /// Returns the z score of the item.
        /// </summary>
        /// <param name="val">Current Value (Score inputing)</param>
        /// <param name="baseVal">Base Mean</param>
        /// <param name="baseSD">Base SD</param>
        /// <returns>A z score</returns>
        static public double? GetZScore(decimal? val, decimal? baseVal, decimal? baseSD)
        {
            // Returns null for any missing input, a negative score or mean, or an SD of zero or
            // less; the SD check also prevents division by zero.
            if (!val.HasValue || val.Value < 0.0m || !baseVal.HasValue || baseVal.Value < 0.0m || !baseSD.HasValue || baseSD.Value <= 0.0m)
            {
                return null;
            }

           // Example: val 45, mean 50, SD 2.5 gives (45 - 50) / 2.5 = -2.0.
           return (double)((val.Value - baseVal.Value) / baseSD.Value);
        }
    }
}
