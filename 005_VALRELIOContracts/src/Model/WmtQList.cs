/*
 * Wraps a list of questions under a property named data.
 */
using System.Collections.Generic;


namespace VALRELIO.Contracts.Model
{
    public class WmtQList
    {
        public List<WmtQ> data { get; set; }
    }
}
