/*
 * A Subtest carrying an item count, used to turn a raw score into a percentage.
 */
namespace VALRELIO.Contracts.Model
{
    public class MciSubtest : Subtest
    {
        private int _itemCount;

        public int ItemCount
        {
            get { return _itemCount; }
        }

        /// <summary>
        /// Returns null for null input; for example raw 14 on a 28-item subtest gives 14/28*100 =
        /// 50.
        /// </summary>
        public decimal? ConvertRawToPcent(decimal? raw)
        {
            if (raw.HasValue)
                return (raw.Value/_itemCount)*100;
            return null;
        }

        private MciSubtest() { }

        public MciSubtest(MciSubtestNames name, int itemCount)
        {
            _name = name.ToString();
            _itemCount = itemCount;
        }
    }
}
