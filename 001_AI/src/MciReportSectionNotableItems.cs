/*
 * Builds the notable-items section of an MCI report from one score set. It puts an item on the
 * list when that item's per-question score is above zero. Items 16, 23 and 45 are checked first,
 * then the items of the IRM, ACB and AAB scales in the order the database returns them. Each
 * listed item becomes one line, and the joined lines replace one placeholder in the RTF template.
 * When no item qualifies, a fixed message is used instead.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace AI
{
    class MciReportSectionNotableItems : MciReportSection
    {
        //Identifiers used in RTF template document.
        private const string NOTABLE_ITEMS_LIST_IDENTIFIER = "[NotableItemsList]";

        /// <summary>
        /// Used when no line was appended, so the placeholder is never replaced by an empty string.
        /// </summary>
        private const string EMPTY_LIST_MESSAGE = "No notable items have been endorsed.";

        public string NotableItemsText
        {
            get
            {
                return _notableItemsStringBuilder.ToString();
            }
        }

        /// <summary>
        /// Filled only by the constructor. NotableItemsText returns this same text afterwards.
        /// </summary>
        private readonly StringBuilder _notableItemsStringBuilder = new StringBuilder(string.Empty);

        public MciReportSectionNotableItems(MciReport mciReport, MciScore mciScore, string title, string sectionIdentifier, int index, CheckBox checkBox)
            : base(mciReport, mciScore, title, sectionIdentifier, index, checkBox)
        {
            MciItem q16_Item = _aiGroupsDB_Mci.GetMciItemByItemNumber(16);
            MciItem q23_Item = _aiGroupsDB_Mci.GetMciItemByItemNumber(23);
            MciItem q45_Item = _aiGroupsDB_Mci.GetMciItemByItemNumber(45);
            List<MciItem> irmQuestionList = _aiGroupsDB_Mci.GetMciItemsByScale(MciItem.Scale.IRM);
            List<MciItem> acbQuestionList = _aiGroupsDB_Mci.GetMciItemsByScale(MciItem.Scale.ACB);
            List<MciItem> aabQuestionList = _aiGroupsDB_Mci.GetMciItemsByScale(MciItem.Scale.AAB);

            // A nullable score compared with 0 gives false when it is null, so unanswered items
            // are skipped.
            if (mciScore.MciPerQuestionScoresList[MciItem.ItemQNumber.Q16] > 0)
            {
                AppendItemText(q16_Item);
            }
            if (mciScore.MciPerQuestionScoresList[MciItem.ItemQNumber.Q23] > 0)
            {
                AppendItemText(q23_Item);
            }
            if (mciScore.MciPerQuestionScoresList[MciItem.ItemQNumber.Q45] > 0)
            {
                AppendItemText(q45_Item);
            }
            // There is no check against the three fixed items above. An item found there and in
            // one of these scales is appended once for each match.
            foreach (MciItem item in irmQuestionList)
            {
                // The SortedList indexer throws KeyNotFoundException if this item number has no
                // entry, for example when the score set has no per-question list.
                if (mciScore.MciPerQuestionScoresList[item.ItemNumber] > 0)
                {
                    AppendItemText(item);
                }
            }
            foreach (MciItem item in acbQuestionList)
            {
                if (mciScore.MciPerQuestionScoresList[item.ItemNumber] > 0)
                {
                    AppendItemText(item);
                }
            }
            foreach(MciItem item in aabQuestionList)
            {
                if (mciScore.MciPerQuestionScoresList[item.ItemNumber] > 0)
                {
                    AppendItemText(item);
                }
            }

            if (_notableItemsStringBuilder.Length == 0)
            {
                _notableItemsStringBuilder.AppendLine(EMPTY_LIST_MESSAGE);
            }

            _mciRtfParser.ReplaceIdentifiersWithText(NOTABLE_ITEMS_LIST_IDENTIFIER, _notableItemsStringBuilder.ToString());
        }

        private void AppendItemText(MciItem item)
        {
            // Only items with a positive score reach this method, so the "N/A" branch only matters
            // for other callers. A score of 2 gives a line such as "[scale name] Score: 2 - item
            // text".
            var score = _mciScore.MciPerQuestionScoresList[item.ItemNumber];
            string scoreText = score != null ? score.Value.ToString() : "N/A";
            string scaleName = _aiGroupsDB_Mci.GetMciScaleNameByID(item.ScaleId);
            _notableItemsStringBuilder.AppendLine("[" + scaleName + "] Score: " + scoreText + " - " + item.ItemText);
        }
    }
}
