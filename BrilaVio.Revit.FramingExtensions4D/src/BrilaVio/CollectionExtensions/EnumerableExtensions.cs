using System;
using System.Collections.Generic;

namespace BrilaVio.CollectionExtensions
{
    /// <summary>
    /// Extension methods for sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs action on every item, in order.
        /// </summary>
        public static void ForEachExt<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }
    }
}
