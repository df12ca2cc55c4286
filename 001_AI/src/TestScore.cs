/*
 * Holds a test's date as text, which is "?" until it is set.
 */
namespace AI
{
    public class TestScore
    {
        public string TestDate
        {
            get { return _testDate; }
            set { _testDate = value; }
        }

        protected string _testDate = "?";
    }
}
