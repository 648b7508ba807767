using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Cloud
{
    /// <summary>
    ///   Hilfsmethoden für <code>IEnumerable&lt;CloudItem&gt;</code>.
    /// </summary>
    public static class CloudItemExtensions
    {
        /// <summary>
        ///   Sortiert die Items nach ihrer Gewichtung (= Anzahl Vorkommen).
        /// </summary>
        public static IOrderedEnumerable<T> SortByOccurences<T>(this IEnumerable<T> items, bool sortAscending)
            where T : CloudItem
        {
            // OrderBy is stable, so items with equal weight keep their input order in both
            // directions; the result is lazy and re-sorts on every enumeration.
            return sortAscending ? items.OrderBy(item => item.Weight) : items.OrderByDescending(item => item.Weight);
        }

        /// <summary>
        ///   Sortiert die Items alphabetisch.
        /// </summary>
        public static IOrderedEnumerable<T> SortAlphabetical<T>(this IEnumerable<T> items, bool sortAscending)
            where T : CloudItem
        {
            // Uses the current culture's default string comparison, so the alphabetical order can
            // change with the user's culture settings.
            return sortAscending ? items.OrderBy(item => item.Text) : items.OrderByDescending(item => item.Text);
        }

        /// <summary>
        ///   Sortiert die Items nach der Anzahl Zeichen.
        /// </summary>
        public static IOrderedEnumerable<T> SortByCharacterCount<T>(this IEnumerable<T> items, bool sortAscending)
            where T : CloudItem
        {
            // Count() counts UTF-16 chars, not user-perceived characters, so a surrogate pair
            // counts as two.
            return sortAscending
                       ? items.OrderBy(item => item.Text.Count())
                       : items.OrderByDescending(item => item.Text.Count());
        }

        /// <summary>
        ///   Zählt für gleiche Terme das “Weight“ auf, die gruppierten Terme bleiben unberüchsichtigt.
        /// </summary>
        /// <param name="terms"><code>IEnumerable&lt;string&gt;</code> zu zählender Terme</param>
        /// <returns><code>IEnumerable&lt;CloudItem&gt;</code> der groupierten und gezählten Terme</returns>
        public static IEnumerable<CloudItem> CountOccurences(this IEnumerable<string> terms)
        {
            // Grouping ignores case under the invariant culture, so "Daten" and "daten" become one
            // item; the first spelling seen becomes the item's text. Example: ["A", "a", "b"]
            // gives A with 2 and b with 1.
            return terms.GroupBy(term => term, (term, equivalentTerms) => new CloudItem(term, equivalentTerms.Count()),
                                 StringComparer.InvariantCultureIgnoreCase).Cast<CloudItem>();
        }

        /// <summary>
        ///  Filtert die Items nach einem minimalen Weight.
        /// </summary>
        /// <param name="items">Items</param>
        /// <param name="weight">Minimaler Weight</param>
        /// <returns>Gefilterte Items</returns>
        public static IEnumerable<CloudItem> FilterMinWeight(this IEnumerable<CloudItem> items, int weight)
        {
            // The bound is inclusive: with weight 3, an item of weight 3 is kept. A weight of zero
            // or less keeps every item whose weight is not negative.
            return items.Where(item => item.Weight >= weight);
        }
    }
}
