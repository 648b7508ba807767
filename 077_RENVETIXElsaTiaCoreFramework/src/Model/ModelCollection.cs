/*
 * Implements a set of model objects, compared by reference identity, that can be read and changed
 * either directly or through a transaction. Direct changes go to the live Contents set and raise
 * property and collection change notifications. Transactional changes go to a per-transaction
 * TransactionalData copy that the transaction enlists, and they reach the live set only when the
 * root transaction commits through SetContents. Nested transactions start from a clone of the
 * outer transaction's copy and hand it back to the outer transaction on commit. Prepare registers
 * an undo command that restores the pre-commit contents through the same enlistment path.
 */
namespace RENVETIX.ElsaTia.CoreFramework.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using RENVETIX.ElsaTia.Common;
    using RENVETIX.ElsaTia.Common.Collections;
    using RENVETIX.ElsaTia.CoreFramework.Collections;
    using RENVETIX.ElsaTia.CoreFramework.Transactions;

    /// <summary>
    /// Derived classes supply the AddedItem and RemovedItem hooks, which run on every add, remove
    /// and clear, both direct and transactional.
    /// </summary>
    public abstract class ModelCollection<TItem> : ModelCollectionBase, IModelSet<TItem>
        where TItem : class, IModelObject
    {
        /// <summary>
        /// A static field is shared by every instance of the same closed generic type, so every new
        /// collection starts out pointing at this one empty set; it must never be mutated, which
        /// ContentsForWrite enforces by swapping in a private set first.
        /// </summary>
        private static readonly HashSet<TItem> EmptyContents = new HashSet<TItem>(IdentityComparer<TItem>.Default);
        /// <summary>
        /// Taken only by SetContents to serialize commits that replace Contents; being static, it
        /// is shared by all collections of the same item type.
        /// </summary>
        private static readonly object SharedSyncLock = new object();

        /// <summary>
        /// The live committed contents. It starts as the shared EmptyContents and is replaced by a
        /// private set on the first write, by LoadContents, or by a root transaction commit.
        /// </summary>
        private HashSet<TItem> Contents = EmptyContents;
        /// <summary>
        /// Cached array view of Contents returned by GetListContents; it is rebuilt whenever
        /// ListContentstVersion no longer matches Version.
        /// </summary>
        private TItem[] ListContents = Array.Empty<TItem>();
        private int ListContentstVersion;

        protected abstract void AddedItem(
            HashSet<TItem> contents,
            TItem item,
            Transaction transaction,
            bool added);

        protected abstract void RemovedItem(
            HashSet<TItem> contents,
            TItem item,
            Transaction transaction,
            bool removed);

        public ModelCollection()
        {
        }

        /// <summary>
        /// Duplicates in the source collapse, because the identity comparer treats two distinct
        /// objects as different even when their properties are equal. The AddedItem hook is not
        /// called here, and no change notifications are raised apart from ContentsChanged.
        /// </summary>
        public ModelCollection(IEnumerable<TItem> collection)
            : this()
        {
            Contents = new HashSet<TItem>(collection, Comparer);
            ContentsChanged();
        }

        /// <summary>
        /// May return the shared EmptyContents, so callers must only read from it.
        /// </summary>
        protected HashSet<TItem> ContentsForRead
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return Contents;
            }
        }

        /// <summary>
        /// The first write to an instance that still points at EmptyContents gets a fresh private
        /// set, so the shared empty set stays empty for every other instance.
        /// </summary>
        protected HashSet<TItem> ContentsForWrite
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return Contents == EmptyContents
                    ? MakeContentsWritable()
                    : Contents;
            }
        }

        #region IModelSet<TItem> Members

        public bool Add(TItem item)
        {
            return Add(item, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// With a transaction the item goes only into that transaction's copy and no notifications
        /// are raised; without one it goes into the live set, and the three notifications fire only
        /// when the item was actually new.
        /// </summary>
        public bool Add(TItem item, Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .Add(item);
            }

            var result = AddItem(ContentsForWrite, item, transaction: null);
            if (result)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Add, item);
            }

            return result;
        }

        public void ExceptWith(IEnumerable<TItem> other)
        {
            ExceptWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Each item of other is removed one by one through Remove, so the RemovedItem hook and
        /// per-item notifications fire for every item that was present.
        /// </summary>
        public void ExceptWith(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var count = GetCount(transaction);
            if (count == 0)
            {
                return;
            }

            // this == other -> remove everything
            if (other as ModelCollection<TItem> == this)
            {
                Clear(transaction);
                return;
            }

            // A ModelCollection is read through the same transaction, so its transactional view,
            // not its committed one, is subtracted.
            var otherEnumerable = other is ModelCollection<TItem>
                ? ((ModelCollection<TItem>)other).AsEnumerableInTransaction(transaction)
                    : other;
            foreach (var item in otherEnumerable)
            {
                Remove(item, transaction);
            }
        }

        public void IntersectWith(IEnumerable<TItem> other)
        {
            IntersectWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Keeps only items that are also in other. For example, this {a,b,c} with other [b,d]
        /// gives keep {b}, and RemoveWhere removes a and c.
        /// </summary>
        public void IntersectWith(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var count = GetCount(transaction);
            if (count == 0)
            {
                return;
            }

            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                // set.IntersectWith(set) -> no change
                return;
            }

            IEnumerable<TItem> otherEnumerable;
            if (otherCollection != null)
            {
                var otherCount = otherCollection.GetCount(transaction);
                if (otherCount == 0)
                {
                    // set.IntersectWith(emptySet) -> empty set
                    Clear(transaction);
                    return;
                }

                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
            }
            else
            {
                // Any() enumerates the first element of other, so a single-pass sequence would be
                // partly consumed before the main loop below.
                if (!other.Any())
                {
                    // set.IntersectWith(emptyEnumerable) -> empty set
                    Clear(transaction);
                    return;
                }

                otherEnumerable = other;
            }

            // Remove all items, that are not also in other
            var keep = new HashSet<TItem>(otherEnumerable.Where(item => Contains(item, transaction)), Comparer);
            RemoveWhere(item => !keep.Contains(item), transaction);
        }

        public bool IsProperSubsetOf(IEnumerable<TItem> other)
        {
            return IsProperSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// True when every item of this set is in other and other has at least one extra distinct
        /// item. For example, this {a,b} with other {a,b,c} gives count 2, equalCount 2, otherCount
        /// 3, so the result is true; with other {a,c,d}, equalCount is 1 and the result is false.
        /// </summary>
        public bool IsProperSubsetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // set.IsProperSubsetOf(set) -> false
            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                return false;
            }

            IEnumerable<TItem> otherEnumerable;
            var count = GetCount(transaction);
            if (otherCollection != null)
            {
                // A proper subset must be strictly smaller, so an equal or larger count already
                // decides the answer without a loop.
                if (count >= otherCollection.GetCount(transaction))
                {
                    // set.IsProperSubsetOf(emptySet) -> false
                    // othserSet is subset or the same
                    return false;
                }

                if (count == 0)
                {
                    // emptySet.IsProperSubsetOf(nonEmptySet) -> true
                    return true;
                }

                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
                // Distinct is applied only when the other collection's comparer differs from this
                // one's, because a set under the same comparer already holds no duplicates.
                if (!Comparer.Equals(otherCollection.Comparer))
                {
                    otherEnumerable = otherEnumerable.Distinct(Comparer);
                }
            }
            else
            {
                // Enumerable can contain duplicates which must be filtered first
                otherEnumerable = other.Distinct(Comparer);
            }

            var equalCount = 0;
            var otherCount = 0;
            foreach (var item in otherEnumerable)
            {
                if (Contains(item, transaction))
                {
                    ++equalCount;
                }

                ++otherCount;
            }

            return count == equalCount && otherCount > equalCount;
        }

        public bool IsProperSupersetOf(IEnumerable<TItem> other)
        {
            return IsProperSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// True when this set holds every distinct item of other plus at least one more. For
        /// example, this {a,b,c} with other [a,a,b] gives distinct items {a,b}, equalCount 2 and
        /// count 3, so the result is true.
        /// </summary>
        public bool IsProperSupersetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var count = GetCount(transaction);
            if (count == 0)
            {
                // emptySet.IsProperSupersetOf(*) -> false
                return false;
            }

            // set.IsProperSupersetOf(set) -> false
            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                return false;
            }

            IEnumerable<TItem> otherEnumerable;
            if (otherCollection != null)
            {
                var otherCount = otherCollection.GetCount(transaction);
                // A proper superset must be strictly larger, so an equal or larger other count
                // returns false immediately.
                if (count <= otherCount)
                {
                    // count <= otherCount -> false
                    return false;
                }

                if (otherCount == 0)
                {
                    // nonEmptySet.IsProperSupersetOf(emptySet) -> true
                    return true;
                }

                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(otherCollection.Comparer))
                {
                    otherEnumerable = otherEnumerable.Distinct(Comparer);
                }
            }
            else
            {
                // Enumerable can contain duplicates which must be filtered first
                otherEnumerable = other.Distinct(Comparer);
            }

            var equalCount = 0;
            foreach (var item in otherEnumerable)
            {
                // The first item of other that this set lacks ends the check.
                if (!Contains(item, transaction))
                {
                    return false;
                }

                ++equalCount;
            }

            return count > equalCount;
        }

        public bool IsSubsetOf(IEnumerable<TItem> other)
        {
            return IsSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// For a plain enumerable, this set is a subset when the number of distinct other items
        /// found here equals this set's count. For example, this {a,b} with other [a,b,b,c] gives
        /// equalCount 2, which equals count 2, so the result is true.
        /// </summary>
        public bool IsSubsetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // set.IsSubsetOf(set) -> true
            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                return true;
            }

            IEnumerable<TItem> otherEnumerable;
            var count = GetCount(transaction);
            if (otherCollection != null)
            {
                // A larger set cannot fit inside a smaller one, so the count test settles that
                // case before enumerating.
                if (count > otherCollection.GetCount(transaction))
                {
                    // nonEmptySet.IsSubsetOf(emptySet) -> false
                    // count > otherCount -> false
                    return false;
                }

                if (count == 0)
                {
                    // emptySet.IsSubsetOf(*) -> true
                    return true;
                }

                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(otherCollection.Comparer))
                {
                    otherEnumerable = otherEnumerable.Distinct(Comparer);
                }
            }
            else
            {
                // Enumerable can contain duplicates which must be filtered first
                otherEnumerable = other.Distinct(Comparer);
            }

            var equalCount = 0;
            foreach (var item in otherEnumerable)
            {
                if (Contains(item, transaction))
                {
                    ++equalCount;
                }
            }

            return count == equalCount;
        }

        public bool IsSupersetOf(IEnumerable<TItem> other)
        {
            return IsSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Every item of other must be contained here. Duplicates in other do no harm, so no
        /// Distinct step is needed, unlike the subset checks.
        /// </summary>
        public bool IsSupersetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // set.IsSupersetOf(set) -> true
            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                return true;
            }

            IEnumerable<TItem> otherEnumerable;
            var count = GetCount(transaction);
            if (otherCollection != null)
            {
                var otherCount = otherCollection.GetCount(transaction);
                if (otherCount == 0)
                {
                    // *.IsSupersetOf(emptySet) -> true
                    return true;
                }

                // A smaller set cannot contain a larger one with no duplicates.
                if (count < otherCount)
                {
                    // ?.IsSupersetOf(largerSet) -> false
                    return false;
                }

                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
            }
            else
            {
                otherEnumerable = other;
            }

            foreach (var item in otherEnumerable)
            {
                if (!Contains(item, transaction))
                {
                    return false;
                }
            }

            return true;
        }

        public bool Overlaps(IEnumerable<TItem> other)
        {
            return Overlaps(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Returns on the first shared item, so only as much of other is enumerated as needed.
        /// </summary>
        public bool Overlaps(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            if (GetCount(transaction) == 0)
            {
                // emptySet.Overlaps(*) -> false
                return false;
            }

            IEnumerable<TItem> otherEnumerable;
            var otherCollection = other as ModelCollection<TItem>;
            if (otherCollection != null)
            {
                otherEnumerable = otherCollection.AsEnumerableInTransaction(transaction);
            }
            else
            {
                otherEnumerable = other;
            }

            // Try to find one item that is also in other
            foreach (var item in otherEnumerable)
            {
                if (Contains(item, transaction))
                {
                    return true;
                }
            }

            return false;
        }

        public bool SetEquals(IEnumerable<TItem> other)
        {
            return SetEquals(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// For an IModelSet or ISet with a matching count, every item of other being contained here
        /// proves equality, because a set has no duplicates. A plain enumerable may repeat items,
        /// so a HashSet snapshot of this set's transactional view is compared with
        /// HashSet.SetEquals instead.
        /// </summary>
        public bool SetEquals(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // set.SetEquals(set) -> true
            var otherSet = other as IModelSet<TItem>;
            if (ReferenceEquals(otherSet, this))
            {
                return true;
            }

            // Try to avoid a full foreach loop below for collections that obviously have a different count
            IEnumerable<TItem> otherEnumerable;
            var count = GetCount(transaction);
            if (otherSet != null)
            {
                // Sets with different counts cannot be equal, so the loop below is skipped.
                if (otherSet.GetCount(transaction) != count)
                {
                    return false;
                }

                otherEnumerable = otherSet.AsEnumerableInTransaction(transaction);
            }
            else
            {
                var otherCollection = other as ISet<TItem>;
                if (otherCollection != null && otherCollection.Count != count)
                {
                    return false;
                }

                if (otherCollection == null)
                {
                    // The snapshot uses the identity comparer, so equality here is also by
                    // reference.
                    return new HashSet<TItem>(AsEnumerableInTransaction(transaction), Comparer).SetEquals(other);
                }

                otherEnumerable = other;
            }

            var equalCount = 0;
            foreach (var item in otherEnumerable)
            {
                if (!Contains(item, transaction))
                {
                    return false;
                }

                ++equalCount;
            }

            return equalCount == count;
        }

        public void SymmetricExceptWith(IEnumerable<TItem> other)
        {
            SymmetricExceptWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Toggles each distinct item of other: it is removed when present and added when absent.
        /// For example, this {a,b} with other {b,c} becomes {a,c}.
        /// </summary>
        public void SymmetricExceptWith(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // this == other -> remove everything
            if (other as ModelCollection<TItem> == this)
            {
                Clear(transaction);
                return;
            }

            IEnumerable<TItem> otherEnumerable;
            if (other is ModelCollection<TItem>)
            {
                otherEnumerable = ((ModelCollection<TItem>)other).AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(((ModelCollection<TItem>)other).Comparer))
                {
                    otherEnumerable = otherEnumerable.Distinct(Comparer);
                }
            }
            else
            {
                // Enumerable can contain duplicates which must be filtered first
                otherEnumerable = other.Distinct(Comparer);
            }

            foreach (var item in otherEnumerable)
            {
                if (!Remove(item, transaction))
                {
                    Add(item, transaction);
                }
            }
        }

        public void UnionWith(IEnumerable<TItem> other)
        {
            UnionWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Adds each item of other through Add, so the hooks and notifications run once per newly
        /// added item; items already present return false and raise nothing.
        /// </summary>
        public void UnionWith(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // set.UnionWith(set) -> no change
            var otherCollection = other as ModelCollection<TItem>;
            if (ReferenceEquals(otherCollection, this))
            {
                return;
            }

            var otherEnumerable = otherCollection != null
                ? otherCollection.AsEnumerableInTransaction(transaction)
                    : other;
            foreach (var item in otherEnumerable)
            {
                Add(item, transaction);
            }
        }

        public void Clear()
        {
            Clear(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// A transactional clear only empties that transaction's copy; the direct clear raises a
        /// Reset notification and only does so when the set was not already empty.
        /// </summary>
        public void Clear(Transaction transaction)
        {
            if (transaction != null)
            {
                GetTransactionalData(transaction)
                    .Clear();
                return;
            }

            if (ClearItems(ContentsForWrite, transaction: null))
            {
                ContentsChanged();
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }
        }

        public bool Contains(TItem item)
        {
            return Contains(item, TransactionManager.AmbientTransaction);
        }

        public bool Contains(TItem item, Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .Contains(item);
            }

            return ContentsForRead.Contains(item);
        }

        public void CopyTo(TItem[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Fills array from arrayIndex in enumeration order, using the transactional view when a
        /// transaction is given. For example, an array of length 5 with arrayIndex 3 has 2 free
        /// slots, so a set of 3 items throws.
        /// </summary>
        public void CopyTo(TItem[] array, int arrayIndex, Transaction transaction)
        {
            if (array == null)
            {
                throw new ArgumentNullException("array");
            }

            // arrayIndex may equal array.Length, which is valid only when the set is empty.
            if (arrayIndex < 0 || arrayIndex > array.Length)
            {
                throw new ArgumentOutOfRangeException(
                    "arrayIndex",
                    "Index may not be negative or larger than the size of the array.".NlsNeutral());
            }

            if (array.Length - arrayIndex < GetCount(transaction))
            {
                throw new ArgumentException("Array size is too small.".NlsNeutral());
            }

            // We use GetEnumerator() instead of allocating a temporary array
            var enumerator = GetEnumerator(transaction);
            while (enumerator.MoveNext())
            {
                array[arrayIndex++] = enumerator.Current;
            }
        }

        public int Count => GetCount(TransactionManager.AmbientTransaction);

        /// <summary>
        /// Inside a transaction the count reflects that transaction's uncommitted changes.
        /// </summary>
        public int GetCount(Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .GetCount();
            }

            return ContentsForRead.Count;
        }

        // Identity comparer is required to prevent re-using items with same properties from the same context
        public IEqualityComparer<TItem> Comparer => IdentityComparer<TItem>.Default;

        public bool Remove(TItem item)
        {
            return Remove(item, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Mirrors Add: a transactional remove touches only the transaction's copy and raises
        /// nothing; a direct remove raises notifications only when the item was present.
        /// </summary>
        public bool Remove(TItem item, Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .Remove(item);
            }

            var result = RemoveItem(ContentsForWrite, item, transaction: null);
            if (result)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, item);
            }

            return result;
        }

        public int RemoveWhere(Predicate<TItem> match)
        {
            return RemoveWhere(match, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Matches are collected into a list first, because removing while enumerating the same set
        /// would invalidate the enumerator. Remove already raises per-item notifications for a
        /// direct call; a Reset with Count and Item[] follows once at the end when anything was
        /// removed.
        /// </summary>
        public int RemoveWhere(Predicate<TItem> match, Transaction transaction)
        {
            var itemsToRemove = AsEnumerableInTransaction(transaction)
                .Where(item => match(item))
                    .ToList();
            var removedCount = 0;
            foreach (var item in itemsToRemove)
            {
                if (Remove(item, transaction))
                {
                    ++removedCount;
                }
            }

            if (transaction == null && removedCount > 0)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }

            return removedCount;
        }

        public void TrimExcess()
        {
            TrimExcess(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// The live set goes through ContentsForWrite, so an instance still pointing at the shared
        /// empty set gets a private set instead of trimming the shared one.
        /// </summary>
        public void TrimExcess(Transaction transaction)
        {
            if (transaction != null)
            {
                GetTransactionalData(transaction)
                    .TrimExcess();
            }

            ContentsForWrite.TrimExcess();
        }

        void ICollection<TItem>.Add(TItem item)
        {
            Add(item);
        }

        public IEnumerator<TItem> GetEnumerator()
        {
            return GetEnumerator(TransactionManager.AmbientTransaction);
        }

        // Thread safety: Can be used concurrently
        public IEnumerator<TItem> GetEnumerator(Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .GetEnumerator();
            }

            return new Enumerator<TItem>(this, ContentsForRead.GetEnumerator(), Version);
        }

        bool ICollection<TItem>.IsReadOnly => false;

        /// <summary>
        /// Lets other set operations enumerate a ModelCollection under an explicit transaction
        /// instead of the ambient one, by passing that transaction to GetEnumerator.
        /// </summary>
        public IEnumerable<TItem> AsEnumerableInTransaction(Transaction transaction)
        {
            return new TransactionalCollection.ExplicitTransactionEnumerable<TItem>(tran => GetEnumerator(tran), transaction);
        }

        /// <summary>
        /// Shared by direct and transactional adds. ContentsChanged runs only for direct changes,
        /// while the AddedItem hook always runs, with added reporting whether the item was new.
        /// </summary>
        private bool AddItem(
            HashSet<TItem> contents,
            TItem item,
            Transaction transaction)
        {
            var result = contents.Add(item);
            if (result && transaction == null)
            {
                ContentsChanged();
            }

            AddedItem(contents, item, transaction, result);

            return result;
        }

        /// <summary>
        /// Counterpart of AddItem for removal: the RemovedItem hook always runs, and removed
        /// reports whether the item was present.
        /// </summary>
        private bool RemoveItem(
            HashSet<TItem> contents,
            TItem item,
            Transaction transaction)
        {
            var result = contents.Remove(item);
            if (result && transaction == null)
            {
                ContentsChanged();
            }

            RemovedItem(contents, item, transaction, result);

            return result;
        }

        /// <summary>
        /// Returns false for an already empty set, so callers raise no notifications. The hook is
        /// called once per item with removed true, and the loop iterates a copy so it does not
        /// enumerate the set it passes to the hook.
        /// </summary>
        private bool ClearItems(
            HashSet<TItem> contents,
            Transaction transaction)
        {
            if (contents.Count == 0)
            {
                return false;
            }

            foreach (var item in contents.ToArray())
            {
                RemovedItem(contents, item, transaction, removed: true);
            }

            contents.Clear();

            return true;
        }

        /// <summary>
        /// CompareExchange installs the new set only if Contents is still the old reference. If
        /// another thread swapped first, its set is returned instead, so both threads write to the
        /// same private set.
        /// </summary>
        private HashSet<TItem> MakeContentsWritable()
        {
            // Thread safety: Somebody else can always be faster
            var oldContents = Contents;
            var newContents = new HashSet<TItem>(IdentityComparer<TItem>.Default);
            if (Interlocked.CompareExchange(ref Contents, newContents, oldContents) == oldContents)
            {
                ContentsChanged();

                return newContents;
            }

            // Somebody else was faster.
            return Volatile.Read(ref Contents);
        }

        /// <summary>
        /// Publishes a committed set as the live contents. The reference check inside the lock
        /// skips unchanged data, for example a transaction that only read and still shares the live
        /// set, so no events are raised. Count is raised only when sizes differ: replacing 3 items
        /// with 3 different items raises Item[] and Reset but not Count.
        /// </summary>
        private void SetContents(
            Transaction transaction,
            HashSet<TItem> contents)
        {
            var countChanged = false;
            lock (SharedSyncLock)
            {
                if (Contents == contents)
                {
                    // check after lock has been acquired
                    return;
                }

                countChanged = ContentsForRead.Count != contents.Count;
                Contents = contents;
            }

            ContentsChanged();
            if (countChanged)
            {
                OnPropertyChanged(transaction, "Count");
            }

            OnPropertyChanged(transaction, "Item[]".NlsNeutral());
            OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
        }

        #endregion

        #region ModelCollectionBase Members

        /// <summary>
        /// A transaction gets a fresh array of its own copy on every call; the direct path reuses
        /// the cached array until Version changes.
        /// </summary>
        protected override IList GetListContents(Transaction transaction)
        {
            if (transaction != null)
            {
                return GetTransactionalData(transaction)
                    .GetListContents();
            }

            if (ListContentstVersion != Version)
            {
                ListContents = ContentsForRead.ToArray();
                ListContentstVersion = Version;
            }

            return ListContents;
        }

        protected override IEnumerator GetEnumeratorOverride() => GetEnumerator();

        #endregion

        #region Load

        /// <summary>
        /// Installs the given set as it is, keeping its own comparer, and runs no hooks and raises
        /// no property or collection notifications; only ContentsChanged is called.
        /// </summary>
        protected void LoadContents(HashSet<TItem> items)
        {
            Contents = items;
            ContentsChanged();
        }

        #endregion

        #region TransactionalData

        /// <summary>
        /// Each transaction keeps one TransactionalData per collection under
        /// TransactionalCollection.ResourceKey, created on first use, so repeated calls in a
        /// transaction see the same copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private TransactionalData GetTransactionalData(Transaction transaction)
        {
            return (TransactionalData)transaction.GetOrCreateEnlistedResource<ModelCollection<TItem>, object>(
                this,
                TransactionalCollection.ResourceKey,
                    (_, __) => TransactionalData.GetTransactionalData(this, transaction));
        }

        // Thread safety: Has no thread affinity, but we can't use any member as a thread-safe container
        internal class TransactionalData : ITransactionResource, 
            IEnumerable<TItem>
        {
            private HashSet<TItem> Contents;
            private bool Modified;
            private readonly ModelCollection<TItem> Set;
            private readonly Transaction Transaction;

            /// <summary>
            /// A nested transaction starts from a clone of the outer transaction's data for this
            /// set, so its changes stay private until CommitToOuter; without outer data it starts
            /// by sharing the set's live contents, unmodified.
            /// </summary>
            public static TransactionalData GetTransactionalData(ModelCollection<TItem> set, Transaction transaction)
            {
                Contract.RequiresNotNull(set, "set");
                Contract.RequiresNotNull(transaction, "transaction");

                var outerTransaction = transaction.OuterTransaction;
                if (outerTransaction != null)
                {
                    var outerData = (TransactionalData)outerTransaction.GetEnlistedResourceOrNull(
                        set,
                        TransactionalCollection.ResourceKey);
                    if (outerData != null)
                    {
                        return outerData.Clone();
                    }
                }

                return new TransactionalData(set.ContentsForRead, set, transaction, modified: false);
            }

            private TransactionalData(
                HashSet<TItem> contents,
                ModelCollection<TItem> set,
                Transaction transaction,
                bool modified)
            {
                Contents = contents;
                Set = set;
                Transaction = transaction;
                Modified = modified;
            }

            private HashSet<TItem> ContentsForRead
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    return Contents;
                }
            }

            /// <summary>
            /// While Contents is still the same reference as the set's live contents, the first
            /// write copies it with the same comparer, so the committed set is never changed by a
            /// transaction. Any call here marks the data Modified, even when the write then changes
            /// nothing.
            /// </summary>
            private HashSet<TItem> ContentsForWrite
            {
                get
                {
                    if (Contents == Set.ContentsForRead)
                    {
                        Modified = true;

                        // Thread safety: Somebody else can always be faster
                        var oldContents = Volatile.Read(ref Contents);
                        var newContents = new HashSet<TItem>(oldContents, oldContents.Comparer);
                        if (Interlocked.CompareExchange(ref Contents, newContents, oldContents) == oldContents)
                        {
                            return newContents;
                        }

                        // Somebody else was faster
                        return Volatile.Read(ref Contents);
                    }

                    // Already switched to write mode
                    Modified = true;
                    return Contents;
                }
            }

            public bool Add(TItem item)
            {
                // Goes through the owning set's AddItem with this data's Transaction, so the
                // AddedItem hook runs but ContentsChanged does not.
                return Set.AddItem(ContentsForWrite, item, Transaction);
            }

            /// <summary>
            /// Writes to the copy without calling the AddedItem hook.
            /// </summary>
            public bool InternalAdd(TItem item)
            {
                return ContentsForWrite.Add(item);
            }

            public bool Contains(TItem item)
            {
                return ContentsForRead.Contains(item);
            }

            public int GetCount()
            {
                return ContentsForRead.Count;
            }

            public bool Remove(TItem item)
            {
                return Set.RemoveItem(ContentsForWrite, item, Transaction);
            }

            /// <summary>
            /// Removes from the copy without calling the RemovedItem hook.
            /// </summary>
            public bool InternalRemove(TItem item)
            {
                return ContentsForWrite.Remove(item);
            }

            public void TrimExcess()
            {
                ContentsForRead.TrimExcess();
            }

            public void Clear()
            {
                Set.ClearItems(ContentsForWrite, Transaction);
            }

            public IEnumerator<TItem> GetEnumerator()
            {
                return ContentsForRead.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            /// <summary>
            /// The clone gets its own HashSet, so later writes through ContentsForWrite never copy
            /// again and never affect the outer data; the Modified flag carries over.
            /// </summary>
            protected TransactionalData Clone()
            {
                return new TransactionalData(new HashSet<TItem>(ContentsForRead, IdentityComparer<TItem>.Default), Set, Transaction, Modified);
            }

            public TItem[] GetListContents()
            {
                return ContentsForRead.ToArray();
            }

            // ITransactionResource Members

            public virtual bool Prepare(
                Transaction transaction,
                TransactionEnlistmentKey enlistmentKey,
                UndoContext undoContext)
            {
                // IsModified -> undo
                if (undoContext != null && Modified)
                {
                    undoContext.RegisterUndoCommand(Set, new UndoCommand(Set, Set.ContentsForRead));
                }

                return true;
            }

            public void CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Publishes this transaction's set as the live contents, with notifications raised
                // through SetContents.
                Set.SetContents(transaction, ContentsForRead);
            }

            public void CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Hands the nested result to the outer transaction as a new TransactionalData that
                // shares this HashSet and keeps the Modified flag.
                transaction.OuterTransaction.EnlistResource(
                    Set,
                    TransactionalCollection.ResourceKey,
                    new TransactionalData(ContentsForRead, Set, Transaction, Modified));
            }

            public void AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // do nothing
            }

            public void AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // do nothing
            }

            public void CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // do nothing
            }

            public ITransactionResource CreateReadIsolationCopy(
                RootTransaction sourceTransaction,
                RootTransaction targetTransaction,
                TransactionEnlistmentKey enlistmentKey)
            {
                throw new NotSupportedException();
            }

            public bool HasChanges => Modified;

            /// <summary>
            /// Restoring runs through a transaction instead of writing Contents directly, so the
            /// undo is itself committed, published and notified like any other change.
            /// </summary>
            private class UndoCommand : IUndoCommand, IDisposable
            {
                private readonly HashSet<TItem> UndoContents;
                private readonly ModelCollection<TItem> Set;

                public UndoCommand(ModelCollection<TItem> set, HashSet<TItem> undoContents)
                {
                    Set = set;
                    UndoContents = undoContents;
                }

                void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
                {
                    // Marked modified so the restored contents count as a change, and the next
                    // commit publishes them and registers its own undo.
                    parameters.Transaction.EnlistResource(
                        Set,
                        TransactionalCollection.ResourceKey,
                        new TransactionalData(UndoContents, Set, parameters.Transaction, true));
                }

                void IDisposable.Dispose()
                {
                }
            }
        }

        #endregion
    }
}
