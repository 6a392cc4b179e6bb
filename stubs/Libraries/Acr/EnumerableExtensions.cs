// Stand-in for the Acr.Collections enumerable extensions (the Acr.Collections package is not served
// here). Written from this repository's callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acr.Collections
{
    public static class EnumerableExtensions
    {
        /// <summary>True when the sequence holds no items.</summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source) => !source.Any();

        /// <summary>Runs the action on each item with its position.</summary>
        public static void Each<T>(this IEnumerable<T> source, Action<int, T> action)
        {
            var index = 0;
            foreach (var item in source)
            {
                action(index++, item);
            }
        }
    }
}
