using System.Collections;
using System.Linq;

namespace VALRELIO.Contracts.Helpers
{
    public static class LogHelper
    {
        /// <summary>
        /// Joins the values into one log text, separated by ", "; a list among them is written
        /// as its items in brackets, and a null as "null".
        /// </summary>
        public static string GetStringFromList(params object[] values)
        {
            return string.Join(", ", values.Select(v => v == null ? "null"
                : v is IEnumerable && !(v is string) ? "[" + GetStringFromList(((IEnumerable)v).Cast<object>().ToArray()) + "]"
                : v.ToString()));
        }
    }
}
