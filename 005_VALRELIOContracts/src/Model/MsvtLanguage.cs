/*
 * A Language subtype for MSVT results, built from a name.
 */
namespace VALRELIO.Contracts.Model
{
    public class MsvtLanguage : Language
    {
        private MsvtLanguage() { }

        public MsvtLanguage(string name) : base(name) { }
    }
}
