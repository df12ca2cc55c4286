/*
 * A WMT subtest identified by a WmtSubtestNames value.
 */
namespace VALRELIO.Contracts.Model
{
    public class WmtSubtest : Subtest
    {
        private WmtSubtestNames _subtestName;
        public WmtSubtestNames SubtestName
        {
            get { return _subtestName; }
            // The setter also writes the inherited _name, so Name follows the last value set; for
            // example, IR gives "IR".
            set
            {
                _subtestName = value;
                _name = value.ToString();
            }
        }

        private WmtSubtest() { }

        public WmtSubtest(WmtSubtestNames name)
        {
            SubtestName = name;
        }
    }
}
