/*
 * Fills the section comparing the patient's mean over all scales with the healthy-adults group. It
 * writes the distance in group SDs and its direction, then the group mean and SD. It then keeps
 * one of three option text blocks according to that distance and strips the option markers.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace AI
{
    class MciReportSectionHealthyAdults : MciReportSection
    {
        private const String SD_HEALTHY_ADULTS = "[SD_HealthyAdults]";
        private const String CURRENT_HEALTHY_ADULTS_ABOVE_BELOW = "[Current_HealthyAdults_AboveBelow]";
        private const String HEALTHY_ADULTS_MEAN = "[HealthyAdults_Mean]";
        private const String HEALTHY_ADULTS_SD = "[HealthyAdults_SD]";
        private const String OPTION_1 = "[OPTION_2.1]";
        private const String OPTION_2 = "[OPTION_2.2]";
        private const String OPTION_3 = "[OPTION_2.3]";
        private const String END_OPTION_1 = "[END_OPTION_2.1]";
        private const String END_OPTION_2 = "[END_OPTION_2.2]";
        private const String END_OPTION_3 = "[END_OPTION_2.3]";

        public MciReportSectionHealthyAdults(MciReport mciReport, MciScore mciScore, String title,
                                             String sectionIdentifier, int index, CheckBox checkBox)
            : base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
        {
            // Example: a mean of 30, a group mean of 20 and an SD of 8 give (30 - 20) / 8 = 1.25,
            // which is written as its absolute value with "above".
            Double devMeanAllScales =
                (_mciScore.MeanAllScales - _mciReport.HealthyAdults_Mean)/_mciReport.HealthyAdults_SD;
            _mciRtfParser.ReplaceIdentifiersWithText(SD_HEALTHY_ADULTS, Util.To1DecimalPoint(Math.Abs(devMeanAllScales)));
            // Zero counts as above. A NaN result, as when the mean difference and the SD are both
            // zero, matches neither branch and leaves the placeholder in place.
            if (devMeanAllScales >= 0)
            {
                _mciRtfParser.ReplaceIdentifiersWithText(CURRENT_HEALTHY_ADULTS_ABOVE_BELOW, "above");
            }
            else if (devMeanAllScales < 0)
            {
                _mciRtfParser.ReplaceIdentifiersWithText(CURRENT_HEALTHY_ADULTS_ABOVE_BELOW, "below");
            }
            _mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_MEAN, Util.To1DecimalPoint(_mciReport.HealthyAdults_Mean));
            _mciRtfParser.ReplaceIdentifiersWithText(HEALTHY_ADULTS_SD, Util.To1DecimalPoint(_mciReport.HealthyAdults_SD));

            // Ranges: -0.75 or less keeps option 2.1, values in between keep 2.2, and 1 or more
            // keeps 2.3; e.g. 1.25 cuts 2.1 through 2.2. These single-call cuts assume the blocks
            // appear in the order 2.1, 2.2, 2.3.
            if (devMeanAllScales <= -0.75)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_2, END_OPTION_3);
            }
            else if (devMeanAllScales > -0.75 && devMeanAllScales < 1)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_1);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_3, END_OPTION_3);
            }
            else if (devMeanAllScales >= 1)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_2);
            }
            // The list is cleared first, so only these six option markers are stripped.
            _identifiersList.Clear();
            _identifiersList.Add(OPTION_1);
            _identifiersList.Add(OPTION_2);
            _identifiersList.Add(OPTION_3);
            _identifiersList.Add(END_OPTION_1);
            _identifiersList.Add(END_OPTION_2);
            _identifiersList.Add(END_OPTION_3);
            _mciRtfParser.RemoveIdentifiers(_identifiersList);
        }
    }
}
