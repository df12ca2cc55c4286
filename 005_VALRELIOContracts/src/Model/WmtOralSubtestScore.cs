namespace VALRELIO.Contracts.Model
{
    /// <summary>
    /// Stored in the OralSubtestScores table; the divisor is not stored.
    /// </summary>
    public class WmtOralSubtestScore : OralSubtestScore<WmtSubtest>
    {
        private WmtOralSubtestScore()
            : base()
        {
        }

        public WmtOralSubtestScore(WmtSubtest subtest, decimal subtestDivisor)
            : base(subtest, subtestDivisor)
        {
        }
    }
}
