/*
 * Checks that a comparison group is scored against a WMT result through z-scores and a
 * fourth-power weighted average. It also checks that BestFitSorter puts the closest group first.
 * Group means are in percent while the result holds ratios, so a 0.85 ratio is set against a mean
 * of 95.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    public class CompGroupTests
    {
        /// <summary>
        /// Means and SDs in percent for IR, DR, CNS, MC, PA, FR, LDFR.
        /// </summary>
        private static CompGroup Group(string name, decimal[] means, decimal[] sds)
        {
            var group = new CompGroup { Name = name };
            // The means and SDs arrays are read by index and cast to WmtSubtestNames, so their
            // order follows that enum's order.
            for (int i = 0; i < 7; i++)
                group.Subtests.Add(new CompGroupSubtest { Subtest = (WmtSubtestNames)i, Score = means[i], StdDev = sds[i] });
            return group;
        }

        private static readonly decimal[] Sds = { 5, 5, 5, 10, 10, 15, 15 };

        private static WmtResult Result()
        {
            return new WmtResult
            {
                IRScoreRatio = 0.85m, DRScoreRatio = 0.90m, CNSScoreRatio = 0.85m, MCScoreRatio = 0.70m,
                PAScoreRatio = 0.65m, FRScoreRatio = 0.45m, LDFRScoreRatio = 0.40m
            };
        }

        [Fact]
        public void ZScoresAndTheFourthPowerWeightedAverageAreTakenAgainstTheGroupNorms()
        {
            var group = Group("Norm", new decimal[] { 95, 95, 95, 90, 85, 60, 55 }, Sds);
            var result = Result();

            double weightedAvg = group.SetWeightedAvgValidityAndMemory(result);

            // For example, IR: (85 - 95) / 5 = -2; MC: (70 - 90) / 10 = -2; FR: (45 - 60) / 15 =
            // -1.
            Assert.Equal(new decimal?[] { -2, -1, -2, -2, -2, -1, -1 },
                new[] { group.IR_Z, group.DR_Z, group.CNS_Z, group.MC_Z, group.PA_Z, group.FR_Z, group.LDFR_Z });
            // The fourth powers add to 16 + 1 + 16 + 16 + 16 + 1 + 1 = 67, which is averaged over
            // 7 and fourth-rooted.
            Assert.Equal(System.Math.Pow(67.0 / 7, 0.25), weightedAvg, 10);
            Assert.Equal(-1.8, group.MeanValidity.Value, 10);
            Assert.Equal(-1.0, group.MeanMemory.Value, 10);

            // The result copies the same z-scores from the group.
            result.SetZScores(group);
            Assert.Equal(new decimal?[] { -2, -1, -2, -2, -2, -1, -1 }, result.ZScores);
        }

        [Fact]
        public void TheBestFittingGroupsComeFirst()
        {
            var result = Result();
            var far = Group("Far", new decimal[] { 99, 99, 99, 95, 95, 80, 80 }, Sds);
            // Near's means are exactly the result's ratios times 100, so every z-score is 0.
            var near = Group("Near", new decimal[] { 85, 90, 85, 70, 65, 45, 40 }, Sds);
            var middle = Group("Middle", new decimal[] { 95, 95, 95, 90, 85, 60, 55 }, Sds);
            var groups = new List<CompGroup> { far, near, middle };

            // The sorter ranks the groups by their weighted average, lowest first.
            groups.Sort(new BestFitSorter(result));

            Assert.Equal(new[] { "Near", "Middle", "Far" }, groups.Select(g => g.Name));
            // The sort leaves each group's weighted average set on the group itself.
            Assert.Equal(0, near.WeightedAvg);
        }
    }
}
