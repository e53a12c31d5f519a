/*
 * Two LINQ-style extension helpers for filtering sequences.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Libra.Core.Common
{
    public static class LinqExtensions
    {
        /// <summary>
        /// A null source yields an empty list instead of throwing; otherwise null elements are
        /// filtered lazily.
        /// </summary>
        public static IEnumerable<T> RemoveNulls<T>(this IEnumerable<T> linqResult) where T : class
        {
            return linqResult != null ? linqResult.Where(l => l != null) : new List<T>();
        }

        /// <summary>
        /// Lazily yields the first element seen for each key, using the key type's default
        /// equality, and skips later duplicates. For example, keys 1, 2, 1 keep only the first two
        /// elements.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey> (
            this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
                if (seenKeys.Add(keySelector(element)))
                    yield return element;
        }
    }
}
