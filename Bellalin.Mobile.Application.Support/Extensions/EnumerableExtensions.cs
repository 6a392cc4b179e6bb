using System;
using System.Collections.Generic;
using System.Linq;

namespace Bellalin.Mobile.Application.Support.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();

        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> items) => items != null && items.Any();

        /// <summary>
        /// True when the sequence is not null and an item matches; a null sequence gives false.
        /// </summary>
        public static bool TryAny<T>(this IEnumerable<T> items, Func<T, bool> predicate) => items != null && items.Any(predicate);

        /// <summary>
        /// The name other callers give TryAny.
        /// </summary>
        public static bool IsNotNullOrEmpty<T>(this IEnumerable<T> items, Func<T, bool> predicate) => items.TryAny(predicate);

        /// <summary>
        /// True, with the item, only when exactly one item matches; no match and more than one
        /// match both give false and the default value.
        /// </summary>
        public static bool TrySingle<T>(this IEnumerable<T> items, out T item, Func<T, bool> predicate = null)
        {
            item = default(T);
            if (items == null)
            {
                return false;
            }

            var matches = (predicate == null ? items : items.Where(predicate)).Take(2).ToList();
            if (matches.Count != 1)
            {
                return false;
            }

            item = matches[0];
            return true;
        }

        /// <summary>
        /// Adds the item that create builds; when building it throws, onError gets the exception
        /// and nothing is added.
        /// </summary>
        public static void TryAdd<T>(this ICollection<T> collection, Func<T> create, Action<Exception> onError = null)
        {
            try
            {
                collection.Add(create());
            }
            catch (Exception ex)
            {
                onError?.Invoke(ex);
            }
        }

        /// <summary>
        /// Adds the items when both the collection and the items exist.
        /// </summary>
        public static void TryAddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection == null || items == null)
            {
                return;
            }

            foreach (var item in items.ToList())
            {
                collection.Add(item);
            }
        }
    }
}
