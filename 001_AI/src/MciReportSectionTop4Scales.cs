/*
 * Fills one report section's template text with the scales whose z-score against the healthy
 * non-psychiatric adult group is 1 or higher. After the base class is set up, the constructor
 * writes each of the nine group z-scores onto its scale in the score object, gathers the
 * qualifying scales and orders them with MciScale.CompareByZScore followed by a reversal. It then
 * fills placeholders in the text held by _mciRtfParser with the total count, the acronyms and
 * descriptions of at most four scales, and how many of those are implausibility scales. It keeps
 * one of three optional passages according to the count and finally strips the leftover markers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AI
{
    internal class MciReportSectionTop4Scales : MciReportSection
    {
        /// <summary>
        /// Placeholders in the section text, each replaced by a value computed in the constructor.
        /// </summary>
        private const string COUNT_SCALES_ABOVE = "[CountScalesAbove]";
        private const string SCALE_ACRONYMS_ABOVE = "[ScaleAcronymsAbove]";
        private const string SCALES_ABOVE_DESCRIPTION = "[ScalesAboveDescription]";
        private const string COUNT_IMPLAUSIBLE_SCALES_ABOVE = "[CountImplausibleScalesAbove]";

        /// <summary>
        /// Start and end markers of three alternative passages; the constructor removes two of
        /// them, leaving the one that matches how many scales reach the threshold.
        /// </summary>
        private const string OPTION_1 = "[OPTION_6.1]";
        private const string OPTION_2 = "[OPTION_6.2]";
        private const string OPTION_3 = "[OPTION_6.3]";
        private const string END_OPTION_1 = "[END_OPTION_6.1]";
        private const string END_OPTION_2 = "[END_OPTION_6.2]";
        private const string END_OPTION_3 = "[END_OPTION_6.3]";

        /// <summary>
        /// Caps how many scales appear in the acronym and description text; the count placeholder
        /// still gets the full number.
        /// </summary>
        private const int MAX_NUM_SCALES = 4;

        /// <summary>
        /// Counts implausibility scales among the listed scales only (at most four), not the whole
        /// list.
        /// </summary>
        private readonly int _countImplausibleScalesAbove;

        private System.Text.StringBuilder _scaleAcronymsAboveStrBuilder = new System.Text.StringBuilder();
        private System.Text.StringBuilder _scalesAboveDescriptionStrBuilder = new System.Text.StringBuilder();

        private readonly List<MciScale> _mciScalesAboveList = new List<MciScale>();
        private readonly MciScale[] _mciScalesAboveArray = new MciScale[MAX_NUM_SCALES];

        public MciReportSectionTop4Scales(MciReport mciReport, MciScore mciScore, string title,
            string sectionIdentifier, int index, CheckBox checkBox)
            : base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
        {
            _mciScalesAboveList.Clear();

            // Indices 0 to 8 of ZScores map to the nine scales in this fixed order. Each z-score
            // is stored on its scale whether or not it reaches the inclusive threshold of 1.
            _mciScore.GMP_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[0];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[0] >= 1d)
                _mciScalesAboveList.Add(_mciScore.GMP_Scale);

            _mciScore.NIP_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[1];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[1] >= 1d)
                _mciScalesAboveList.Add(_mciScore.NIP_Scale);

            _mciScore.VSMP_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[2];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[2] >= 1d)
                _mciScalesAboveList.Add(_mciScore.VSMP_Scale);

            _mciScore.VMP_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[3];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[3] >= 1d)
                _mciScalesAboveList.Add(_mciScore.VMP_Scale);

            _mciScore.PIM_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[4];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[4] >= 1d)
                _mciScalesAboveList.Add(_mciScore.PIM_Scale);

            _mciScore.MIW_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[5];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[5] >= 1d)
                _mciScalesAboveList.Add(_mciScore.MIW_Scale);

            _mciScore.IRM_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[6];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[6] >= 1d)
                _mciScalesAboveList.Add(_mciScore.IRM_Scale);

            _mciScore.ACB_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[7];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[7] >= 1d)
                _mciScalesAboveList.Add(_mciScore.ACB_Scale);

            _mciScore.AAB_Scale.ZScore = _mciReport.GroupHealthyAdultsNonPsych.ZScores[8];
            if (_mciReport.GroupHealthyAdultsNonPsych.ZScores[8] >= 1d)
                _mciScalesAboveList.Add(_mciScore.AAB_Scale);

            // Sorting and then reversing gives the opposite of the comparer's order, and the
            // listed scales are taken from the start of the reversed list.
            _mciScalesAboveList.Sort(MciScale.CompareByZScore);
            _mciScalesAboveList.Reverse();

            _mciRtfParser.ReplaceIdentifiersWithText(COUNT_SCALES_ABOVE, _mciScalesAboveList.Count.ToString());

            // The index parameter has already been passed to the base constructor and is reused
            // here as the loop position.
            index = 0;
            foreach (MciScale mciScale in _mciScalesAboveList)
            {
                if (index >= MAX_NUM_SCALES)
                    break;

                if (mciScale is MciImplausibleScale)
                    _countImplausibleScalesAbove++;

                _scaleAcronymsAboveStrBuilder.Append(mciScale.Acronym);

                // A separator follows each listed acronym except the last one shown. With six
                // scales, positions 0 to 2 get ", " and position 3 does not, giving "A, B, C, D";
                // with two scales the result is "A, B".
                if ((index < _mciScalesAboveList.Count - 1) && (index < 3))
                    _scaleAcronymsAboveStrBuilder.Append(", ");

                _scalesAboveDescriptionStrBuilder.AppendLine(mciScale.Description + " (" + mciScale.Acronym + ").");

                index++;
            }

            // A count of 0 keeps option 1, a count of 1 to 3 keeps option 2, and a count of 4 or
            // more keeps option 3.
            if (_mciScalesAboveList.Count == 0)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_2, END_OPTION_2);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_3, END_OPTION_3);
            }
            else if (_mciScalesAboveList.Count < 4)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_1);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_3, END_OPTION_3);
            }
            else if (_mciScalesAboveList.Count >= 4)
            {
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_1, END_OPTION_1);
                _mciRtfParser.RemoveTextBetweenIdentifiersOnce(OPTION_2, END_OPTION_2);
            }

            _mciRtfParser.ReplaceIdentifiersWithText(SCALE_ACRONYMS_ABOVE, _scaleAcronymsAboveStrBuilder.ToString());
            _mciRtfParser.ReplaceIdentifiersWithText(SCALES_ABOVE_DESCRIPTION, _scalesAboveDescriptionStrBuilder.ToString());
            _mciRtfParser.ReplaceIdentifiersWithText(COUNT_IMPLAUSIBLE_SCALES_ABOVE, _countImplausibleScalesAbove.ToString());

            // Once the substitutions are done, the leftover placeholder and option markers are
            // removed, including the markers around the passage that was kept.
            _identifiersList.Clear();
            _identifiersList.Add(COUNT_SCALES_ABOVE);
            _identifiersList.Add(SCALE_ACRONYMS_ABOVE);
            _identifiersList.Add(SCALES_ABOVE_DESCRIPTION);
            _identifiersList.Add(COUNT_IMPLAUSIBLE_SCALES_ABOVE);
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
