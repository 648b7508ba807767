/*
 * Read-only view of a model set: it counts, enumerates, copies and compares items like an ISet
 * without changing them, and lets observers subscribe to collection and property change events.
 * Most queries come in two forms, one taking a Transaction to evaluate against.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
    public interface IReadOnlyModelSet<TItem> : IReadOnlyCollection<TItem>, INotifyCollectionChanged, INotifyPropertyChanged where TItem : IModelObject
    {
        /// <summary>
        /// Transaction-bound sequence for foreach or LINQ, which cannot call
        /// GetEnumerator(Transaction) directly.
        /// </summary>
        IEnumerable<TItem> AsEnumerableInTransaction(Transaction transaction);

        bool Contains(TItem item);

        bool Contains(TItem item, Transaction transaction);

        void CopyTo(TItem[] array, int arrayIndex);

        void CopyTo(TItem[] array, int arrayIndex, Transaction transaction);

        /// <summary>
        /// Transaction-bound counterpart of the inherited Count property.
        /// </summary>
        int GetCount(Transaction transaction);

        IEnumerator<TItem> GetEnumerator(Transaction transaction);

        /// <summary>
        /// Comparisons follow ISet semantics; the proper variants also require the two sets to
        /// differ.
        /// </summary>
        bool IsProperSubsetOf(IEnumerable<TItem> other);
        bool IsProperSubsetOf(IEnumerable<TItem> other, Transaction transaction);

        bool IsProperSupersetOf(IEnumerable<TItem> other);
        bool IsProperSupersetOf(IEnumerable<TItem> other, Transaction transaction);

        bool IsSubsetOf(IEnumerable<TItem> other);
        bool IsSubsetOf(IEnumerable<TItem> other, Transaction transaction);

        bool IsSupersetOf(IEnumerable<TItem> other);
        bool IsSupersetOf(IEnumerable<TItem> other, Transaction transaction);

        bool Overlaps(IEnumerable<TItem> other);
        bool Overlaps(IEnumerable<TItem> other, Transaction transaction);

        bool SetEquals(IEnumerable<TItem> other);
        bool SetEquals(IEnumerable<TItem> other, Transaction transaction);
    }
}
