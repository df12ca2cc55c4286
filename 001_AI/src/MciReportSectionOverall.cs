/*
 * Chooses which one of six alternative text blocks in the MCI report's RTF template to keep. The
 * choice depends on how close the mean of all MCI scales is to six reference means. Each reference
 * mean is paired with a WMT score-range label. The constructor refills the range list, finds the
 * nearest reference mean and writes that range's label into the template. It then deletes every
 * option block except the matching one, and finally removes all the option markers. The chosen
 * range stays readable through ClosestWmtScoreRange.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AI
{
    class MciReportSectionOverall : MciReportSection
    {
        public WmtScoreRange ClosestWmtScoreRange { get { return _closestWmtScoreRange; } }

        private WmtScoreRange _closestWmtScoreRange;

        //Identifiers used in RTF template document.
        private const string WMT_SCORE_RANGE = "[WmtScoreRange]";

        /// <summary>
        /// The removals below assume the template holds the blocks in order 1.1 to 1.6, each one
        /// between OPTION_n and END_OPTION_n. One removal can then span from the start of one block
        /// to the end of a later one.
        /// </summary>
        private const string OPTION_1 = "[OPTION_1.1]";
        private const string OPTION_2 = "[OPTION_1.2]";
        private const string OPTION_3 = "[OPTION_1.3]";
        private const string OPTION_4 = "[OPTION_1.4]";
        private const string OPTION_5 = "[OPTION_1.5]";
        private const string OPTION_6 = "[OPTION_1.6]";

        private const string END_OPTION_1 = "[END_OPTION_1.1]";
        private const string END_OPTION_2 = "[END_OPTION_1.2]";
        private const string END_OPTION_3 = "[END_OPTION_1.3]";
        private const string END_OPTION_4 = "[END_OPTION_1.4]";
        private const string END_OPTION_5 = "[END_OPTION_1.5]";
        private const string END_OPTION_6 = "[END_OPTION_1.6]";

        /// <summary>
        /// Static, so all instances share it. Each constructor clears and refills it before
        /// searching it.
        /// </summary>
        private static List<WmtScoreRange> WmtScoreRangeList = new List<WmtScoreRange>();

        public MciReportSectionOverall(MciReport mciReport, MciScore mciScore, string title, string sectionIdentifier, int index, CheckBox checkBox)
            : base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
        {
            WmtScoreRangeList.Clear();

            // The reference means rise as the range labels fall: 29.9 goes with "91-100" and 61.7
            // with "<51".
            WmtScoreRange _91_100 = new WmtScoreRange(29.9, "91-100");
            WmtScoreRange _81_90 = new WmtScoreRange(32.0, "81-90");
            WmtScoreRange _71_80 = new WmtScoreRange(39.3, "71-80");
            WmtScoreRange _61_70 = new WmtScoreRange(46.3, "61-70");
            WmtScoreRange _51_60 = new WmtScoreRange(53.6, "51-60");
            WmtScoreRange _Less_51 = new WmtScoreRange(61.7, "<51");

            WmtScoreRangeList.Add(_91_100);
            WmtScoreRangeList.Add(_81_90);
            WmtScoreRangeList.Add(_71_80);
            WmtScoreRangeList.Add(_61_70);
            WmtScoreRangeList.Add(_51_60);
            WmtScoreRangeList.Add(_Less_51);

            // Example: a mean of 35.0 is 5.1 from 29.9, 3.0 from 32.0 and 4.3 from 39.3, so
            // "81-90" is chosen.
            FindClosestMean();

            // Relies on FindClosestMean having set the field. If the mean were NaN, no difference
            // would compare below MaxValue, the field would stay null and this line would throw.
            _mciRtfParser.ReplaceIdentifiersWithText(WMT_SCORE_RANGE, _closestWmtScoreRange.ScoreRange);

            // The chosen range is one of the six local objects, so the branch that runs is the one
            // for the object the search picked.
            if (_closestWmtScoreRange.Equals(_91_100))
            {
                // Keeps block 1.1 by deleting from the start of 1.2 through the end of 1.6.
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_2, END_OPTION_6);
            }
            else if (_closestWmtScoreRange.Equals(_81_90))
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_1);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_3, END_OPTION_6);
            }
            else if (_closestWmtScoreRange.Equals(_71_80))
            {
                // The middle cases delete the run before and the run after the kept block. Here
                // 1.1–1.2 and 1.4–1.6 go, which leaves 1.3.
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_2);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_4, END_OPTION_6);
            }
            else if (_closestWmtScoreRange.Equals(_61_70))
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_3);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_5, END_OPTION_6);
            }
            else if (_closestWmtScoreRange.Equals(_51_60))
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_4);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_6, END_OPTION_6);
            }
            else if (_closestWmtScoreRange.Equals(_Less_51))
            {
                // Keeps block 1.6 by deleting 1.1 through 1.5.
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_5);
            }

            // Cleared first so that only these twelve markers are removed. The markers around the
            // kept block were left in place by the removals above and are stripped here.
            _identifiersList.Clear();
            _identifiersList.Add(OPTION_1);
            _identifiersList.Add(OPTION_2);
            _identifiersList.Add(OPTION_3);
            _identifiersList.Add(OPTION_4);
            _identifiersList.Add(OPTION_5);
            _identifiersList.Add(OPTION_6);
            _identifiersList.Add(END_OPTION_1);
            _identifiersList.Add(END_OPTION_2);
            _identifiersList.Add(END_OPTION_3);
            _identifiersList.Add(END_OPTION_4);
            _identifiersList.Add(END_OPTION_5);
            _identifiersList.Add(END_OPTION_6);

            _mciRtfParser.RemoveIdentifiers(_identifiersList);
        }

        /// <summary>
        /// The search uses strict "&lt;", so on equal distances the range earlier in the list wins.
        /// The result is stored in the field, and the constructor does not use the returned value.
        /// </summary>
        private WmtScoreRange FindClosestMean()
        {
            WmtScoreRange wmtScoreRange = null;

            double closest = Double.MaxValue;

            foreach (WmtScoreRange range in WmtScoreRangeList)
            {
                double difference = Math.Abs(_mciScore.MeanAllScales - range.MeanMci);
                if (difference < closest)
                {
                    wmtScoreRange = range;
                    closest = difference;
                }
            }

            _closestWmtScoreRange = wmtScoreRange;

            return wmtScoreRange;
        }
    }
}
