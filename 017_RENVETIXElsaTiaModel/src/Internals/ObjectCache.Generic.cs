/*
 * Keeps an in-memory, Id-keyed cache of one entity type, loaded once from its Entity Framework set
 * without change tracking, and layers per-transaction change sets over it. When no transaction is
 * active, Add, Remove and SetState change the dictionary and the DbContext straight away. Inside a
 * transaction they are recorded in a TransactionalData resource enlisted under ResourceKey. Reads
 * such as GetItem, GetState and enumeration check that resource first and then fall back through
 * OuterTransaction to the committed dictionary. A nested commit merges its changes into the outer
 * transaction's resource; a root transaction applies entity states in Prepare and dictionary
 * changes in CommitFinal, and registers an undo command that reverses both.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Collections;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Internals
{
    /// <summary>
    /// Committed contents live in Objects. Uncommitted contents live in one TransactionalData per
    /// transaction, so two transactions can see different views of the same cache.
    /// </summary>
    internal class ObjectCache<TObject> : ObjectCache, IEnumerable<TObject>, IObjectCacheInternal<TObject>, IObjectCache<TObject>, IObjectCacheDiagnostics, IProjectLibraryRelatedObject
        where TObject : Core.ProjectLibraryObject
    {
        #region Private members

        /// <summary>
        /// Selects this entity type's set from a context. It is applied on every DbSet access, so
        /// the set always comes from the repository's current DbContext.
        /// </summary>
        private readonly Func<Data.ProjectLibraryContext, DbSet<TObject>> GetDbSetFunction;
        /// <summary>
        /// The committed view, keyed by Id. Without a transaction it changes immediately; with one
        /// it changes only in CommitFinal of the root transaction.
        /// </summary>
        private readonly Dictionary<Guid, TObject> Objects;

        #endregion

        #region Internal properties

        private DbSet<TObject> DbSet
        {
            get { return GetDbSetFunction(Repository.DbContext); }
        }

        #endregion

        #region Life cycle and object load

        internal ObjectCache(ObjectRepository repository, Func<Data.ProjectLibraryContext, DbSet<TObject>> getDbSetFunction)
            : base(repository)
        {
            Contract.RequiresNotNull(getDbSetFunction, nameof(getDbSetFunction));

            GetDbSetFunction = getDbSetFunction;
            Objects = new Dictionary<Guid, TObject>();
        }

        /// <summary>
        /// Fills the cache from the database and records how many items were read and how long it
        /// took for the diagnostics interface. It must run before any lookup, because GetItem and
        /// enumeration read only the dictionary and never query the set.
        /// </summary>
        internal override void LoadObjects()
        {
            Stopwatch loadWatch = new Stopwatch();
            loadWatch.Start();

            Data.ProjectLibrary library = Repository.Library;

            // AsNoTracking keeps the loaded entities out of the context's change tracker, so the
            // context only tracks them once a state is set on them.
            foreach (TObject current in DbSet.AsNoTracking())
            {
                current.SetLibrary(library, null);
                // Dictionary.Add throws on a duplicate Id, so loading twice into the same cache
                // fails instead of overwriting.
                Objects.Add(current.Id, current);
            }

            loadWatch.Stop();

            LoadObjectCount = Objects.Count;
            LoadTimeMilliseconds = loadWatch.ElapsedMilliseconds;
        }

        protected override void InternalDispose()
        {
            Objects.Clear();
        }

        public override string ToString()
        {
            return string.Format("[{0} cache. {1} items. Loaded in {2} ms]".NlsNeutral(), typeof(TObject), Objects.Count, LoadTimeMilliseconds);
        }

        /// <summary>
        /// Both stay at -1 until LoadObjects has run, so ToString and the diagnostics report -1 for
        /// a cache that was never loaded.
        /// </summary>
        private long LoadTimeMilliseconds = -1;
        private int LoadObjectCount = -1;
        private long LoadCollectionsMilliseconds = 0;
        private long LoadJunctionsMilliseconds = 0;
        private long LoadCachedCollectionsMilliseconds = 0;
        /// <summary>
        /// As a static field of a generic class, there is one lock per TObject, shared by every
        /// cache of that entity type.
        /// </summary>
        private static readonly object SharedSyncLock = new object();

        #endregion

        #region Methods used by transaction support

        /// <summary>
        /// Uses the ambient transaction, so whether this call changes the cache now or only records
        /// a pending change depends on the caller's context.
        /// </summary>
        internal void Add(TObject item, bool addToDatabase)
        {
            Add(item, addToDatabase, TransactionManager.AmbientTransaction);
        }
        internal void Add(TObject item, bool addToDatabase, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));

            // With no transaction the change is final at once: the dictionary is updated and, if
            // asked, the set marks the entity Added for the next save.
            if (transaction == null)
            {
                item.SetLibrary(Repository.Library, null);
                Objects.Add(item.Id, item);
                if (addToDatabase)
                {
                    DbSet.Add(item);
                }
            }
            else
            {
                // The first write in a transaction creates its TransactionalData for this cache;
                // later writes in the same transaction reuse it through ResourceKey.
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource<ObjectCache<TObject>, object>(this, ResourceKey, (cache, na) => { return new TransactionalData(cache); });
                data.Add(item, addToDatabase, transaction);
            }
        }
        internal override void Add(Core.ProjectLibraryObject item, bool addToDatabase, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));
            // The type check must come before the cast so that an object of another entity type
            // fails the contract instead of throwing an InvalidCastException.
            Contract.RequiresType<Core.ProjectLibraryObject, TObject>(item, nameof(item));

            Add((TObject)item, addToDatabase, transaction);
        }

        internal void Remove(TObject item, bool removeFromDatabase)
        {
            Remove(item, removeFromDatabase, TransactionManager.AmbientTransaction);
        }
        internal void Remove(TObject item, bool removeFromDatabase, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));

            // A missing Id is ignored by Dictionary.Remove, so removing an item that isn't cached
            // does not throw here.
            if (transaction == null)
            {
                item.SetLibrary(Repository.Library, null);
                Objects.Remove(item.Id);
                if (removeFromDatabase)
                {
                    DbSet.Remove(item);
                }
            }
            else
            {
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource<ObjectCache<TObject>, object>(this, ResourceKey, (cache, na) => { return new TransactionalData(cache); });
                data.Remove(item, removeFromDatabase, transaction);
            }
        }
        internal override void Remove(Core.ProjectLibraryObject item, bool removeFromDatabase, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Contract.RequiresType<Core.ProjectLibraryObject, TObject>(item, nameof(item));

            Remove((TObject)item, removeFromDatabase, transaction);
        }

        internal EntityState GetState(TObject item)
        {
            return GetState(item, TransactionManager.AmbientTransaction);
        }
        internal EntityState GetState(TObject item, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));

            // Read paths only look up an existing resource and never create one, so a transaction
            // that hasn't written to this cache reads straight through to the committed data.
            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (data != null)
                {
                    return data.GetState(item, transaction);
                }
            }

            // For an entity the context isn't tracking, such as one loaded without tracking and
            // never attached, EF reports Detached.
            return Repository.DbContext.Entry(item).State;
        }
        internal override EntityState GetState(Core.ProjectLibraryObject item, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Contract.RequiresType<Core.ProjectLibraryObject, TObject>(item, nameof(item));

            return GetState((TObject)item, transaction);
        }

        internal void SetState(TObject item, EntityState state)
        {
            SetState(item, state, TransactionManager.AmbientTransaction);
        }
        internal void SetState(TObject item, EntityState state, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));

            // Without a transaction the state goes straight onto the DbContext entry; inside one
            // it is held back until Prepare of the root transaction.
            if (transaction == null)
            {
                Repository.DbContext.Entry(item).State = state;
            }
            else
            {
                TransactionalData data = (TransactionalData)transaction.GetOrCreateEnlistedResource<ObjectCache<TObject>, object>(this, ResourceKey, (cache, na) => { return new TransactionalData(cache); });
                data.SetState(item, state);
            }
        }
        internal override void SetState(Core.ProjectLibraryObject item, EntityState state, Transaction transaction)
        {
            Contract.RequiresNotNull(item, nameof(item));
            Contract.RequiresType<Core.ProjectLibraryObject, TObject>(item, nameof(item));

            SetState((TObject)item, state, transaction);
        }

        #endregion

        #region Enumeration

        public IEnumerator<TObject> GetEnumerator()
        {
            return GetEnumerator(TransactionManager.AmbientTransaction);
        }

        /// <summary>
        /// The transaction's view yields the items added in that transaction first, then the
        /// committed or outer items that the transaction neither added nor removed.
        /// </summary>
        public IEnumerator<TObject> GetEnumerator(Transaction transaction)
        {
            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (data != null)
                {
                    return data.GetEnumerator(transaction);
                }
            }

            // This is the live dictionary enumerator, so changing the cache while enumerating it
            // raises InvalidOperationException.
            return Objects.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Captures the transaction once but calls the delegate on every GetEnumerator, so each
        /// enumeration reflects the cache as it is at that moment, seen through the captured
        /// transaction.
        /// </summary>
        private class TransactionalCollectionEnumerator : IEnumerable<TObject>
        {
            private Transaction Transaction { get; }

            private Func<Transaction, IEnumerator<TObject>> GetEnumeratorDelegate { get; }

            public TransactionalCollectionEnumerator(Func<Transaction, IEnumerator<TObject>> getEnumeratorDelegate, Transaction transaction)
            {
                Contract.RequiresNotNull(getEnumeratorDelegate, nameof(getEnumeratorDelegate));

                GetEnumeratorDelegate = getEnumeratorDelegate;
                Transaction = transaction;
            }

            public IEnumerator<TObject> GetEnumerator()
            {
                return GetEnumeratorDelegate(Transaction);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
        #endregion

        #region IObjectCacheInternal<TObject> & IObjectCacheDiagnostics Members

        #region Properties

        public override Type ObjectType
        {
            get { return typeof(TObject); }
        }
        int IObjectCacheDiagnostics.ObjectCount
        {
            get { return Objects.Count; }
        }
        int IObjectCacheDiagnostics.LoadObjectCount
        {
            get { return LoadObjectCount; }
        }
        long IObjectCacheDiagnostics.LoadTimeMilliseconds
        {
            get { return LoadTimeMilliseconds; }
        }
        long IObjectCacheDiagnostics.LoadCollectionsMilliseconds
        {
            get { return LoadCollectionsMilliseconds; }
        }
        long IObjectCacheDiagnostics.LoadJunctionsMilliseconds
        {
            get { return LoadJunctionsMilliseconds; }
        }
        long IObjectCacheDiagnostics.LoadCachedCollectionsMilliseconds
        {
            get { return LoadCachedCollectionsMilliseconds; }
        }

        /// <summary>
        /// Both library properties return the repository's library, because the cache itself is
        /// never detached from it.
        /// </summary>
        Data.ProjectLibrary IProjectLibraryRelatedObject.Library
        {
            get { return Repository.Library; }
        }
        Data.ProjectLibrary IProjectLibraryRelatedObject.LastLibrary
        {
            get { return Repository.Library; }
        }

        #endregion

        #region Methods

        public IEnumerable<TObject> GetItems()
        {
            return GetItems(TransactionManager.AmbientTransaction);
        }
        /// <summary>
        /// The result is lazy. Nothing is read until it is enumerated, and it keeps using the given
        /// transaction even if the ambient one changes later.
        /// </summary>
        public IEnumerable<TObject> GetItems(Transaction transaction)
        {
            return AsEnumerableInTransaction(transaction);
        }
        IEnumerable<Core.ProjectLibraryObject> IObjectCacheDiagnostics.GetItems()
        {
            return GetItems();
        }
        internal override IEnumerable<Core.ProjectLibraryObject> GetItemsForLoad()
        {
            // Load-time helpers work on the committed dictionary only and ignore any pending
            // transactional changes.
            return Objects.Values;
        }
        IEnumerable<TObject> IObjectCacheInternal<TObject>.GetItemsForLoad()
        {
            return Objects.Values;
        }

        void IObjectCacheInternal<TObject>.LoadCollections(IOneToManyRelationDefinition relation)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            ObjectRepository.LoadCollections<TObject>(relation, Objects.Values);
            watch.Stop();
            // The lock guards the read-modify-write of +=, because relations may be loaded for the
            // same cache from several calls whose times add up.
            lock (SharedSyncLock)
            {
                LoadCollectionsMilliseconds += watch.ElapsedMilliseconds;
            }
        }

        void IObjectCacheInternal<TObject>.LoadJunctions(IManyToManyRelationDefinition relation)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            ObjectRepository.LoadJunctions<TObject>(relation, Objects.Values);
            watch.Stop();
            lock (SharedSyncLock)
            {
                LoadJunctionsMilliseconds += watch.ElapsedMilliseconds;
            }
        }

        internal override void LoadCachedCollections()
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            // Goes through GetEnumerator, so under an ambient transaction this also covers items
            // added in it and skips items removed in it.
            using (IEnumerator<TObject> items = GetEnumerator())
            {
                while (items.MoveNext())
                {
                    items.Current.LoadCachedCollections();
                }
            }
            watch.Stop();
            // Unlike the two relation timings, this one is assigned rather than added, so a second
            // call replaces the earlier figure.
            LoadCachedCollectionsMilliseconds = watch.ElapsedMilliseconds;
        }

        public IEnumerable<TObject> AsEnumerableInTransaction(Transaction transaction)
        {
            return new TransactionalCollectionEnumerator((tran) => GetEnumerator(tran), transaction);
        }

        public TObject GetItem(Guid id) { return GetItem(id, TransactionManager.AmbientTransaction); }
        public TObject GetItem(Guid id, Transaction transaction) { return GetItem(id, true, transaction); }
        public TObject GetItem(Guid id, bool throwExceptionIfMissing) { return GetItem(id, throwExceptionIfMissing, TransactionManager.AmbientTransaction); }
        /// <summary>
        /// An empty Guid is treated as missing without any lookup. With throwExceptionIfMissing
        /// false, every miss returns null; otherwise it throws ObjectCacheInconsistencyException.
        /// </summary>
        public TObject GetItem(Guid id, bool throwExceptionIfMissing, Transaction transaction)
        {
            if (id.Equals(Guid.Empty))
            {
                if (throwExceptionIfMissing)
                    throw new ObjectCacheInconsistencyException(typeof(TObject), id);

                return null;
            }

            // A transaction that has touched this cache answers first. Its resource falls back to
            // the outer transaction for ids it has no add or remove entry for.
            if (transaction != null)
            {
                TransactionalData data = (TransactionalData)transaction.GetEnlistedResourceOrNull(this, ResourceKey);
                if (data != null)
                {
                    return data.GetItem(id, throwExceptionIfMissing, transaction);
                }
            }

            TObject item;
            if (Objects.TryGetValue(id, out item))
            {
                return item;
            }
            if (throwExceptionIfMissing)
                throw new ObjectCacheInconsistencyException(typeof(TObject), id);

            return null;
        }
        #endregion

        #endregion

        #region Transaction support

        /// <summary>
        /// Holds one transaction's pending changes to one cache and implements the two-phase hooks.
        /// Prepare pushes entity states to the DbContext and records what to undo or restore.
        /// CommitFinal applies dictionary changes. CommitToOuter folds nested changes into the
        /// parent.
        /// </summary>
        private class TransactionalData : ITransactionResource
        {
            /// <summary>
            /// Bit flags that are OR-ed per item. EntityState means State is meaningful; the add
            /// and remove pairs say whether the dictionary and the database are affected.
            /// </summary>
            [Flags]
            private enum ChangedEnum : byte
            {
                EntityState = 0x01,
                AddToObjects = 0x02,
                AddToDb = 0x04,
                RemoveFromObjects = 0x08,
                RemoveFromDb = 0x10,
            }

            /// <summary>
            /// At most one entry per Id. Add and Remove overwrite an entry, while SetState and
            /// nested merges combine with it.
            /// </summary>
            private readonly ConcurrentDictionary<Guid, ItemChange> Changes;

            /// <summary>
            /// Entity states as they were before Prepare changed them, so that AbortFinal can put
            /// them back. It is null outside the window between Prepare and CleanUp.
            /// </summary>
            private Dictionary<TObject, EntityState> RememberedStates;

            private readonly ObjectCache<TObject> Cache;

            /// <summary>
            /// Treated as a value: the Merge methods return a new combined change and leave this
            /// one as it is.
            /// </summary>
            private struct ItemChange
            {
                internal TObject Item { get; }

                internal ObjectCache<TObject>.TransactionalData.ChangedEnum Changed { get; private set; }

                internal EntityState State { get; private set; }

                internal ItemChange(TObject item, ChangedEnum changed, EntityState state)
                {
                    Item = item;
                    Changed = changed;
                    State = state;
                }

                internal bool HasStateChanged
                {
                    get { return (Changed & ChangedEnum.EntityState) != 0; }
                }

                internal bool WasAddedToObjects
                {
                    get { return (Changed & ChangedEnum.AddToObjects) != 0; }
                }

                internal bool WasAddedToDb
                {
                    get { return (Changed & ChangedEnum.AddToDb) != 0; }
                }

                internal bool WasRemovedFromObjects
                {
                    get { return (Changed & ChangedEnum.RemoveFromObjects) != 0; }
                }

                internal bool WasRemovedFromDb
                {
                    get { return (Changed & ChangedEnum.RemoveFromDb) != 0; }
                }

                internal ItemChange Merge(ChangedEnum changed)
                {
                    return Merge(changed, State);
                }

                /// <summary>
                /// Keeps the existing add or remove flags and sets only the state. For example, an
                /// AddToObjects|AddToDb entry merged with Modified becomes
                /// EntityState|AddToObjects|AddToDb with State Modified.
                /// </summary>
                internal ItemChange Merge(EntityState state)
                {
                    return Merge(Changed | ChangedEnum.EntityState, state);
                }

                internal ItemChange Merge(ItemChange itemChange)
                {
                    return Merge(itemChange.Changed, itemChange.State);
                }

                /// <summary>
                /// Combines this change (the outer, earlier one) with a newer change (inner). The
                /// newer entity state wins if it set one; otherwise the older state is kept. Add
                /// and remove flags come from the newer change when it has any, otherwise the older
                /// ones are kept, so a later Remove cancels an
                /// earlier Add and the other way round. For example, an earlier
                /// AddToObjects|AddToDb followed by RemoveFromObjects gives
                /// RemoveFromObjects|RemoveFromDb. The Db flag carries over from either side only
                /// while the same direction continues.
                /// </summary>
                private ItemChange Merge(ChangedEnum changed, EntityState state)
                {
                    // Wraps the newer change so the same flag helpers can be used on both sides.
                    ItemChange inner = new ItemChange(Item, changed, state);
                    // Added is only a starting value: both branches below overwrite State.
                    ItemChange result = new ItemChange(Item, 0, EntityState.Added);

                    if (inner.HasStateChanged)
                    {
                        result.State = inner.State;
                        result.Changed |= ChangedEnum.EntityState;
                    }
                    else
                    {
                        result.State = State;
                        if (HasStateChanged)
                        {
                            result.Changed |= ChangedEnum.EntityState;
                        }
                    }

                    // A newer add replaces any older remove. AddToDb survives if either side had
                    // it; for example, an older AddToObjects|AddToDb with a newer AddToObjects
                    // still gives AddToObjects|AddToDb.
                    if (inner.WasAddedToObjects)
                    {
                        result.Changed |= ChangedEnum.AddToObjects;
                        if (inner.WasAddedToDb || WasAddedToDb)
                        {
                            result.Changed |= ChangedEnum.AddToDb;
                        }
                    }
                    else if (inner.WasRemovedFromObjects)
                    {
                        // An older AddToObjects|AddToDb followed by a newer RemoveFromObjects
                        // alone gives just RemoveFromObjects, because neither side carries
                        // RemoveFromDb.
                        result.Changed |= ChangedEnum.RemoveFromObjects;
                        if (inner.WasRemovedFromDb || WasRemovedFromDb)
                        {
                            result.Changed |= ChangedEnum.RemoveFromDb;
                        }
                    }
                    else
                    {
                        // When the newer change has no add or remove, only the older one's add and
                        // remove bits are kept; its EntityState bit has already been handled
                        // above.
                        result.Changed |= Changed & (ChangedEnum.AddToObjects | ChangedEnum.AddToDb | ChangedEnum.RemoveFromObjects | ChangedEnum.RemoveFromDb);
                    }

                    return result;
                }

                public override string ToString()
                {
                    if (Item == null)
                        return string.Format("Changed: {0}, State: {1}".NlsNeutral(), Changed, State);
                    return string.Format("Changed: {0}, State: {1}, Object: {2} ({3})".NlsNeutral(), Changed, State, Item.GetType(), Item.Id);
                }
            }

            internal TransactionalData(ObjectCache<TObject> objectCache)
            {
                Cache = objectCache;
                Changes = new ConcurrentDictionary<Guid, ItemChange>();
            }

            /// <summary>
            /// Only an entry with the EntityState flag decides the answer. A remove without the
            /// database flag, for example, still reports the outer state, not the Deleted it
            /// stores.
            /// </summary>
            internal EntityState GetState(TObject item, Transaction transaction)
            {
                ItemChange change;
                if (Changes.TryGetValue(item.Id, out change) && change.HasStateChanged)
                {
                    return change.State;
                }

                // Walks outward one level at a time. If OuterTransaction is null, the cache reads
                // the DbContext entry directly.
                return Cache.GetState(item, transaction.OuterTransaction);
            }

            internal void SetState(TObject item, EntityState state)
            {
                // A new entry gets only the state flag; an existing one keeps its add and remove
                // flags through Merge.
                Changes.AddOrUpdate(item.Id,
                    (id) => { return new ItemChange(item, ChangedEnum.EntityState, state); },
                    (itm, old) => { return old.Merge(state); });
            }

            /// <summary>
            /// Rejects an Id that is already visible in this transaction's view, including outer
            /// pending adds. An Id removed earlier in the same transaction reads as missing and can
            /// therefore be added again.
            /// </summary>
            internal void Add(TObject item, bool addToDatabase, Transaction transaction)
            {
                if (Cache.GetItem(item.Id, false, transaction) != null)
                {
                    throw new ObjectCacheItemAlreadyExistsException(item.Id, Cache.ObjectType.Name);
                }

                item.SetLibrary(Cache.Repository.Library, transaction);
                if (addToDatabase)
                {
                    // Adding to the database is expressed only as the Added entity state applied
                    // in Prepare; the set's Add method is not called on this path.
                    Changes[item.Id] = new ItemChange(item, ChangedEnum.EntityState | ChangedEnum.AddToObjects | ChangedEnum.AddToDb, EntityState.Added);
                }
                else
                {
                    // Without the database flag the Added state is stored but not flagged, so
                    // Prepare leaves the entity's tracking untouched.
                    Changes[item.Id] = new ItemChange(item, ChangedEnum.AddToObjects, EntityState.Added);
                }
            }

            /// <summary>
            /// There is no existence check, and any earlier entry for the Id is replaced. An Add
            /// followed by a Remove in the same transaction leaves only the remove.
            /// </summary>
            internal void Remove(TObject item, bool removeFromDatabase, Transaction transaction)
            {
                item.SetLibrary(null, transaction);
                if (removeFromDatabase)
                {
                    Changes[item.Id] = new ItemChange(item, ChangedEnum.EntityState | ChangedEnum.RemoveFromObjects | ChangedEnum.RemoveFromDb, EntityState.Deleted);
                }
                else
                {
                    Changes[item.Id] = new ItemChange(item, ChangedEnum.RemoveFromObjects, EntityState.Deleted);
                }
            }

            /// <summary>
            /// A pending remove hides the item and a pending add returns it. An entry with only a
            /// state change does not decide existence, so the lookup moves on to the outer
            /// transaction.
            /// </summary>
            internal TObject GetItem(Guid id, bool throwExceptionIfMissing, Transaction transaction)
            {
                ItemChange itemChange;
                if (Changes.TryGetValue(id, out itemChange))
                {
                    if (itemChange.WasRemovedFromObjects)
                    {
                        if (throwExceptionIfMissing)
                            throw new ObjectCacheInconsistencyException(typeof(TObject), id);

                        return null;
                    }
                    if (itemChange.WasAddedToObjects)
                    {
                        return itemChange.Item;
                    }
                }
                return Cache.GetItem(id, throwExceptionIfMissing, transaction.OuterTransaction);
            }

            /// <summary>
            /// The base items come from the outer transaction's view, so changes from every
            /// enclosing level are applied in turn.
            /// </summary>
            internal IEnumerator<TObject> GetEnumerator(Transaction transaction)
            {
                return new Enumerator(Cache.GetEnumerator(transaction.OuterTransaction), Changes);
            }

            /// <summary>
            /// Yields two sequences: first every change flagged AddToObjects, then the outer items
            /// whose Id has no add or remove entry here. Skipping added Ids keeps an item that is
            /// both outer and re-added from appearing twice.
            /// </summary>
            private class Enumerator : IEnumerator<TObject>
            {
                private readonly IEnumerator<TObject> ItemsEnumerator;

                private IEnumerator<ItemChange> ChangesEnumerator;

                private readonly ConcurrentDictionary<Guid, ItemChange> Changes;

                public Enumerator(IEnumerator<TObject> items, ConcurrentDictionary<Guid, ItemChange> changes)
                {
                    ItemsEnumerator = items;
                    Changes = changes;
                    Reset();
                }

                private TObject _Current;
                public TObject Current { get { return _Current; } }

                public void Dispose()
                {
                    ItemsEnumerator.Dispose();
                    if (ChangesEnumerator != null)
                    {
                        ChangesEnumerator.Dispose();
                    }
                }

                object IEnumerator.Current { get { return _Current; } }

                public bool MoveNext()
                {
                    // The changes pass finishes before the base pass starts; a null
                    // ChangesEnumerator marks that the first phase is done.
                    if (ChangesEnumerator != null)
                    {
                        while (ChangesEnumerator.MoveNext())
                        {
                            if (ChangesEnumerator.Current.WasAddedToObjects)
                            {
                                _Current = ChangesEnumerator.Current.Item;
                                return true;
                            }
                        }
                        ChangesEnumerator.Dispose();
                        ChangesEnumerator = null;
                    }

                    while (ItemsEnumerator.MoveNext())
                    {
                        ItemChange itemChange;
                        // An entry with only a state change does not hide the base item, which is
                        // yielded normally.
                        if (Changes.TryGetValue(ItemsEnumerator.Current.Id, out itemChange)
                            && (itemChange.WasAddedToObjects || itemChange.WasRemovedFromObjects))
                        {
                            continue;
                        }

                        _Current = ItemsEnumerator.Current;
                        return true;
                    }
                    return false;
                }

                public void Reset()
                {
                    if (ChangesEnumerator != null)
                    {
                        ChangesEnumerator.Dispose();
                    }
                    // A fresh enumerator over the change values is taken on every Reset, including
                    // the one in the constructor, so enumeration restarts with the changes phase.
                    ChangesEnumerator = Changes.Values.GetEnumerator();
                    ItemsEnumerator.Reset();
                }
            }

            /// <summary>
            /// Only a root transaction acts here, because nested ones have already merged into it.
            /// Each flagged state is written to its DbContext entry after the previous state is
            /// kept for abort. The method always returns true.
            /// </summary>
            bool ITransactionResource.Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext undoContext)
            {
                if (transaction is RootTransaction)
                {
                    List<ItemState> itemStates = null;
                    if (undoContext != null)
                    {
                        itemStates = new List<ItemState>();
                    }
                    RememberedStates = new Dictionary<TObject, EntityState>(IdentityComparer<TObject>.Default);
                    foreach (KeyValuePair<Guid, ItemChange> change in Changes)
                    {
                        // Items without a state change are recorded with Unchanged as the old
                        // state, which the undo treats as nothing to restore.
                        EntityState oldState = EntityState.Unchanged;
                        if (change.Value.HasStateChanged)
                        {
                            var entry = Cache.Repository.DbContext.Entry(change.Value.Item);
                            oldState = entry.State;
                            RememberedStates[change.Value.Item] = oldState;
                            entry.State = change.Value.State;
                        }
                        if (itemStates != null)
                        {
                            itemStates.Add(new ItemState(change.Value.Item, change.Value.Changed, oldState, change.Value.State));
                        }
                    }
                    if (undoContext != null)
                    {
                        // The undo list is built only when an undo context is supplied; the
                        // command is registered under the cache.
                        undoContext.RegisterUndoCommand(Cache, new UndoCommand(Cache, itemStates));
                    }
                }
                return true;
            }

            /// <summary>
            /// A snapshot of one change for undo. The states are stored as bytes, and EF's
            /// EntityState values all fit in a byte, so the casts round-trip.
            /// </summary>
            private struct ItemState
            {
                private readonly TObject _Item;
                internal readonly TObject Item { get { return _Item; } }

                private readonly ChangedEnum _Changed;
                internal readonly ChangedEnum Changed { get { return _Changed; } }

                private byte _OldState;
                internal EntityState OldState { get { return (EntityState)_OldState; } }

                private byte _NewState;
                internal EntityState NewState { get { return (EntityState)_NewState; } }

                internal ItemState(TObject item, ChangedEnum changed, EntityState oldState, EntityState newState)
                {
                    _Item = item;
                    _Changed = changed;
                    _OldState = (byte)oldState;
                    _NewState = (byte)newState;
                }

                internal bool HasStateChanged
                {
                    get { return (Changed & ChangedEnum.EntityState) != 0; }
                }

                internal bool WasAddedToObjects
                {
                    get { return (Changed & ChangedEnum.AddToObjects) != 0; }
                }

                internal bool WasAddedToDb
                {
                    get { return (Changed & ChangedEnum.AddToDb) != 0; }
                }

                internal bool WasRemovedFromObjects
                {
                    get { return (Changed & ChangedEnum.RemoveFromObjects) != 0; }
                }

                internal bool WasRemovedFromDb
                {
                    get { return (Changed & ChangedEnum.RemoveFromDb) != 0; }
                }

                public override string ToString()
                {
                    if (Item == null)
                        return string.Format("Changed: {0}, State: {1} -> {2}".NlsNeutral(), Changed, OldState, NewState);
                    return string.Format("Changed: {0}, State: {1} -> {2}, Object: {3} ({4})".NlsNeutral(), Changed, OldState, NewState, Item.GetType(), Item.Id);
                }
            }

            /// <summary>
            /// Reverses a committed transaction's changes by calling the cache's own Add, Remove
            /// and SetState. These calls use whatever ambient transaction is active when Undo runs.
            /// </summary>
            private class UndoCommand : IUndoCommand, IObjectCacheUndoCommand
            {
                private readonly List<ItemState> Undos;
                private readonly ObjectCache<TObject> Cache;

                public UndoCommand(ObjectCache<TObject> cache, List<ItemState> undos)
                {
                    Cache = cache;
                    Undos = undos;
                }

                void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
                {
                    foreach (var state in Undos)
                    {
                        // The earlier state is restored only when it was recorded as something
                        // other than Unchanged.
                        if (state.HasStateChanged 
                            && state.OldState != EntityState.Unchanged)
                        {
                            Cache.SetState(state.Item, state.OldState);
                        }

                        // An item that the transaction added is removed again, from the database
                        // too if it had been added there.
                        if (state.WasAddedToObjects)
                        {
                            Cache.Remove(state.Item, state.WasAddedToDb);
                        }

                        if (state.WasRemovedFromObjects)
                        {
                            Cache.Add(state.Item, state.WasRemovedFromDb);
                        }
                    }
                }

                void IDisposable.Dispose()
                {
                }

                /// <summary>
                /// Reports the database side of the undo: items the transaction added to the
                /// database are listed for removal, and removed ones for re-adding.
                /// </summary>
                public void RegisterObjects(ISet<Core.ProjectLibraryObject> toBeAddedToDatabase, ISet<Core.ProjectLibraryObject> toBeRemovedFromDatabase)
                {
                    foreach (var state in Undos)
                    {
                        if (state.WasAddedToDb)
                        {
                            toBeRemovedFromDatabase.Add(state.Item);
                        }
                        if (state.WasRemovedFromDb)
                        {
                            toBeAddedToDatabase.Add(state.Item);
                        }
                    }
                }
            }

            /// <summary>
            /// Entity states were already applied in Prepare, so only the dictionary is updated
            /// here. The indexer overwrites instead of throwing when the Id already exists.
            /// </summary>
            void ITransactionResource.CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                foreach (KeyValuePair<Guid, ItemChange> change in Changes)
                {
                    if (change.Value.WasAddedToObjects)
                    {
                        Cache.Objects[change.Key] = change.Value.Item;
                    }
                    if (change.Value.WasRemovedFromObjects)
                    {
                        Cache.Objects.Remove(change.Key);
                    }
                }
            }

            /// <summary>
            /// Finds or creates the parent transaction's resource for this cache and folds this
            /// level's changes into it.
            /// </summary>
            void ITransactionResource.CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                TransactionalData data = (TransactionalData)transaction.OuterTransaction.GetOrCreateEnlistedResource<ObjectCache<TObject>, object>(Cache, ResourceKey, (cache, n) => { return new TransactionalData(cache); });
                data.MergeChanges(Changes);
            }

            private void MergeChanges(ConcurrentDictionary<Guid, ItemChange> otherChanges)
            {
                foreach (var otherChange in otherChanges)
                {
                    // Ids new to the parent are copied as they are. Existing ones are combined
                    // with the parent entry as the older side and the nested change as the newer.
                    Changes.AddOrUpdate(otherChange.Key, otherChange.Value, (itm, old) => { return old.Merge(otherChange.Value); });
                }
            }

            /// <summary>
            /// Puts back every entity state that Prepare changed. The dictionary needs no rollback,
            /// because it changes only in CommitFinal.
            /// </summary>
            void ITransactionResource.AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                if (RememberedStates != null)
                {
                    foreach(var change in RememberedStates)
                    {
                        // Each restore is tried on its own, so a failure on one entry does not
                        // stop the rest from being restored.
                        try
                        {
                            Cache.Repository.DbContext.Entry(change.Key).State = change.Value;
                        }
                        catch(Exception)
                        {
                        }
                    }
                }
            }

            /// <summary>
            /// Nothing is passed to the outer transaction, so the nested level's changes are
            /// dropped with it.
            /// </summary>
            void ITransactionResource.AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
            }

            void ITransactionResource.CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
            {
                // Ends the window opened by Prepare, so a later abort has nothing to restore.
                RememberedStates = null;
            }

            ITransactionResource ITransactionResource.CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
            {
                throw new NotSupportedException();
            }

            bool ITransactionResource.HasChanges
            {
                // True as soon as any Id has an entry, even one with only a state change.
                get { return Changes.Count != 0; }
            }
        }
        #endregion
    }
}
