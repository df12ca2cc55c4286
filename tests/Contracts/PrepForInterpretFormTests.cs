/*
 * Checks how PrepForInterpretForm sorts up to four results, passed in WMT, MSVT, NV order with the
 * fourth always null here, into kept rows and refused ones. Two helpers build a WMT result whose
 * FR ratio may be left null and an MSVT result of a chosen test type. Each form is built inside a
 * DialogCloser, whose recorded titles show how many warnings the form's construction opened.
 */
using System;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using Xunit;

namespace Tests.Contracts
{
    /// <summary>
    /// The form puts each result in a hidden one-row grid and keeps the rows of the results that
    /// are complete enough for the interpretation; the others are named in one warning.
    /// </summary>
    public class PrepForInterpretFormTests
    {
        private readonly Patient _patient = new Patient { FirstName = "Ann", LastName = "Lee" };

        /// <summary>
        /// Only FR is settable, so passing null is how a test makes the WMT incomplete while the
        /// other ratios stay filled.
        /// </summary>
        private WmtResult NewWmtResult(decimal? fr)
        {
            return new WmtResult(_patient, new WmtLanguage("English"))
            {
                IRScoreRatio = 0.95m,
                DRScoreRatio = 0.9m,
                CNSScoreRatio = 0.9m,
                MCScoreRatio = 0.8m,
                PAScoreRatio = 0.7m,
                FRScoreRatio = fr
            };
        }

        /// <summary>
        /// With every score filled, the test type alone decides acceptance: "Standard" is kept and
        /// "Stealth MSVT" is refused.
        /// </summary>
        private MsvtResult NewMsvtResult(string testType)
        {
            return new MsvtResult(_patient, DateTime.Now, new MsvtLanguage("English Standard"), 100, 95, 95, 80, 60, "Yes")
            {
                TestType = testType
            };
        }

        [Fact]
        public void CompleteResults_AreKept_WithoutWarning()
        {
            // The closer is opened before the form so its timer already runs when construction
            // shows a warning, which would otherwise block the test.
            using (var closer = new DialogCloser())
            using (var form = new PrepForInterpretForm(NewWmtResult(0.4m), NewMsvtResult("Standard"), null, null))
            {
                Assert.True(form.HasAValidTestResult);
                // Trailing zeros and point are trimmed, so a stored 95.00 compares as "95", the
                // ratio 0.95 shown as a percentage.
                Assert.Equal("95", form.dgv_wmt[0].Cells["IR"].Value.ToString().TrimEnd('0', '.'));
                Assert.Equal("100", form.dgv_msvt[0].Cells["IR"].Value.ToString());
                // No NV was passed, so its grid stays null rather than empty.
                Assert.Null(form.dgv_nv);
                Assert.Empty(closer.Texts);
            }
        }

        [Fact]
        public void IncompleteWmtAndStealthMsvt_AreRefused_WithOneWarning()
        {
            using (var closer = new DialogCloser())
            using (var form = new PrepForInterpretForm(NewWmtResult(null), NewMsvtResult("Stealth MSVT"), null, null))
            {
                Assert.False(form.HasAValidTestResult);
                Assert.Null(form.dgv_wmt);
                Assert.Null(form.dgv_msvt);
                // Two refused results still give exactly one dialog title.
                Assert.Equal(new[] { "Warning" }, closer.Texts);
            }

            // An incomplete WMT, whose table cannot be made, still leaves a complete MSVT's row.
            using (var closer = new DialogCloser())
            using (var form = new PrepForInterpretForm(NewWmtResult(null), NewMsvtResult("Standard"), null, null))
            {
                Assert.True(form.HasAValidTestResult);
                Assert.Null(form.dgv_wmt);
                Assert.Equal("100", form.dgv_msvt[0].Cells["IR"].Value.ToString());
                Assert.Equal(new[] { "Warning" }, closer.Texts);
            }
        }

        [Fact]
        public void IncompleteMsvt_IsRefused_WhileACompleteNvIsKept()
        {
            var msvt = NewMsvtResult("Standard");
            // Clearing PA alone is enough to refuse an otherwise complete MSVT.
            msvt.PA = null;
            var nv = new NvResult(_patient, DateTime.Now, 90, 90, 90, 90, 90, 90, 90, "Yes");

            using (var closer = new DialogCloser())
            using (var form = new PrepForInterpretForm(null, msvt, nv, null))
            {
                Assert.True(form.HasAValidTestResult);
                Assert.Null(form.dgv_msvt);
                Assert.Single(form.dgv_nv);
                Assert.Equal(new[] { "Warning" }, closer.Texts);
            }
        }
    }
}
