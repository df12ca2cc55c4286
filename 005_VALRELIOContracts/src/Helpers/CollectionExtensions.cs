/*
 * Small sequence helpers: wrapping a sequence in an ObservableCollection and picking one of its
 * items at random.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace VALRELIO.Contracts.Helpers
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// One Random serves every call, so calls made in quick succession do not share a
        /// time-based seed.
        /// </summary>
        private static readonly Random _random = new Random();

        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source)
        {
            return new ObservableCollection<T>(source);
        }

        /// <summary>
        /// One item of the list, taken at random.
        /// </summary>
        public static T PickRandom<T>(this IEnumerable<T> source)
        {
            var list = source.ToList();
            // The source is read into a list first; an empty source makes Next(0) return 0, and
            // list[0] then throws.
            return list[_random.Next(list.Count)];
        }
    }
}
