using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.Common
{
    public static partial class CollectionExtensions
    {
        #region ////////////////  Instance Members  ////////////////

        #region // AddRange ==============================================================================

        /// <summary>
        /// Adds items one at a time through Add, so duplicate and validation rules are those of the
        /// target collection; if Add throws partway, the earlier items stay added.
        /// </summary>
        public static void AddRange<TItem>(this ICollection<TItem> self, [ValidatedNotNull] IEnumerable<TItem> collection)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(collection, nameof(collection));

            foreach (var item in collection)
                self.Add(item);
        }

        public static void AddRange([ValidatedNotNull] this IList self, [ValidatedNotNull] IEnumerable collection)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(collection, nameof(collection));
            foreach (object item in collection)
                self.Add(item);
        }

        #endregion // ==========================================================================

        #region // RemoveRange ==============================================================================

        /// <summary>
        /// Remove takes out a single occurrence per call, so each item removes at most one match
        /// and items not present are skipped.
        /// </summary>
        public static void RemoveRange<TItem>(this ICollection<TItem> self, [ValidatedNotNull] IEnumerable<TItem> collection)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(collection, nameof(collection));

            foreach (var item in collection)
                self.Remove(item);
        }

        public static void RemoveRange([ValidatedNotNull] this IList self, [ValidatedNotNull] IEnumerable collection)
        {
            Contract.RequiresNotNull(self, nameof(self));
            Contract.RequiresNotNull(collection, nameof(collection));
            foreach (object item in collection)
                self.Remove(item);
        }
        #endregion // ==========================================================================

        #region // ExceptNulls ==============================================================================

        /// <summary>
        /// This is deferred Where, so the source is read on each enumeration and never when the
        /// result is not enumerated.
        /// </summary>
        public static IEnumerable<TItem> ExceptNulls<TItem>(this IEnumerable<TItem> self) 
            where TItem : class
        {
            Contract.RequiresNotNull(self, nameof(self));

            return self.Where(item => item != null);
        }

        #endregion // ==========================================================================

        #region // GetValueOrDefault ==============================================================================

        /// <summary>
        /// For a missing key the result is default(TValue): null for reference types but 0 for int,
        /// which cannot be told apart from a stored 0.
        /// </summary>
        public static TValue? GetValueOrDefault<TKey, TValue>([ValidatedNotNull] this IDictionary<TKey, TValue> self, TKey key)
        {
            Contract.RequiresNotNull(self, nameof(self));

            self.TryGetValue(key, out var v);
            return v;
        }

        public static TValue GetValueOrFallback<TKey, TValue>([ValidatedNotNull] this IDictionary<TKey, TValue> self, TKey key, TValue fallbackValue)
        {
            Contract.RequiresNotNull(self, nameof(self));

            return self.TryGetValue(key, out var v) ? v : fallbackValue;
        }

        /// <summary>
        /// The given value is stored only when the key is absent; otherwise the existing value is
        /// returned and the argument is discarded.
        /// </summary>
        public static TValue GetOrAddValue<TKey, TValue>([ValidatedNotNull] this IDictionary<TKey, TValue> self, TKey key, TValue value)
        {
            Contract.RequiresNotNull(self, nameof(self));

            if (self.TryGetValue(key, out var v))
                return v;

            self.Add(key, value);
            return value;
        }

        /// <summary>
        /// The factory runs only on a miss and receives the key; the check then add is not atomic,
        /// so concurrent callers on a shared dictionary can race to Add and throw.
        /// </summary>
        public static TValue GetOrAddValue<TKey, TValue>([ValidatedNotNull] this IDictionary<TKey, TValue> self, TKey key, [ValidatedNotNull] Func<TKey, TValue> valueFactory)
        {
            Contract.RequiresNotNull(self, nameof(self));

            if (self.TryGetValue(key, out var v))
                return v;

            v = valueFactory(key);
            self.Add(key, v);

            return v;
        }

        /// <summary>
        /// Builds a new TValue only on a miss, so get-or-create calls for the same key return the
        /// same instance.
        /// </summary>
        public static TValue GetOrAddValue<TKey, TValue>([ValidatedNotNull] this IDictionary<TKey, TValue> self, TKey key) 
            where TValue : new()
        {
            Contract.RequiresNotNull(self, nameof(self));


            if (self.TryGetValue(key, out var v))
                return v;

            v = new TValue();
            self.Add(key, v);

            return v;
        }

        #endregion // ==========================================================================

        #region // AsObservable ==============================================================================

        /// <summary>
        /// Initialized an <see cref="ObservableLinqExpression{TItem}"/> from an <see cref="IEnumerable{TItem}"/>.
        /// </summary>
        /// <remarks>
        /// Caution: when executing the Linq query, the source enumerable will
        /// be enumerated multiple times (i.e. for each clause in the linq query).
        /// </remarks>
        public static ObservableLinqExpression<TItem>? AsObservable<TItem>(this IEnumerable<TItem> self)
        {
            // Wraps the source in a lambda rather than copying it, so later changes to the source
            // show up in the expression.
            return self == null ? null : new ObservableLinqExpression<TItem>(() => self);
        }

        #endregion // ==========================================================================

        /// <summary>
        /// Two nulls, or the same instance, compare equal; one null against a list compares
        /// unequal. A count check comes before element checks, so lists of different length return
        /// early.
        /// </summary>
        public static bool ElementEquals<TItem>(this IReadOnlyList<TItem>? self, IReadOnlyList<TItem>? other, IEqualityComparer<TItem>? comparer = null)
        {
            if (self == other)
            {
                return true;
            }

            if (self == null)
            {
                return false;
            }

            if (other == null)
            {
                return false;
            }

            var count = self.Count;
            if (other.Count != count)
            {
                return false;
            }

            // A null comparer falls back to the default equality of TItem.
            comparer ??= EqualityComparer<TItem>.Default;
            for (var i = 0; i < count; i++)
            {
                if (!comparer.Equals(self[i], other[i]))
                {
                    return false;
                }
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IEnumerable<TItem> ConcatWith<TItem>(this TItem element, IEnumerable<TItem> sequence)
        {
            // A one-element array is built so the element leads the sequence; Concat is deferred,
            // so the sequence is read only when the result is enumerated.
            return 
                new[] { element }
                .Concat(sequence);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IEnumerable<TItem> ConcatWith<TItem>(this IEnumerable<TItem> sequence, TItem element)
        {
            return
                sequence
                .Concat(new[] { element });
        }

        /// <summary>
        /// A null element returns the sequence unchanged, which can itself be null despite the
        /// non-nullable return type.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IEnumerable<TItem> ConcatWithIfNotNull<TItem>(this TItem element, IEnumerable<TItem>? sequence)
            where TItem : class
        {
            return
                element == null
                ? sequence
                : element.ConcatWith(sequence);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IEnumerable<TItem> ConcatWithIfNotNull<TItem>(this IEnumerable<TItem>? sequence, TItem element)
            where TItem : class
        {
            return
                element == null
                ? sequence
                : sequence.ConcatWith(element);
        }

        #region // BinarySearch ==============================================================================

        /// <summary>
        /// Returns the index of the first item in the array that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in array</typeparam>
        /// <param name="array">Array of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>Index of the first item with the specified value</returns>
        public static int BinarySearchIndex<TItem>([ValidatedNotNull] this TItem[] array, int value, [ValidatedNotNull] Func<TItem, int> accessor)
        {
            // Needs the array sorted ascending by accessor value. With duplicates this returns
            // whichever equal item the probe hits, not always the first one.
            Contract.RequiresNotNull(array, nameof(array));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = array.Length - 1;
            while (min <= max)
            {
                // Halving the difference instead of (min + max) / 2 keeps the midpoint from
                // overflowing int on very large bounds; with min 0 and max 9 the first probe is
                // index 4.
                index = min + ((max - min) >> 1);
                var item = array[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return index;
                }

                // A probe below the target moves the search to the upper half; equal values
                // already returned above.
                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            // An empty array gives max -1, so the loop never runs and the result is -1.
            return -1;
        }

        /// <summary>
        /// Returns the index of the first item in the array that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in array</typeparam>
        /// <typeparam name="TValue">Type of the search value</typeparam>
        /// <param name="array">Array of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>Index of the first item with the specified value</returns>
        public static int BinarySearchIndex<TItem, TValue>([ValidatedNotNull] this TItem[] array, [ValidatedNotNull] TValue value, [ValidatedNotNull] Func<TItem, TValue> accessor)
            where TValue : IComparable<TValue>
        {
            // Same search as the int version. A null accessor result makes CompareTo throw, since
            // the method is called on the accessor's value.
            Contract.RequiresNotNull(array, nameof(array));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = array.Length - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = array[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return index;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return -1;
        }

        /// <summary>
        /// Returns the first item in the array that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in array</typeparam>
        /// <param name="array">Array of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>The first item with the specified value, or null</returns>
        public static TItem? BinarySearchItem<TItem>([ValidatedNotNull] this TItem[] array, int value, [ValidatedNotNull] Func<TItem, int> accessor)
            where TItem : struct
        {
            // Returns the matching struct as a nullable, so a miss gives null instead of an index.
            Contract.RequiresNotNull(array, nameof(array));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = array.Length - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = array[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return item;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return null;
        }

        /// <summary>
        /// Returns the first item in the array that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in array</typeparam>
        /// <typeparam name="TValue">Type of the search value</typeparam>
        /// <param name="array">Array of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>The first item with the specified value, or null</returns>
        public static TItem? BinarySearchItem<TItem, TValue>([ValidatedNotNull] this TItem[] array, [ValidatedNotNull] TValue value, [ValidatedNotNull] Func<TItem, TValue> accessor)
            where TItem : struct
            where TValue : IComparable<TValue>
        {
            Contract.RequiresNotNull(array, nameof(array));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = array.Length - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = array[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return item;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return null;
        }
        
        /// <summary>
        /// Returns the index of the first item in the list that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in list</typeparam>
        /// <param name="items">List of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>Index of the first item with the specified value</returns>
        public static int BinarySearchIndex<TItem>([ValidatedNotNull] this IReadOnlyList<TItem> items, int value, [ValidatedNotNull] Func<TItem, int> accessor)
        {
            // Same search over a read-only list. The list is indexed, so access is fast only when
            // the indexer is O(1).
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = items.Count - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = items[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return index;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of the first item in the list that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in list</typeparam>
        /// <typeparam name="TValue">Type of the search value</typeparam>
        /// <param name="items">List of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>Index of the first item with the specified value</returns>
        public static int BinarySearchIndex<TItem, TValue>([ValidatedNotNull] this IReadOnlyList<TItem> items, [ValidatedNotNull] TValue value, [ValidatedNotNull] Func<TItem, TValue> accessor)
            where TValue : IComparable<TValue>
        {
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = items.Count - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = items[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return index;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return -1;
        }

        /// <summary>
        /// Returns the index of the first item in the list that satisfied the comparison method
        /// </summary>
        /// <typeparam name="TItem">Type of items in list</typeparam>
        /// <param name="items">List of items</param>
        /// <param name="comparison">Function to compare each item against</param>
        /// <returns>Index of the first item to return zero from the comparison function</returns>
        public static int BinarySearchIndex<TItem>([ValidatedNotNull] this IReadOnlyList<TItem> items, [ValidatedNotNull] Func<TItem, int> comparison)
        {
            // The comparison must return a negative value when an item lies before the target,
            // positive when after and zero on a match, matching the direction of the other
            // overloads.
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(comparison, nameof(comparison));

            var index = 0;
            var min = 0;
            var max = items.Count - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = items[index];
                var v = comparison(item);
                if (v == 0)
                {
                    return index;
                }

                if (v < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return -1;
        }

        /// <summary>
        /// Returns the first item in the list that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in list</typeparam>
        /// <param name="items">List of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>The first item with the specified value, or null</returns>
        public static TItem? BinarySearchItem<TItem>([ValidatedNotNull] this IReadOnlyList<TItem> items, int value, [ValidatedNotNull] Func<TItem, int> accessor)
            where TItem : struct
        {
            // Returns the struct itself; with duplicate keys, which equal item comes back depends
            // on where the probes land.
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = items.Count - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = items[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return item;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return null;
        }
        /// <summary>
        /// Returns the first item in the list that has the specified value.
        /// </summary>
        /// <typeparam name="TItem">Type of items in list</typeparam>
        /// <typeparam name="TValue">Type of the search value</typeparam>
        /// <param name="items">List of items</param>
        /// <param name="value">The value to be found</param>
        /// <param name="accessor">Accesses the item's value to search it by</param>
        /// <returns>The first item with the specified value, or null</returns>
        public static TItem? BinarySearchItem<TItem, TValue>([ValidatedNotNull] this IReadOnlyList<TItem> items, [ValidatedNotNull] TValue value, [ValidatedNotNull] Func<TItem, TValue> accessor)
            where TItem : struct
            where TValue : IComparable<TValue>
        {
            Contract.RequiresNotNull(items, nameof(items));
            Contract.RequiresNotNull(accessor, nameof(accessor));

            var index = 0;
            var min = 0;
            var max = items.Count - 1;
            while (min <= max)
            {
                index = min + ((max - min) >> 1);
                var item = items[index];
                var comparison = accessor(item).CompareTo(value);
                if (comparison == 0)
                {
                    return item;
                }

                if (comparison < 0)
                {
                    min = index + 1;
                    continue;
                }

                max = index - 1;
            }

            return null;
        }
        #endregion // ==========================================================================

        #endregion /////////////  Instance Members  ////////////////
    }
}
