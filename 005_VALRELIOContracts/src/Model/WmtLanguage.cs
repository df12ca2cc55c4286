/*
 * The WMT language entity. Every public constructor passes its arguments straight to Language, and
 * right-to-left stays off unless a caller asks for it.
 */
using System.Collections.ObjectModel;

namespace VALRELIO.Contracts.Model
{
    public class WmtLanguage : Language
    {
        private WmtLanguage() { }

        public WmtLanguage(string name) : base(name) { }

        public WmtLanguage(int id, string name, bool isDefault, ObservableCollection<DummyName> dummyNames,
            bool isRightToLeft = false)
            : base(id, name, isDefault, dummyNames, isRightToLeft)
        {
        }
    }
}
