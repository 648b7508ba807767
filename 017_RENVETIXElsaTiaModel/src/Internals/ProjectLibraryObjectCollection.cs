using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using JetBrains.Annotations;
using UndoGroup = RENVETIX.ElsaTia.CoreFramework.Transactions.UndoGroup;


namespace RENVETIX.ElsaTia.Model.Internals
{
    /// <summary>
    /// A collection admitting unique project library objects <see cref="ProjectLibraryObject"/>.
    /// </summary>
    /// <typeparam name="TItem">The entity type of the object collection.</typeparam>
    /// <remarks>
    /// The implementation is based on <see cref="HashSet{T}"/>.
    /// </remarks>
    [DebuggerTypeProxy(typeof(ProjectLibraryObjectCollectionDebugView<>))]
    public abstract class ProjectLibraryObjectCollection<TItem> : ProjectLibraryObjectCollectionBase, ISet<TItem> where TItem : ProjectLibraryObject
    {
        #region initialization

        private HashSet<TItem> Contents;


        private IEqualityComparer<TItem> _Comparer;

        private int ListContentstVersion;

        private TItem[] ListContents;

        protected abstract void AddedItem(HashSet<TItem> contents, [NotNull] TItem item, [CanBeNull] Transaction transaction, bool added);

        protected abstract void RemovedItem(HashSet<TItem> contents, [NotNull] TItem item, [CanBeNull] Transaction transaction, bool removed);

        protected abstract IEnumerable<TItem> GetItems();

        /// <summary>
        /// Contents are loaded lazily from GetItems on first access.
        /// </summary>
        protected HashSet<TItem> GetContents()
        {
            if (Contents == null)
                SetContents();
            return Contents;
        }

        protected virtual void SetContents()
        {
            SetContents(GetItems(), false);
        }

        protected void SetContents([NotNull] IEnumerable<TItem> items, bool ignoreIfAlreadySet)
        {
            if (ignoreIfAlreadySet && Contents != null)
                return;

            // The comparer is fixed by the first materialisation: either the one passed to the
            // constructor or reference identity by default. Later content swaps keep it.
            if (_Comparer == null)
                Contents = new HashSet<TItem>(items, IdentityComparer<ProjectLibraryObject>.Default);
            else
                Contents = new HashSet<TItem>(items, _Comparer);
            _Comparer = Contents.Comparer;

            ContentsChanged();
        }

        #endregion initialization

        #region constructors/destructors

        public ProjectLibraryObjectCollection()
        {
        }

        public ProjectLibraryObjectCollection([NotNull] IEnumerable<TItem> collection)
            : this()
        {
            Contents = new HashSet<TItem>(collection, IdentityComparer<ProjectLibraryObject>.Default);
            _Comparer = Contents.Comparer;
            ContentsChanged();
        }



        public ProjectLibraryObjectCollection([NotNull] IEqualityComparer<TItem> comparer)
            : this()
        {
            _Comparer = comparer;
        }

        public ProjectLibraryObjectCollection([NotNull] IEnumerable<TItem> collection, [NotNull] IEqualityComparer<TItem> comparer)
            : this()
        {
            Contents = new HashSet<TItem>(collection, comparer);
            _Comparer = Contents.Comparer;
            ContentsChanged();
        }

        #endregion constructors/destructors

        #region set API

        #region modifying the set

        public bool Add(TItem item)
        {
            return Add(item, TransactionManager.AmbientTransaction);
        }

        public bool Add(TItem item, [CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                // The first write in a transaction enlists a working copy of the set. Every later
                // read or write in that transaction goes to that copy, and the committed Contents
                // stay untouched until commit.
                TransactionalData tData = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey, (set, na) => TransactionalData.GetTransactionalData(set, transaction));
                return tData.Add(item);
            }

