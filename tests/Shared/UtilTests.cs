/*
 * Checks the subtest score parser: a comma is read as a decimal point and blank input as NaN.
 * Unparsable input and out-of-range input each return -1 after an error box, and DialogCloser
 * records the titles of those boxes in order.
 */
using Shared;
using Xunit;

namespace Tests.Shared
{
    public class UtilTests
    {
        [Fact]
        public void GetSubtestScore_ReadsCommaAsPoint_EmptyAsNaN_AndRefusesBadValue()
        {
            Assert.Equal(12.5, Util.GetSubtestScore(" 12,5 ", "WMT", "IR"));
            Assert.True(double.IsNaN(Util.GetSubtestScore("  ", "WMT", "IR")));
            using (var closer = new DialogCloser())
            {
                Assert.Equal(-1, Util.GetSubtestScore("abc", "WMT", "IR"));
                // 150 parses as a number but falls outside the score domain, so the second box
                // appears.
                Assert.Equal(-1, Util.GetSubtestScore("150", "WMT", "IR"));
                Assert.Equal(new[] { "Error converting subtest score", "Error parsing subtest: Out of domain" }, closer.Texts);
            }
        }
    }
}
