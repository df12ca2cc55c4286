using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace VALRELIO.Contracts.Helpers
{
    /// <summary>
    /// Contains some extensions to string that are generally helpful
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// Converts a byte array to hex string
        /// </summary>
        /// <param name="bytes">byte array</param>
        /// <returns>hex string</returns>
        public static string ToHex(this byte[] bytes)
        {
            // BitConverter yields "0A-FF"; removing the dashes gives upper-case "0AFF".
            return BitConverter.ToString(bytes).Replace("-", "");
        }

        /// <summary>
        /// Replaces a string with the exact length...
        /// </summary>
        public static string ReplaceAtWithExactLength(this string str, int index, int exactLength, string replace)
        {
            // Length is kept: "abcdef".ReplaceAtWithExactLength(1, 2, "XYZ") gives "aXYdef", with
            // extra characters dropped.
            if (replace.Length < exactLength)
                throw new ArgumentException("replace string must have a minimum of 'exactLength' # of characters");

            return str.Remove(index, exactLength).Insert(index, replace.Substring(0, exactLength));
        }
        /// <summary>
        /// Changes a tFileName to a friendly file name... such as PatientSM08 becomes Patient SM08
        /// </summary>
        public static string ToFriendlyString(this string str)
        {
            // The first pass splits a capital run from a following capitalised word ("HTMLFile" ->
            // "HTML File"). The second splits after any lowercase letter ("PatientSM08" ->
            // "Patient SM08").
            return Regex.Replace(Regex.Replace(str, @"(\P{Ll})(\P{Ll}\p{Ll})", "$1 $2"), @"(\p{Ll})(\P{Ll})", "$1 $2");
        }

        /// <summary>
        /// Removes the specified suffix from the end of the specified string.
        /// </summary>
        public static string RemoveFromEnd(this string s, string suffix)
        {
            // An empty suffix returns s unchanged. EndsWith(string) compares using the current
            // culture.
            if (!s.EndsWith(suffix)) return s;

            return s.Substring(0, s.Length - suffix.Length);
        }

        /// <summary>
        /// Enables searching with culture
        /// </summary>
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // A null source gives false rather than throwing, and an empty toCheck gives true.
            return source?.IndexOf(toCheck, comp) >= 0;
        }
    }
}
