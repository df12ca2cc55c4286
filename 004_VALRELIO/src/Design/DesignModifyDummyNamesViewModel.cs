/*
 * Holds a list of identical strings, filled once by the constructor.
 */
using System.Collections.Generic;

namespace VALRELIO.Design
{
    public class DesignModifyDummyNamesViewModel
    {
        /// <summary>
        /// A List&lt;string&gt; keeps duplicates and raises no change events, so each repeated
        /// entry is its own item, and later edits to the list are not announced to bindings.
        /// </summary>
        public List<string> DummyNames { get; set; }

        public DesignModifyDummyNamesViewModel()
        {
            // Every entry is the same text, so items can only be told apart by their position.
            DummyNames = new List<string>
                       {
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef",
                           "awef"
                       };
        }
    }
}