            bool changed = AddItem(GetContents(), item, null);
            if (changed)
            {
                OnPropertyChanged(nameof(Count));
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Add, item);
            }
            return changed;
        }



        /// <summary>
        /// Removes all elements that are in a specified collection from the current set.
        /// </summary>
        /// <param name="other">A collection of items to remove from the set.</param>
        public void ExceptWith([NotNull] IEnumerable<TItem> other)
        {
            ExceptWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Removes all elements that are in a specified collection from the current set. 
        /// </summary>
        /// <param name="other">A collection of items to remove from the set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void ExceptWith([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            if (GetCount(transaction) == 0)
                return;

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            // Excepting the set with itself empties it. Enumerating itself while removing would
            // otherwise change the set under its own enumerator.
            if (pelOther == this)
            {
                Clear(transaction);
                return;
            }

            IEnumerable<TItem> entries;
            if (pelOther != null)
                entries = pelOther.AsEnumerableInTransaction(transaction);
            else
                entries = other;

            foreach (TItem element in entries)
                Remove(element, transaction);
        }

        /// <summary>
        /// Modifies the current set so that it contains only elements that are also in a specified collection.
        /// </summary>
        /// <param name="other">A collection of items to compare to the current set.</param>
        public void IntersectWith([NotNull] IEnumerable<TItem> other)
        {
            IntersectWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Modifies the current set so that it contains only elements that are also in a specified collection. 
        /// </summary>
        /// <param name="other">A collection of items to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void IntersectWith([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            if (GetCount(transaction) == 0)
                return;

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return;

            IEnumerable<TItem> entries;
            if (pelOther != null)
            {
                if (pelOther.GetCount(transaction) == 0)
                {
                    Clear(transaction); // source other is empty - retain receiver empty
                    return;
                }
                entries = pelOther.AsEnumerableInTransaction(transaction);
            }
            else
            {
                // An empty other turns the intersection into an empty set. Any() enumerates other
                // once, and other is enumerated again below, so a one-shot sequence would be
                // consumed here.
                if (!other.Any())
                {
                    Clear(transaction); // source other is empty - retain receiver empty
                    return;
                }
                entries = other;
            }
            // Keeps only the items of other that are already members, so foreign or duplicate
            // entries of other cannot grow the set. Everything else is then removed through
            // RemoveWhere so each removal is transactional.
            HashSet<TItem> keep = new HashSet<TItem>(entries.Where(item => Contains(item, transaction)), Comparer);
            RemoveWhere(item => !keep.Contains(item), transaction);
        }

        /// <summary>
        /// Determines whether the current set is a property (strict) subset of a specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the current set is a correct subset of other; otherwise, false.</returns>
        public bool IsProperSubsetOf([NotNull] IEnumerable<TItem> other)
        {
            return IsProperSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether the current set is a property (strict) subset of a specified collection. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the current set is a correct subset of other; otherwise, false.</returns>
        public bool IsProperSubsetOf([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return false;

            IEnumerable<TItem> entries;
            int count = GetCount(transaction);
            if (pelOther != null)
            {
                // A proper subset must be strictly smaller. An equal or larger count fails before
                // any enumeration.
                if (count >= pelOther.GetCount(transaction))
                    return false;

                // The empty set is a proper subset of any non-empty collection, and the count
                // check above has already shown other is non-empty.
                if (count == 0)
                    return true;
                entries = pelOther.AsEnumerableInTransaction(transaction);
                // Distinct is needed only when the two collections use different comparers, since
                // then other may hold items that this set sees as equal.
                if (!Comparer.Equals(pelOther.Comparer))
                    entries = entries.Distinct(Comparer);
            }
            else
            {
                entries = other.Distinct(Comparer);
            }

            int uniqueFoundCount = 0, totalCount = 0;
            foreach (TItem element in entries)
            {
                if (Contains(element, transaction))
                    uniqueFoundCount++;
                totalCount++;
            }
            // Every element of this set must occur in other, and other must hold at least one more
            // distinct element. For example, with {a} and other {a,b}, found is 1 and total is 2,
            // so the result is true.
            return uniqueFoundCount == count && totalCount > uniqueFoundCount;
        }

        /// <summary>
        /// Determines whether a set is a property (strict) superset of a specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the current set is a correct superset of other; otherwise, false.</returns>
        public bool IsProperSupersetOf([NotNull] IEnumerable<TItem> other)
        {
            return IsProperSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether a set is a property (strict) superset of a specified collection. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the current set is a correct superset of other; otherwise, false.</returns>
        public bool IsProperSupersetOf([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            int count = GetCount(transaction);
            if (count == 0)
                return false;

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return false;

            IEnumerable<TItem> entries;
            int uniqueFoundCount;
            if (pelOther != null)
            {
                int otherCount = pelOther.GetCount(transaction);
                // A proper superset must be strictly larger than other.
                if (count <= otherCount)
                    return false;

                if (otherCount == 0)
                    return true;
                entries = pelOther.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(pelOther.Comparer))
                    entries = entries.Distinct(Comparer);
            }
            else
            {
                entries = other.Distinct(Comparer);
            }
            uniqueFoundCount = 0;
            foreach (TItem element in entries)
            {
                if (!Contains(element, transaction))
                    return false;
                uniqueFoundCount++;
            }
            // All distinct elements of other were found here, so the result is true only when this
            // set has at least one more element.
            return count > uniqueFoundCount;
        }

        /// <summary>
        /// Determines whether a set is a subset of a specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the current set is a subset of other; otherwise, false.</returns>
        public bool IsSubsetOf([NotNull] IEnumerable<TItem> other)
        {
            return IsSubsetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether a set is a subset of a specified collection. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the current set is a subset of other; otherwise, false.</returns>
        public bool IsSubsetOf([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return true;

            IEnumerable<TItem> entries;
            int count = GetCount(transaction);
            if (pelOther != null)
            {
                // A larger set cannot be a subset, so the check exits before enumerating other.
                if (count > pelOther.GetCount(transaction))
                    return false;

                if (count == 0)
                    return true;
                entries = pelOther.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(pelOther.Comparer))
                    entries = entries.Distinct(Comparer);
            }
            else
            {
                entries = other.Distinct(Comparer);
            }
            int uniqueFoundCount = 0;
            foreach (TItem element in entries)
            {
                if (Contains(element, transaction))
                    uniqueFoundCount++;
            }
            // Counts the distinct elements of other found here. Equality with Count means every
            // member of this set occurred in other.
            return count == uniqueFoundCount;
        }

        /// <summary>
        /// Determines whether a set is a superset of a specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the current set is a superset of other; otherwise, false.</returns>
        public bool IsSupersetOf([NotNull] IEnumerable<TItem> other)
        {
            return IsSupersetOf(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether a set is a superset of a specified collection. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the current set is a superset of other; otherwise, false.</returns>
        public bool IsSupersetOf([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return true;

            IEnumerable<TItem> entries;
            int count = GetCount(transaction);
            if (pelOther != null)
            {
                int otherCount = pelOther.GetCount(transaction);
                // Every set is a superset of an empty collection, including an empty set.
                if (otherCount == 0)
                    return true;
                if (count < otherCount)
                    return false;
                entries = pelOther.AsEnumerableInTransaction(transaction);
            }
            else
            {
                entries = other;
            }
            foreach (TItem element in entries)
            {
                if (!Contains(element, transaction))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether the current set overlaps with the specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the sets share at least one common element; otherwise, false.</returns>
        public bool Overlaps([NotNull] IEnumerable<TItem> other)
        {
            return Overlaps(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether the current set overlaps with the specified collection. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the sets share at least one common element; otherwise, false.</returns>
        public bool Overlaps([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            if (GetCount(transaction) == 0)
                return false;

            IEnumerable<TItem> entries;
            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther != null)
            {
                entries = pelOther.AsEnumerableInTransaction(transaction);
            }
            else
            {
                entries = other;
            }
            foreach (TItem element in entries)
            {
                if (Contains(element, transaction))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether the current set and the specified collection contain the same elements.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <returns>true if the current set is equal to other; otherwise, false.</returns>
        public bool SetEquals([NotNull] IEnumerable<TItem> other)
        {
            return SetEquals(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Determines whether the current set and the specified collection contain the same elements. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        /// <returns>true if the current set is equal to other; otherwise, false.</returns>
        public bool SetEquals([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return true;

            int count = GetCount(transaction);
            IEnumerable<TItem> entries;
            if (pelOther != null)
            {
                if (pelOther.GetCount(transaction) != count)
                    return false;
                entries = pelOther.AsEnumerableInTransaction(transaction);
            }
            else
            {
                // The size check only applies to ICollection. Other sequences may repeat items,
                // so they are reduced to distinct elements before the final count check below.
                if (other is ICollection<TItem> otherCollection && otherCollection.Count != count)
                    return false;
                entries = other.Distinct(Comparer);
            }
            int uniqueFoundCount = 0;
            foreach (TItem element in entries)
            {
                if (!Contains(element, transaction))
                    return false;
                uniqueFoundCount++;
            }
            return uniqueFoundCount == count;
        }

        /// <summary>
        /// Modifies the current set so that it contains only elements that are either in the current set or in a specified collection, but not both.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        public void SymmetricExceptWith([NotNull] IEnumerable<TItem> other)
        {
            SymmetricExceptWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Modifies the current set so that it contains only elements that are either in the current set or in a specified collection, but not both. 
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void SymmetricExceptWith([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            // The symmetric difference of a set with itself is empty.
            if (pelOther == this)
            {
                Clear(transaction);
                return;
            }

            IEnumerable<TItem> entries;
            if (pelOther != null)
            {
                entries = pelOther.AsEnumerableInTransaction(transaction);
                if (!Comparer.Equals(pelOther.Comparer))
                    entries = entries.Distinct(Comparer);
            }
            else
            {
                entries = other.Distinct(Comparer);
            }
            foreach (TItem element in entries)
            {
                // An element already present is removed. An absent one is added. Distinct above
                // keeps a duplicate in other from toggling the same element twice.
                if (!Remove(element, transaction))
                    Add(element, transaction);
            }
        }

        /// <summary>
        /// Modifies the current set so that it contains all elements that are present in either the current set or the specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        public void UnionWith([NotNull] IEnumerable<TItem> other)
        {
            UnionWith(other, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Modifies the current set so that it contains all elements that are present in either the current set or the specified collection.
        /// </summary>
        /// <param name="other">The collection to compare to the current set.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void UnionWith([NotNull] IEnumerable<TItem> other, [CanBeNull] Transaction transaction)
        {
            Contract.RequiresNotNull(other, nameof(other));

            ProjectLibraryObjectCollection<TItem> pelOther = other as ProjectLibraryObjectCollection<TItem>;
            if (pelOther == this)
                return;

            IEnumerable<TItem> entries;
            if (pelOther != null)
            {
                entries = pelOther.AsEnumerableInTransaction(transaction);
            }
            else
            {
                entries = other;
            }
            foreach (TItem element in entries)
            {
                Add(element, transaction);
            }
        }

        public void Clear()
        {
            Clear(TransactionManager.AmbientTransaction);
        }

        public void Clear([CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                TransactionalData tData = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey, (dic, na) => TransactionalData.GetTransactionalData(dic, transaction));
                tData.Clear();
                return;
            }

            // A single Reset is raised instead of one Remove per item.
            if (ClearItems(GetContents(), null))
            {
                OnPropertyChanged(nameof(Count));
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }
        }

        #endregion modifying the set

        #region querying the set

        public bool Contains(TItem item)
        {
            return Contains(item, TransactionManager.AmbientTransaction);
        }

        public bool Contains(TItem item, [CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                // Reads never enlist. If this transaction has not yet written to the set, the
                // committed contents are read.
                TransactionalData tData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, TransactionalCollection.ResourceKey);
                if (tData != null)
                    return tData.Contains(item);
            }
            return GetContents().Contains(item);
        }

        public void CopyTo(TItem[] array, int arrayIndex)
        {
            CopyTo(array, arrayIndex, TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Copies the elements of the <see cref="ISet{T}"/> to an array, starting at a particular <see cref="Array"/> index.
        /// </summary>
        /// <param name="array">
        /// The one-dimensional <see cref="Array"/> that is the destination of the elements copied from the <see cref="ISet{T}"/>.
        /// The <see cref="Array"/> must have zero-based indexing.
        /// </param>
        /// <param name="arrayIndex">The zero-based index in <paramref name="array"/> at which copying begins.</param>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void CopyTo(TItem[] array, int arrayIndex, [CanBeNull] Transaction transaction)
        {
            if (array == null)
                throw new ArgumentNullException(nameof(array));
            // arrayIndex equal to the array length is allowed, so an empty set can be copied to
            // the end.
            if (arrayIndex < 0 || arrayIndex > array.Length)
                throw new ArgumentOutOfRangeException(nameof(arrayIndex), "Index may not be negative or larger than the size of the array.".NlsNeutral());
            if (array.Length - arrayIndex < GetCount(transaction))
                throw new ArgumentException("Array size is too small.".NlsNeutral());

            var cit = GetEnumerator(transaction);
            while (cit.MoveNext())
                array[arrayIndex++] = cit.Current;
        }

        public int Count => GetCount(TransactionManager.AmbientTransaction);


        public int GetCount([CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                TransactionalData tData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, TransactionalCollection.ResourceKey);
                if (tData != null)
                {
                    return tData.GetCount();
                }
            }
            return GetContents().Count;
        }

        /// <summary>
        /// Gets the <see cref="IEqualityComparer{T}"/> for the set.
        /// </summary>
        public IEqualityComparer<TItem> Comparer
        {
            get
            {
                // Reading Comparer forces the contents to load, because the default comparer is
                // only chosen at that point.
                if (_Comparer == null)
                    // first get the contents if not already there, setting the comparer.
                    GetContents();
                return _Comparer;
            }
        }

        #endregion querying the set

        #endregion set API

        #region ISet API



        public bool Remove(TItem item)
        {
            return Remove(item, TransactionManager.AmbientTransaction);
        }


        public bool Remove(TItem item, [CanBeNull] Transaction transaction)
        {
            bool changed;
            if (transaction != null)
            {
                TransactionalData tData = (TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey, (dic, na) => TransactionalData.GetTransactionalData(dic, transaction));
                changed = tData.Remove(item);
            }
            else
            {
                changed = RemoveItem(GetContents(), item, null);
                if (changed)
                {
                    OnPropertyChanged(nameof(Count));
                    OnPropertyChanged("Item[]".NlsNeutral());
                    OnCollectionChanged(NotifyCollectionChangedAction.Remove, item);
                }
            }
            return changed;
        }

        public int RemoveWhere(Predicate<TItem> match)
        {
            return RemoveWhere(match, TransactionManager.AmbientTransaction);
        }

        public int RemoveWhere(Predicate<TItem> match, [CanBeNull] Transaction transaction)
        {
            // Matches are materialised with ToList before any removal, because removing while
            // enumerating the live set would invalidate the enumerator.
            var elements = AsEnumerableInTransaction(transaction).Where(item => match(item)).ToList();
            int count = 0;
            foreach (var element in elements)
            {
                if (Remove(element, transaction))
                    count++;
            }
            // Each Remove without a transaction already raised its own Remove event. This extra
            // Count, Item[] and Reset batch follows only when at least one item went, and inside a
            // transaction nothing is raised here.
            if (transaction == null && count != 0)
            {
                OnPropertyChanged(nameof(Count));
                OnPropertyChanged("Item[]".NlsNeutral());
                OnCollectionChanged(NotifyCollectionChangedAction.Reset);
            }
            return count;
        }

        /// <summary>
        /// Sets the capacity of this set to what it would be if it had been originally initialized with all its entries.
        /// </summary>
        public void TrimExcess()
        {
            TrimExcess(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Sets the capacity of this set to what it would be if it had been originally initialized with all its entries. 
        /// </summary>
        /// <param name="transaction">A transaction to execute the operation in.</param>
        public void TrimExcess([CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                TransactionalData tData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, TransactionalCollection.ResourceKey);
                // Trims both the transaction's working copy, when one exists, and the committed
                // contents.
                tData?.TrimExcess();
            }
            GetContents().TrimExcess();
        }

        #region private interface members

        void ICollection<TItem>.Add(TItem item)
        {
            Add(item);
        }

        public IEnumerator<TItem> GetEnumerator()
        {
            return GetEnumerator(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the set.
        /// </summary>
        /// <returns>An enumerator that can be used to iterate through the set.</returns>
        public IEnumerator<TItem> GetEnumerator([CanBeNull] Transaction transaction)
        {
            if (transaction != null)
            {
                TransactionalData tData = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, TransactionalCollection.ResourceKey);
                if (tData != null)
                    return tData.GetEnumerator();
            }
            return new Enumerator<TItem>(this, GetContents().GetEnumerator());
        }

        bool ICollection<TItem>.IsReadOnly => false;

        #endregion

        #region non-public members

        public IEnumerable<TItem> AsEnumerableInTransaction([CanBeNull] Transaction transaction)
        {
            return new TransactionalCollection.ExplicitTransactionEnumerable<TItem>(tran => GetEnumerator(tran), transaction);
        }

        private void SetContents(Transaction transaction, HashSet<TItem> contents, bool modifiedHint)
        {
            // Compares against the old set before swapping it out. Count is only announced when
            // the size differs, while Item[] and Reset are always raised. For example, replacing
            // {a,b} with {a,c} raises no Count change.
            bool counterModified = GetContents().Count != contents.Count;
            Contents = contents;
            _Comparer = contents.Comparer;
            ContentsChanged();
            if (counterModified)
                OnPropertyChanged(transaction, nameof(Count));
            OnPropertyChanged(transaction, "Item[]".NlsNeutral());
            OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
        }

        private bool AddItem(HashSet<TItem> contents, TItem item, [CanBeNull] Transaction transaction)
        {
            var result = contents.Add(item);
            // The hook also runs for duplicates, with added false, so derived classes see every
            // attempt.
            AddedItem(contents, item, transaction, result);
            return result;
        }

        private bool RemoveItem(HashSet<TItem> contents, TItem item, [CanBeNull] Transaction transaction)
        {
            var result = contents.Remove(item);
            RemovedItem(contents, item, transaction, result);
            return result;
        }

        private bool ClearItems(HashSet<TItem> contents, [CanBeNull] Transaction transaction)
        {
            // Returns false for an empty set so that the caller raises no notifications.
            if (contents.Count == 0)
                return false;

            // Takes a snapshot because RemovedItem is called per item before the actual Clear, and
            // it runs while the set is still unchanged.
            foreach (var item in contents.ToArray())
                RemovedItem(contents, item, transaction, true);

            contents.Clear();
            return true;
        }

        #endregion non-public members

        #endregion ISet API

        protected override IList GetListContents()
        {
            // The array is rebuilt only when Version has moved since the last snapshot. Version is
            // expected to advance through ContentsChanged.
            if (ListContents == null || ListContentstVersion != Version)
            {
                ListContents = GetContents().ToArray();
                ListContentstVersion = Version;
            }
            return ListContents;
        }

        /// <summary>
        /// Represents context-dependent data stored in a transaction.
        /// </summary>
        internal abstract class TransactionalData : ITransactionResource
        {
            public abstract bool Add(TItem item);

            public abstract bool InternalAdd(TItem item);


            public abstract bool Contains(TItem item);

            public abstract int GetCount();


            public abstract bool Remove(TItem item);

            public abstract bool InternalRemove(TItem item);

            public abstract void Clear();


            public abstract void TrimExcess();

            public abstract IEnumerator<TItem> GetEnumerator();

            protected abstract TransactionalData Clone();

            protected abstract bool Prepare(Transaction transaction, UndoContext undoContext);

            protected abstract void CommitFinal(RootTransaction transaction);

            protected abstract void CommitToOuter(NestedTransaction transaction);

            protected abstract void AbortFinal(RootTransaction transaction);

            protected abstract void AbortToOuter(NestedTransaction transaction);

            protected abstract void CleanUp(Transaction transaction);

            protected abstract ITransactionResource CreateReadIsolationCopy(Transaction sourceTransaction, Transaction targetTransaction);

            public static TransactionalData GetTransactionalData(ProjectLibraryObjectCollection<TItem> set, Transaction transaction)
            {
                Contract.RequiresNotNull(set, nameof(set));
                Contract.RequiresNotNull(transaction, nameof(transaction));

                // Nested transactions start from the outer transaction's pending state when it has
                // one. Otherwise they snapshot the committed contents, so a nested edit sees what
                // the outer transaction already changed.
                Transaction outerTransaction = transaction.OuterTransaction;
                if (outerTransaction != null)
                {
                    TransactionalData parentData = (TransactionalData)outerTransaction.GetEnlistedResourceOrNull(set, TransactionalCollection.ResourceKey);
                    if (parentData != null)
                        return parentData.Clone();
                }

                return new CompleteTransactionalData(set.Comparer, set.GetContents(), set, transaction);
            }

            #region private interface member implementations

            bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
            {
                return Prepare(transaction, undoContext);
            }

            void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CommitFinal(transaction);
            }

            void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CommitToOuter(transaction);
            }

            void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                AbortFinal(transaction);
            }

            void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                AbortToOuter(transaction);
            }

            void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                CleanUp(transaction);
            }

            ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
            {
                return CreateReadIsolationCopy(sourceTransaction, targetTransaction);
            }

            #endregion private interface member implementations
        }

        /// <summary>
        /// Represents a complete copy of the set as transactional resource <see cref="ITransactionResource"/>.
        /// </summary>
        private class CompleteTransactionalData : TransactionalData
        {
            private readonly HashSet<TItem> Contents;
            private bool Modified;
            private readonly ProjectLibraryObjectCollection<TItem> Set;
            private readonly Transaction Transaction;

            public CompleteTransactionalData(IEqualityComparer<TItem> comparer, IEnumerable<TItem> contents, ProjectLibraryObjectCollection<TItem> set, Transaction transaction)
            {
                Contract.RequiresNotNull(comparer, nameof(comparer));
                Contract.RequiresNotNull(set, nameof(set));
                Contract.RequiresNotNull(transaction, nameof(transaction));

                if (contents == null)
                    Contents = new HashSet<TItem>(comparer);
                else
                    Contents = new HashSet<TItem>(contents, comparer);

                Set = set;
                Transaction = transaction;
            }

            private CompleteTransactionalData(HashSet<TItem> contents, ProjectLibraryObjectCollection<TItem> set, Transaction transaction)
            {
                Contents = contents;
                Set = set;
                Transaction = transaction;
            }


            public override bool Add(TItem item)
            {
                var result = Set.AddItem(Contents, item, Transaction);
                if (result)
                    Modified = true;
                return result;
            }

            public override bool InternalAdd(TItem item)
            {
                var result = Contents.Add(item);
                if (result)
                    Modified = result;
                return result;
            }


            public override bool Contains(TItem item)
            {
                return Contents.Contains(item);
            }

            public override int GetCount()
            {
                return Contents.Count;
            }



            public override bool Remove(TItem item)
            {
                bool result = Set.RemoveItem(Contents, item, Transaction);
                if (result)
                    Modified = true;
                return result;
            }

            public override bool InternalRemove(TItem item)
            {
                bool result = Contents.Remove(item);
                if (result)
                    Modified = true;
                return result;
            }

            public override void TrimExcess()
            {
                Contents.TrimExcess();
            }

            public override void Clear()
            {
                Set.ClearItems(Contents, Transaction);
            }

            public override IEnumerator<TItem> GetEnumerator()
            {
                return Contents.GetEnumerator();
            }

            protected override TransactionalData Clone()
            {
                // The clone copies the parent transaction's set into a new HashSet, so edits in a
                // nested transaction stay invisible to the outer one until CommitToOuter
                // re-enlists them. The copy uses the comparer of Contents.
                return new CompleteTransactionalData(new HashSet<TItem>(Contents, Contents.Comparer), Set, Transaction);
            }

            protected override bool Prepare(Transaction transaction, UndoContext undoContext)
            {
                if (undoContext != null)
                {
                    // The committed HashSet captured here becomes the undo state. CommitFinal
                    // replaces Contents with a different set instead of mutating this one, so the
                    // captured set keeps the pre-transaction elements.
                    undoContext.RegisterUndoCommand(Set, new UndoCommand(Set, Set.GetContents()));
                }
                return true;
            }

            protected override void CommitFinal(RootTransaction transaction)
            {
                // Committing swaps in the transaction's working set wholesale, then raises one
                // Reset instead of per-item Add/Remove events.
                Set.SetContents(transaction, Contents, true);
            }

            protected override void CommitToOuter(NestedTransaction transaction)
            {
                // Hands this transaction's working set to the outer transaction as its pending
                // state, so an abort of the outer transaction still discards it.
                transaction.OuterTransaction.EnlistResource(Set, TransactionalCollection.ResourceKey, new CompleteTransactionalData(Contents, Set, Transaction));
            }

            protected override void AbortFinal(RootTransaction transaction) { }

            protected override void AbortToOuter(NestedTransaction transaction) { }

            protected override void CleanUp(Transaction transaction) { }

            protected override ITransactionResource CreateReadIsolationCopy(Transaction sourceTransaction, Transaction targetTransaction)
            {
                // Read isolation copies cannot be made from this resource.
                throw new NotSupportedException();
            }

            private class UndoCommand : IUndoCommand
            {
                private readonly HashSet<TItem> UndoContents;
                private readonly ProjectLibraryObjectCollection<TItem> Set;

                public UndoCommand(ProjectLibraryObjectCollection<TItem> set, HashSet<TItem> undoContents)
                {
                    Set = set;
                    UndoContents = undoContents;
                }

                void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
                {
                    // Undo does not write the collection directly. It enlists a full copy of the
                    // old contents in the undo transaction, so restoring goes through the normal
                    // commit path and raises the usual notifications.
                    parameters.Transaction.EnlistResource(Set, TransactionalCollection.ResourceKey, new CompleteTransactionalData(Set.Comparer, UndoContents, Set, parameters.Transaction));
                }

                void IDisposable.Dispose()
                {
                }
            }
        }
    }
}
