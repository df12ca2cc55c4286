using System;
using System.Linq;

namespace Licensing.Extensions
{
    /// <summary>
    /// The encoding of the encryption key in the licence's key files and registry value: the
    /// characters are put in an order drawn from the seed, and DeShuffle puts them back.
    /// </summary>
    public static class StringExtensions
    {
        public static string Shuffle(this string str, int seed)
        {
            int[] order = GetOrder(str.Length, seed);
            char[] shuffled = new char[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                shuffled[i] = str[order[i]];
            }
            return new string(shuffled);
        }

        public static string DeShuffle(this string str, int seed)
        {
            int[] order = GetOrder(str.Length, seed);
            char[] original = new char[str.Length];
            for (int i = 0; i < str.Length; i++)
            {
                original[order[i]] = str[i];
            }
            return new string(original);
        }

        private static int[] GetOrder(int length, int seed)
        {
            int[] order = Enumerable.Range(0, length).ToArray();
            var random = new Random(seed);
            for (int i = length - 1; i > 0; i--)
            {
                int j = random.Next(i + 1);
                int swap = order[i];
                order[i] = order[j];
                order[j] = swap;
            }
            return order;
        }
    }
}
