/*
 * Immutable description of one MCI question: its number, the int id of the scale it counts toward
 * and its text, all fixed by the constructor and exposed read-only.
 */
namespace AI
{
    public class MciItem
    {
        /// <summary>
        /// Numbering starts at 1, so (int)Q1 is 1 and (int)Q58 is 58; the cast gives the question
        /// number itself, 58 values in all.
        /// </summary>
        public enum ItemQNumber
        {
            Q1 = 1,
            Q2,
            Q3,
            Q4,
            Q5,
            Q6,
            Q7,
            Q8,
            Q9,
            Q10,
            Q11,
            Q12,
            Q13,
            Q14,
            Q15,
            Q16,
            Q17,
            Q18,
            Q19,
            Q20,
            Q21,
            Q22,
            Q23,
            Q24,
            Q25,
            Q26,
            Q27,
            Q28,
            Q29,
            Q30,
            Q31,
            Q32,
            Q33,
            Q34,
            Q35,
            Q36,
            Q37,
            Q38,
            Q39,
            Q40,
            Q41,
            Q42,
            Q43,
            Q44,
            Q45,
            Q46,
            Q47,
            Q48,
            Q49,
            Q50,
            Q51,
            Q52,
            Q53,
            Q54,
            Q55,
            Q56,
            Q57,
            Q58
        }

        /// <summary>
        /// Nine scales numbered 0 (GMP) to 8 (AAB), in the same order as the V_ placeholders in
        /// MciReport.
        /// </summary>
        public enum Scale
        {
            GMP,
            NIP,
            VSMP,
            VMP,
            PIM,
            MIW,
            IRM,
            ACB,
            AAB
        }

        private readonly ItemQNumber _itemNumber;
        public ItemQNumber ItemNumber
        {
            get { return _itemNumber; }
        }

        private readonly string _itemText;
        public string ItemText
        {
            get { return _itemText; }
        }

        private readonly int _scaleId;
        public int ScaleId
        {
            get { return _scaleId; }
        }

        public MciItem(ItemQNumber itemNumber, int scaleId, string itemText)
        {
            _itemNumber = itemNumber;
            _scaleId = scaleId;
            _itemText = itemText;
        }

        /// <summary>
        /// Returns object's default, the full type name AI.MciItem, not the item text or number.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}
