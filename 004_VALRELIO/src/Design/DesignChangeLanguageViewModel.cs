/*
 * Supplies a fixed list of language objects and does nothing else: the constructor fills Languages
 * once, and no other code in the class reads or changes it. Each entry is a WmtLanguage built with
 * the same two false flags and its own new, empty ObservableCollection<DummyName>, so the entries
 * differ only by id and name.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.ViewModel;

namespace VALRELIO.Design
{
    /// <summary>
    /// Plain class with no base type and no change notification, so a consumer sees Languages as it
    /// stands at the moment it reads the property.
    /// </summary>
    public class DesignChangeLanguageViewModel
    {
        /// <summary>
        /// Typed as List&lt;Language&gt; while holding WmtLanguage instances, so WmtLanguage must
        /// be assignable to Language. The public setter lets callers swap the whole list, and
        /// because List&lt;T&gt; raises no collection events, items added or removed later are not
        /// announced to bindings.
        /// </summary>
        public List<Language> Languages { get; set; }

        public DesignChangeLanguageViewModel()
        {
            // Ids run in order from 1 to 29, so there are 29 entries. Ids 1 to 17 share the name
            // LangName, while ids 18 to 29 append their id (LangName18 and so on), so only the
            // later entries can be told apart by name. Each entry gets its own empty collection
            // rather than sharing one.
            Languages = new List<Language>
                        {
                            new WmtLanguage(1, "LangName", false, new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(2, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(3, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(4, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(5, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(6, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(7, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(8, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(9, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(10, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(11, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(12, "LangName", false, new ObservableCollection<DummyName>(), false), 
                            new WmtLanguage(13, "LangName", false, new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(14, "LangName", false, new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(15, "LangName", false, new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(16, "LangName", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(17, "LangName", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(18, "LangName18", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(19, "LangName19", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(20, "LangName20", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(21, "LangName21", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(22, "LangName22", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(23, "LangName23", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(24, "LangName24", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(25, "LangName25", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(26, "LangName26", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(27, "LangName27", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(28, "LangName28", false,new ObservableCollection<DummyName>(), false),
                            new WmtLanguage(29, "LangName29", false,new ObservableCollection<DummyName>(), false)
                        };
        }
    }
}
