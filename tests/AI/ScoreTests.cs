/*
 * Checks the validity criteria of the WMT, MSVT and NV score types and the ranking of comparison
 * groups. Each score object takes the patient's subtest percentages and a date string, and the
 * test reads its criterion flags, its poor-effort flag and its order check. For the groups, each
 * one's weighted average is worked out against one patient profile. Groups without a usable
 * average are then dropped, the rest are sorted so the closest comes first, and finally they are
 * filtered by age group.
 */
using System.Collections.Generic;
using System.Linq;
using AI;
using Xunit;

namespace Tests.AI
{
    public class ScoreTests
    {
        [Fact]
        public void WmtCriteria_PassFailAndChance()
        {
            // Every subtest is high, so no criterion, poor-effort flag or order violation is set.
            var pass = new WmtScore(100, 97.5, 97.5, 90, 85, 50, 45, "2022-03-14");
            Assert.False(pass.CritA);
            Assert.False(pass.PoorEffort);
            Assert.False(pass.CheckWMT_OrderViolations());

            // IR at 82.5 meets A; easy 85 - hard 70 = 15 < 30 meets B; MC above IR is an order
            // violation.
            var fail = new WmtScore(82.5, 85, 87.5, 90, 65, 55, 50, "2022-03-14");
            Assert.True(fail.CritA);
            Assert.Equal(15, fail.EasyHardDif);
            Assert.True(fail.CritB);
            Assert.True(fail.CheckWMT_OrderViolations());

            // Dementia-like: A met, B not met, order kept.
            var dementia = new WmtScore(80, 75, 80, 50, 30, 10, 5, "?");
            Assert.True(dementia.CritA);
            Assert.False(dementia.CritB);
            Assert.False(dementia.CheckWMT_OrderViolations());

            // IR of 35 alone sets poor effort, even with DR and CNS at 90.
            Assert.True(new WmtScore(35, 90, 90, 50, 40, 20, 20, "?").PoorEffort);
            // IR and DR both at 40 also set poor effort, with CNS at 90.
            Assert.True(new WmtScore(40, 40, 90, 50, 40, 20, 20, "?").PoorEffort);
        }

        [Fact]
        public void MsvtAndNvMsvtCriteria_PassAndFail()
        {
            var msvtPass = new MsvtScore(100, 95, 95, 90, 60, "?");
            Assert.False(msvtPass.CritA);
            Assert.False(msvtPass.PoorEffort);
            // Scores of 80, 75, 85, 80, 70 set both criteria, and an order violation as well.
            var msvtFail = new MsvtScore(80, 75, 85, 80, 70, "?");
            Assert.True(msvtFail.CritA);
            Assert.True(msvtFail.CritB);
            Assert.True(msvtFail.CheckMSVT_OrderViolations());

            // Scores near the ceiling set neither NV criterion and keep the expected order.
            var nvPass = new NvScore(100, 100, 100, 95, 90, 85, 55, "?");
            Assert.False(nvPass.BoolA1 || nvPass.BoolA2);
            Assert.False(nvPass.CheckNVMSVT_OrderViolations());
            var nvFail = new NvScore(80, 70, 75, 70, 60, 75, 60, "?");
            Assert.True(nvFail.BoolA1 && nvFail.BoolA2);
            Assert.True(nvFail.CheckNVMSVT_OrderViolations());
            // An NV first score of 25 sets poor effort although the other scores are high.
            Assert.True(new NvScore(25, 90, 90, 90, 90, 80, 50, "?").PoorEffort);
        }

        [Fact]
        public void Groups_AreOrderedByWeightedAverage_AndAgeGroup()
        {
            // The patient's last subtest is NaN, so the FR score is compared with the group's LDFR
            // mean instead.
            double[] patient = { 80, 80, 80, 60, 50, 30, double.NaN };
            // Of the two trailing flags, only the second differs between Close and Far, and the
            // Children filter at the end keeps Far alone.
            var close = new CompGroupWmt("Close", new double[] { 82, 80, 78, 60, 50, 30, 28 }, new double[] { 2, 2, 2, 10, 10, 10, 10 }, CompGroup.DB_Name.CustomCompGroups, false, true);
            var far = new CompGroupWmt("Far", new double[] { 99, 99, 99, 95, 90, 60, 55 }, new double[] { 2, 2, 2, 5, 5, 10, 10 }, CompGroup.DB_Name.CustomCompGroups, false, false);
            // Every SD is NaN, so no z-score can be formed and the weighted average comes out NaN.
            var noSds = new CompGroupWmt("No SDs", new double[] { 90, 90, 90, 90, 90, 90, 90 }, new double[] { double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, double.NaN }, CompGroup.DB_Name.CustomCompGroups);
            var groups = new List<CompGroup> { far, noSds, close };
            foreach (CompGroup g in groups)
                g.CalculateWeightedAverage(patient, "WMT");

            // z = 1, 0, 1, 0, 0, 0 and FR against LDFR: (30 - 28) / 10 = 0.2, over 7 subtests.
            Assert.Equal(System.Math.Pow((1 + 1 + 0.0016) / 7, 0.25), close.WeightedAverage, 6);
            Assert.True(double.IsNaN(noSds.WeightedAverage));
            // NaN would not order properly in the comparison sort, so these groups are removed
            // first.
            groups.RemoveAll(g => double.IsNaN(g.WeightedAverage));
            // The sort is ascending, so the smallest weighted average, the closest fit, comes
            // first.
            groups.Sort((g1, g2) => g1.WeightedAverage.CompareTo(g2.WeightedAverage));
            Assert.Equal(new[] { "Close", "Far" }, groups.Select(g => g.Title));

            AISharedDB.FilterByAdultsOrChildren(groups, AISharedDB.AdultsOrChildren.Children);
            Assert.Equal(new[] { "Far" }, groups.Select(g => g.Title));
        }
    }
}
