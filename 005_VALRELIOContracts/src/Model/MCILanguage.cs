/*
 * A Language subtype that outside code can create only by giving a name.
 */
namespace VALRELIO.Contracts.Model
{
    public class MciLanguage : Language
    {
        private MciLanguage() { }

        public MciLanguage(string name) : base(name) { }
    }
}
