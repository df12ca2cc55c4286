/*
 * Scores two results built from the shared test data. In the first, every answer is right, which
 * gives 100 on all seven subtests and passes the easy subtests. In the second, the first ten
 * questions carry wrong answers, and the percentages, the easy and hard means and their difference
 * are checked against hand-worked values.
 */
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    public class WmtScoringTests
    {
        [Fact]
        public void AllAnswersRightScoreFullMarksAndPassTheEasySubtests()
        {
            var result = WmtTestData.AllCorrect(WmtTestData.Qs());

            result.CalculateScore();

            Assert.Equal(new decimal?[] { 100, 100, 100, 100, 100, 100, 100 }, result.Pcents);
            Assert.Equal(40, result.GetIRScoreCount());
            Assert.Equal(20, result.GetMCScoreCount());
            // Every IR pair takes 1000 ms and 2000 ms, which averages 1.5 s; every MC answer takes
            // 3000 ms, which gives 3.0.
            Assert.Equal(1.5, result.IRAvgRT);
            Assert.Equal(3.0, result.MCAvgRT);
            Assert.True(result.PassEasySubtests);
            Assert.Equal(0, result.EasyHardDiff);
        }

        [Fact]
        public void WrongAndInconsistentAnswersLowerTheScoresAndFailTheEasySubtests()
        {
            var qs = WmtTestData.Qs();
            var result = WmtTestData.AllCorrect(qs);
            for (int i = 0; i < 10; i++)
            {
                var r = result.Responses[i];
                if (i < 8) r.IRPrompt = qs[i].Foil;           // IR 32/40; CNS 32/40, as DR stays right
                r.MC = qs[i].Bizarre;                           // MC 10/20
                r.PA = "wrong";                                 // PA 10/20
                r.FRTarget = 0;                                 // FR 30/40
                r.LDFRPrompt = r.LDFRTarget = null;             // LDFR 20/40
            }

            result.CalculateScore();

            // The percentages come in subtest order IR, DR, CNS, MC, PA, FR, LDFR and match the
            // fractions noted in the loop: 32/40 = 80, 10/20 = 50, 30/40 = 75.
            Assert.Equal(new decimal?[] { 80, 100, 80, 50, 50, 75, 50 }, result.Pcents);
            Assert.False(result.PassEasySubtests);
            // Easy is IR + DR + CNS = 80 + 100 + 80 = 260 over 3; hard is MC + PA + FR = 50 + 50 +
            // 75 = 175 over 3. The difference is 85/3 ≈ 28.33.
            Assert.Equal(260m / 3, result.MeanEasy);
            Assert.Equal(175m / 3, result.MeanHard);
            Assert.Equal(28.33, (double)result.EasyHardDiff, 2);
        }
    }
}
