/*
 * Keeps an unordered set of project library objects for an owner, compared with
 * IdentityComparer<TItem>.Default, and supports reads and writes with or without a transaction.
 * Without a transaction, calls work on the committed HashSet and raise Count, Item[] and
 * collection-changed notifications. A new collection starts on a static empty set that is never
 * written; the first write swaps in a private set. With a transaction, each call goes through a
 * TransactionalData resource enlisted in that transaction. That resource shares the committed set
 * until its first write copies it. A nested transaction clones the outer transaction's resource,
 * and a root commit hands the final set to SetContents, which swaps it in and raises a Reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;

using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;
using UndoGroup = RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal sealed class CachedCollection<TItem> : ModelCollectionBase, IReadOnlyModelSet<TItem>, INavigableCollection, IProjectLibraryRelatedObject, ICollectionViewFactory where TItem : ProjectLibraryObject
    {
        public ProjectLibraryObject Owner { get; }
        /// <summary>
        /// Starts as the shared static EmptyContents, so it must never be modified in place; every
        /// write path goes through ContentsForWrite, which swaps in a private set first.
        /// </summary>
        private HashSet<TItem> Contents = EmptyContents;
        /// <summary>
        /// Cached array snapshot returned by GetListContents outside a transaction; it is rebuilt
        /// only when Version differs from ListContentstVersion.
        /// </summary>
        private TItem[] ListContents = Array.Empty<TItem>();
        /// <summary>
        /// Per-instance lock taken by SetContents and registered with WPF collection
        /// synchronization in CreateView, so both use the same monitor.
        /// </summary>
        private readonly object SyncLock = new object();

        /// <summary>
        /// May return the shared EmptyContents, so callers only read from the returned set.
        /// </summary>
        private HashSet<TItem> ContentsForRead 
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                return Contents;
            }
        }

        private HashSet<TItem> ContentsForWrite
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                // Example: on a new collection, Add(x) finds EmptyContents here, so
                // MakeContentsWritable installs a fresh empty set and x goes into that set,
                // leaving the static set empty for every other instance.
                if (ReferenceEquals(Contents, EmptyContents))
                    return MakeContentsWritable(); 
                return Contents;
            }
        }

        public CachedCollection(ProjectLibraryObject owner)
        {
            Contract.RequiresNotNull(owner, "owner");
            Owner = owner;
        }

        public CachedCollection(ProjectLibraryObject owner, IEnumerable<TItem> collection)
        {
            Contract.RequiresNotNull(owner, "owner");
            Owner = owner;
            // Duplicates under the comparer collapse here, so a sequence a, a, b yields Count 2.
            Contents = new HashSet<TItem>(collection, IdentityComparer<TItem>.Default);
            ContentsChanged();
        }

        private HashSet<TItem> MakeContentsWritable()
        {
            // Reads the current set first, so the compare-exchange below can tell whether another
            // thread replaced it in the meantime.
            HashSet<TItem> originalContents = Volatile.Read(ref Contents);
            var newContents = new HashSet<TItem>(IdentityComparer<TItem>.Default);
            // Installs the new set only if Contents still holds the value read above. When two
            // threads race, the loser returns the set the winner installed, so both write into the
            // same set.
            if (ReferenceEquals(Interlocked.CompareExchange(ref Contents, newContents, originalContents), originalContents))
            {
                // Only the thread whose exchange succeeded reports the change.
                ContentsChanged();
                return newContents;
            }
            return Volatile.Read(ref Contents);
        }

        /// <summary>
        /// Replaces the whole set in one step, as a root commit does, rather than applying
        /// item-by-item changes, so listeners get a single Reset.
        /// </summary>
        private void SetContents(Transaction transaction, HashSet<TItem> contents)
        {
            bool countChanged;
            // The lock is the one registered for collection synchronization, so views reading
            // from other threads do not see the swap half done.
            lock (SyncLock)
            {
                // A transaction that only read still holds the committed set itself. Its commit
                // passes that same reference, so it returns here and raises no notifications.
                if (ReferenceEquals(Contents, contents))
                    return;

                // Example: committed set has 3 items and the incoming set has 3 different ones, so
                // Count is not raised, but Item[] and Reset still are.
                countChanged = ContentsForRead.Count != contents.Count;
                Contents = contents;
            }
            // Notifications are raised after the lock is released, so handlers never run while
            // SyncLock is held.
            ContentsChanged();
            if (countChanged)
                OnPropertyChanged(transaction, "Count");
            OnPropertyChanged(transaction, "Item[]".NlsNeutral());
            OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
        }

        /// <summary>
        /// Replaces the contents wholesale and calls ContentsChanged, but raises no Count, Item[]
        /// or collection-changed notification.
        /// </summary>
        public void LoadContents(IEnumerable<TItem> items)
        {
            Contents = new HashSet<TItem>(items, IdentityComparer<TItem>.Default);
            ContentsChanged();
        }

        protected override IList GetListContents(Transaction transaction)
        {
            // Inside a transaction, a new array is built from that transaction's set on every
            // call, so uncommitted changes show and no cache is kept.
            if (transaction != null)
                return GetTransactionalData(transaction).GetListContents();

            // The cached array is reused until Version moves, which avoids copying the set on
            // every list access.
            if (ListContentstVersion != Version)
            {
                ListContents = ContentsForRead.ToArray();
                ListContentstVersion = Version;
            }
            return ListContents;
        }

        protected override IEnumerator GetEnumeratorOverride()
        {
            return GetEnumerator();        
        }

        // Set operations.
        public bool IsProperSubsetOf(IEnumerable<TItem> other)
        {
            return IsProperSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Counts how many distinct items of other are here (match) and how many there are
        /// (hasOnlyCount). Example: this {a,b}, other a,b,c,a gives distinct a,b,c, match 2 and
        /// hasOnlyCount 3, so the result is true.
        /// </summary>
        public bool IsProperSubsetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var readOnlySet = other as CachedCollection<TItem>;
            // A set is never a proper subset of itself.
            if (ReferenceEquals(readOnlySet, this))
                return false;

            IEnumerable<TItem> enumerable;
            int count = GetCount(transaction);
            if (readOnlySet != null)
            {
                // A proper subset needs strictly fewer items, and an empty set is a proper subset
                // of any non-empty one.
                if (count >= readOnlySet.GetCount(transaction))
                    return false;
                if (count == 0)
                    return true;

                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
                // Distinct is needed when the other set may hold items that this comparer treats
                // as equal, since a duplicate would be counted twice.
                if (!Comparer.Equals(readOnlySet.Comparer))
                    enumerable = enumerable.Distinct(Comparer);
            }
            else
            {
                // Without Distinct, other a,a against {a} would give hasOnlyCount 2 > match 1 and
                // wrongly report a proper subset.
                enumerable = other.Distinct(Comparer);
            }

            int match = 0;
            int hasOnlyCount = 0;

            foreach (var item in enumerable)
            {
                if (Contains(item, transaction))
                    ++match;
                ++hasOnlyCount;
            }
            // Every item here was matched and other has at least one item not here.
            return (count == match && hasOnlyCount > match);
        }

        public bool IsProperSupersetOf(IEnumerable<TItem> other)
        {
            return IsProperSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Fails at the first item of other that is missing here. Otherwise the set must hold more
        /// items than were found. Example: this {a,b,c}, other a,b,b gives distinct a,b, found 2,
        /// and 3 &gt; 2 returns true.
        /// </summary>
        public bool IsProperSupersetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            int count = GetCount(transaction);
            // An empty set is never a proper superset, not even of an empty sequence.
            if (count == 0)
                return false;

            var readOnlySet = other as CachedCollection<TItem>;
            if (ReferenceEquals(readOnlySet, this))
                return false;

            IEnumerable<TItem> enumerable;
            if (readOnlySet != null)
            {
                int otherCount = readOnlySet.GetCount(transaction);
                if (count <= otherCount)
                    return false;
                // Any non-empty set is a proper superset of an empty one.
                if (otherCount == 0)
                    return true;
                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(readOnlySet.Comparer))
                    enumerable = enumerable.Distinct(Comparer);
            }
            else
            {
                enumerable = other.Distinct(Comparer);
            }

            int found = 0;

            foreach (var item in enumerable)
            {
                if (!Contains(item, transaction))
                    return false;
                ++found;
            }

            return (count > found);
        }

        public bool IsSubsetOf(IEnumerable<TItem> other)
        {
            return IsSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// True when every item here appears among the distinct items of other. Example: this
        /// {a,b}, other b,c,a gives match 2, which equals count 2, so the result is true. An empty
        /// set gives 0 == 0, which is also true.
        /// </summary>
        public bool IsSubsetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var readOnlySet = other as CachedCollection<TItem>;
            if (ReferenceEquals(readOnlySet, this))
                return true;

            IEnumerable<TItem> enumerable;
            var count = GetCount(transaction);
            if (readOnlySet != null)
            {
                if (count > readOnlySet.GetCount(transaction))
                    return false;
                if (count == 0)
                    return true;

                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(readOnlySet.Comparer))
                    enumerable = enumerable.Distinct(Comparer);
            }
            else
            {
                // Distinct keeps a repeated item of other from adding to match twice, which could
                // otherwise equal count without covering every item.
                enumerable = other.Distinct(Comparer);
            }

            int match = 0;

            foreach (var item in enumerable)
            {
                if (Contains(item, transaction))
                    ++match;
            }

            return (count == match);
        }

        public bool IsSupersetOf(IEnumerable<TItem> other)
        {
            return IsSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Only membership is checked, so duplicates in other are harmless and no Distinct is
        /// applied.
        /// </summary>
        public bool IsSupersetOf(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var readOnlySet = other as CachedCollection<TItem>;
            if (ReferenceEquals(readOnlySet, this))
                return true;

            IEnumerable<TItem> enumerable = null;
            int count = GetCount(transaction);
            if (readOnlySet != null)
            {
                int otherCount = readOnlySet.GetCount(transaction);
                // Every set contains an empty set; this also covers the case where both are empty.
                if (otherCount == 0)
                    return true;
                // A smaller set cannot contain every item of a larger one.
                if (count < otherCount)
                    return false;
                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
            }
            else
            {
                enumerable = other;
            }

            foreach (var item in enumerable)
            {
                if (!Contains(item, transaction))
                    return false;
            }

            return true;
        }

        public bool Overlaps(IEnumerable<TItem> other)
        {
            return Overlaps(other, TransactionManager.AmbientTransaction);
        }

        public bool Overlaps(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            // An empty set overlaps nothing, so other is not enumerated at all.
            if (GetCount(transaction) == 0)
                return false;

            IEnumerable<TItem> enumerable;
            var readOnlySet = other as CachedCollection<TItem>;
            if (readOnlySet != null)
            {
                // Another CachedCollection is enumerated in the same transaction, so its
                // uncommitted changes take part in the comparison.
                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
            }
            else
            {
                enumerable = other;
            }

            foreach (var item in enumerable)
            {
                if (Contains(item, transaction))
                    return true;
            }
            return false;
        }

        public bool SetEquals(IEnumerable<TItem> other)
        {
            return SetEquals(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// The IReadOnlyModelSet path compares counts and then checks each of the other set's items
        /// here. Equal counts plus full containment mean the sets match.
        /// </summary>
        public bool SetEquals(IEnumerable<TItem> other, Transaction transaction)
        {
            Contract.RequiresNotNull(other, "other");

            var readOnlySet = other as IReadOnlyModelSet<TItem>;
            if (ReferenceEquals(readOnlySet, this))
                return true;

            int count = GetCount(transaction);
            IEnumerable<TItem> enumerable;

            if (readOnlySet != null)
            {
                if (readOnlySet.GetCount(transaction) != count)
                    return false;
                enumerable = readOnlySet.AsEnumerableInTransaction(transaction);
            }
            else
            {
                // An ISet with a different count cannot be equal, so the check stops early.
                ISet<TItem> set = other as ISet<TItem>;
                if (set != null && set.Count != count)
                    return false;
                // A plain sequence may repeat items, so own items are copied into a HashSet and
                // HashSet.SetEquals decides. Example: a,a,b against {a,b} is true.
                if (set == null)
                    return new HashSet<TItem>(AsEnumerableInTransaction(transaction)).SetEquals(other);
                enumerable = other;
            }

            int found = 0;
            foreach (var item in enumerable)
            {
                if (!Contains(item, transaction))
                    return false;
                ++found;
            }
            return found == count;
        }

        public bool Contains(TItem item)
        {
            return Contains(item, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// A transaction sees its own uncommitted adds and removes; without one, the committed set
        /// answers.
        /// </summary>
        public bool Contains(TItem item, Transaction transaction)
        {
            if (transaction != null)
                return GetTransactionalData(transaction).Contains(item);
            return ContentsForRead.Contains(item);
        }

        public void CopyTo(TItem[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Example: array length 5, arrayIndex 3, count 3 leaves room for 2, so it throws.
        /// arrayIndex equal to the length is allowed when nothing needs copying.
        /// </summary>
        public void CopyTo(TItem[] array, int arrayIndex, Transaction transaction)
        {
            if (array == null)
                throw new ArgumentNullException("array");
            if (arrayIndex < 0 || arrayIndex > array.Length)
                throw new ArgumentOutOfRangeException("arrayIndex", "Index may not be negative or larger than the size of the array.".NlsNeutral());
            if (array.Length - arrayIndex < GetCount(transaction))
                throw new ArgumentException("Array size is too small.".NlsNeutral());

            var enumerator = GetEnumerator(transaction);
            while (enumerator.MoveNext())
                array[arrayIndex++] = enumerator.Current;
        }

        public int Count { get { return GetCount(TransactionManager.AmbientTransaction); } }

        public int GetCount(Transaction transaction)
        {
            if (transaction != null)
                return GetTransactionalData(transaction).GetCount();

            return ContentsForRead.Count;
        }

        public IEqualityComparer<TItem> Comparer { get { return IdentityComparer<TItem>.Default; } }

        public IEnumerator<TItem> GetEnumerator()
        {
            return GetEnumerator(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Outside a transaction, the enumerator is built with the current Version alongside the
        /// set's own enumerator.
        /// </summary>
        public IEnumerator<TItem> GetEnumerator(Transaction transaction)
        {
            if (transaction != null)
                return GetTransactionalData(transaction).GetEnumerator();

            return new Enumerator<TItem>(this, ContentsForRead.GetEnumerator(), Version);
        }

        public bool Add(TItem item)
        {
            return Add(item, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// With a transaction, only that transaction's copy changes and nothing is raised until
        /// commit. Without one, an item already present returns false and raises nothing.
        /// </summary>
        public bool Add(TItem item, Transaction transaction)
        {
            if (transaction != null)
                return GetTransactionalData(transaction).Add(item);

            bool added = AddItem(ContentsForWrite, item, null);
            if (added)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Add, item);
            }
            return added;
        }

        public void Clear()
        {
            Clear(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Clearing an already empty set raises no notifications.
        /// </summary>
        public void Clear(Transaction transaction)
        {
            if (transaction != null)
            {
                GetTransactionalData(transaction).Clear();
                return;
            }

            if (ClearItems(ContentsForWrite, null))
            {
                // Called here because ClearItems, unlike AddItem and RemoveItem, does not call
                // ContentsChanged itself.
                ContentsChanged();
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }
        }

        public bool Remove(TItem item)
        {
            return Remove(item, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Mirrors Add: transactional removes stay private to the transaction, and a missing item
        /// returns false without notifications.
        /// </summary>
        public bool Remove(TItem item, Transaction transaction)
        {
            if (transaction != null)
                return GetTransactionalData(transaction).Remove(item);

            var removed = RemoveItem(ContentsForWrite, item, null);
            if (removed)
            {
                OnPropertyChanged("Count");
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Remove, item);
            }
            return removed;
        }

        public IEnumerable<TItem> AsEnumerableInTransaction(Transaction transaction)
        {
            // The delegate defers the GetEnumerator call until enumeration, and each enumeration
            // passes the stored transaction to it.
            return new TransactionalCollection.ExplicitTransactionEnumerable<TItem>(delegate (Transaction tran) { return GetEnumerator(tran); }, transaction);
        }

        /// <summary>
        /// ContentsChanged fires only for non-transactional writes, which change the committed set;
        /// transactional writes touch only a private copy.
        /// </summary>
        private bool AddItem(HashSet<TItem> contents, TItem item, Transaction transaction)
        {
            var result = contents.Add(item);
            if (result && transaction == null)
                ContentsChanged();
            return result;
        }

        private bool RemoveItem(HashSet<TItem> contents, TItem item, Transaction transaction)
        {
            var result = contents.Remove(item);
            if (result && transaction == null)
                ContentsChanged();
            return result;
        }

        /// <summary>
        /// Returns false for an empty set so callers can skip notifications.
        /// </summary>
        private bool ClearItems(HashSet<TItem> contents, Transaction transaction)
        {
            if (contents.Count == 0)
                return false;
            contents.Clear();
            return true;
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private TransactionalData GetTransactionalData(Transaction transaction)
        {
            // The first call in a transaction builds the resource and enlists it under
            // ResourceKey; later calls in the same transaction get that same instance. The
            // delegate ignores its arguments and uses the captured this and transaction.
            return (TransactionalData)transaction.GetOrCreateEnlistedResource<CachedCollection<TItem>, object>(this, TransactionalCollection.ResourceKey, delegate (CachedCollection<TItem> _, object __) { return TransactionalData.GetTransactionalData(this, transaction); });
        }

        /// <summary>
        /// Shared by every CachedCollection of the same TItem, which is why it must stay read-only.
        /// </summary>
        private static readonly HashSet<TItem> EmptyContents = new HashSet<TItem>(IdentityComparer<TItem>.Default);
        private static readonly object SharedSyncLock = new object();
        /// <summary>
        /// Version recorded at the last rebuild of ListContents. It starts at 0.
        /// </summary>
        private int ListContentstVersion;

        IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(Transaction transaction)
        {
            return AsEnumerableInTransaction(transaction).OfType<ProjectLibraryObject>();
        }

        IEnumerable<ProjectLibraryObject> INavigableCollection.GetReferences(ITransactionResource transactionalResource, Transaction transaction)
        {
            var data = transactionalResource as TransactionalData;
            // A resource of any other type contributes no references.
            if (data == null)
                return Array.Empty<ProjectLibraryObject>();
            return new TransactionalCollection.ExplicitTransactionEnumerable<TItem>(delegate (Transaction tran) { return data.GetEnumerator(); }, transaction).Cast<ProjectLibraryObject>();
        }

        string INavigableCollection.Name => ToString();
        ProjectLibraryObject INavigableCollection.Owner => Owner;

        #region Private Classes

        /// <summary>
        /// Holds one transaction's view of the collection. It reads the committed set until the
        /// first write makes a private copy, and commit or undo later swap that copy in.
        /// </summary>
        private class TransactionalData : ITransactionResource, IEnumerable<TItem>
        {
            public static TransactionalData GetTransactionalData(CachedCollection<TItem> set, Transaction transaction)
            {
                Contract.RequiresNotNull(set, "set");
                Contract.RequiresNotNull(transaction, "transaction");

                var outerTransaction = transaction.OuterTransaction;
                TransactionalData transactionalData;
                // With no outer transaction, or one that never touched this collection, the
                // resource starts on the committed set and unmodified. Otherwise it clones the
                // outer resource, so nested changes stay separate until CommitToOuter.
                if (outerTransaction == null || (transactionalData = (TransactionalData)outerTransaction.GetEnlistedResourceOrNull(set, TransactionalCollection.ResourceKey)) == null)
                    return new TransactionalData(set.ContentsForRead, set, transaction, false);

                return transactionalData.Clone();
            }

            private HashSet<TItem> Contents;
            private bool Modified;
            private readonly CachedCollection<TItem> Set;
            private readonly Transaction Transaction;

            private HashSet<TItem> ContentsForRead
            {
                [MethodImpl(MethodImplOptions.AggressiveInlining)]
                get
                {
                    return Contents;
                }
            }

            private HashSet<TItem> ContentsForWrite
            {
                get
                {
                    // The first write copies the shared committed set and marks Modified. Example:
                    // sharing {a,b}, Add(c) copies to {a,b} and adds c, while the committed set
                    // stays {a,b}.
                    if (ReferenceEquals(Contents, Set.ContentsForRead))
                    {
                        Modified = true;
                        HashSet<TItem> originalContents = Volatile.Read(ref Contents);
                        var newContents = new HashSet<TItem>(originalContents, originalContents.Comparer);
                        // Same compare-exchange pattern as MakeContentsWritable, so concurrent
                        // first writes end up in one copy.
                        return ReferenceEquals(Interlocked.CompareExchange(ref Contents, newContents, originalContents), originalContents) ? newContents : Volatile.Read(ref Contents);
                    }
                    return Contents;
                }
            }

            private TransactionalData(HashSet<TItem> contents, CachedCollection<TItem> set, Transaction transaction, bool modified)
            {
                Contents = contents;
                Set = set;
                Transaction = transaction;
                Modified = modified;
            }

            /// <summary>
            /// The set captured is the committed one at prepare time. Commit replaces that
            /// reference rather than altering the set, so the captured set keeps the old items for
            /// undo.
            /// </summary>
            public virtual bool Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
            {
                if (undoContext != null && Modified)
                {
                    undoContext.RegisterUndoCommand(Set, new UndoCommand(Set, Set.ContentsForRead));
                }
                return true;
            }

            void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Swaps this transaction's final set in as the committed contents and raises the
                // change notifications.
                Set.SetContents(transaction, ContentsForRead);
            }

            void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Passes the set up to the outer transaction and keeps Modified, so a later root
                // prepare still registers an undo.
                transaction.OuterTransaction.EnlistResource(Set, TransactionalCollection.ResourceKey, new TransactionalData(ContentsForRead, Set, Transaction, Modified));
            }

            /// <summary>
            /// This resource never writes the committed set, so abandoning it needs no restore.
            /// </summary>
            void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
            {
                throw new NotSupportedException();
            }

            public bool HasChanges => Modified;

            /// <summary>
            /// A clone gets its own set, so writes in a nested transaction never alter the outer
            /// transaction's set.
            /// </summary>
            private TransactionalData Clone()
            {
                // Copy keeps the identity comparer of the source set.
                return new TransactionalData(new HashSet<TItem>(ContentsForRead, IdentityComparer<TItem>.Default), Set, Transaction, Modified);
            }

            public bool Add(TItem item)
            {
                return Set.AddItem(ContentsForWrite, item, Transaction);
            }

            /// <summary>
            /// Writes the private copy directly without going through Set.AddItem; with a
            /// transaction set, AddItem would skip ContentsChanged anyway.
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

            public bool InternalRemove(TItem item)
            {
                return ContentsForWrite.Remove(item);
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

            public TItem[] GetListContents()
            {
                return ContentsForRead.ToArray();
            }

            /// <summary>
            /// Remembers a whole earlier set, not individual changes, so undoing restores
            /// everything at once.
            /// </summary>
            private class UndoCommand : IUndoCommand
            {
                private readonly HashSet<TItem> UndoContents;
                private readonly CachedCollection<TItem> Set;

                public UndoCommand(CachedCollection<TItem> set, HashSet<TItem> undoContents)
                {
                    Set = set;
                    UndoContents = undoContents;
                }

                void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
                {
                    // Enlists a resource marked modified that holds the saved set, so the undo
                    // transaction commits it through SetContents and registers its own undo in
                    // turn.
                    parameters.Transaction.EnlistResource(Set, TransactionalCollection.ResourceKey, new TransactionalData(UndoContents, Set, parameters.Transaction, true));
                }

                void IDisposable.Dispose() { }
            }
        }

        #endregion
        /// <summary>
        /// Library membership is taken from the owner; the collection has no library of its own.
        /// </summary>
        ProjectLibrary IProjectLibraryRelatedObject.Library => Owner.Library;
        ProjectLibrary IProjectLibraryRelatedObject.LastLibrary => Owner.LastLibrary;
        bool IsCollectionSynchronizationEnabled;

        /// <summary>
        /// Registers SyncLock with WPF once per instance, so views reading from other threads take
        /// the same lock as SetContents. A new view is returned on every call.
        /// </summary>
        ICollectionView ICollectionViewFactory.CreateView()
        {
            if (!IsCollectionSynchronizationEnabled)
            {
                System.Windows.Data.BindingOperations.EnableCollectionSynchronization(this, SyncLock);
                IsCollectionSynchronizationEnabled = true;
            }
            return new SafeListCollectionView(this);
        }
    }
}
