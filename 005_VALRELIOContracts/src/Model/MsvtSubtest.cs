/*
 * A Subtest whose name is set directly from the given text.
 */
namespace VALRELIO.Contracts.Model
{
    public class MsvtSubtest : Subtest
    {
        private MsvtSubtest() { }

        public MsvtSubtest(string name)
        {
            _name = name;
        }
    }
}
