/*
 * MsvtOralSubtestScore specializes OralSubtestScore for MsvtSubtest, passing the subtest and its
 * divisor straight to the base; the private constructor allows creation only from inside the class
 * or through reflection.
 */
namespace VALRELIO.Contracts.Model
{
    public class MsvtOralSubtestScore : OralSubtestScore<MsvtSubtest>
    {
        private MsvtOralSubtestScore()
            : base()
        {
        }

        public MsvtOralSubtestScore(MsvtSubtest subtest, decimal subtestDivisor)
            : base(subtest, subtestDivisor)
        {
        }
    }
}
