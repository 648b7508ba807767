/*
 * A read-only list whose items come from a caller-supplied function and are cached as an array
 * snapshot until something invalidates it. The optional track action subscribes a ChangeTracker to
 * whatever the items depend on. When that tracker reports a change, Invalidate drops the snapshot,
 * bumps Version and disposes the tracker. It then raises a Reset plus Count and Item[]
 * notifications, deferred to the root transaction when there is one. The next read through
 * GetItems re-runs the track action and the items function under the locks and stores a fresh
 * array. Enumerators remember Version and throw once it moves, and every mutating member throws
 * NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Internals;
using RENVETIX.ElsaTia.Model.IntegrityCheck;

namespace RENVETIX.ElsaTia.Model.Query
{
    public sealed class QueryCollection<TItem> : IList<TItem>, IList, IReadOnlyList<TItem>, INotifyCollectionChanged, INotifyPropertyChanged, ICollectionViewFactory
    {
        /// <summary>
        /// The counter rises on each invalidation and each rebuild, so a caller can compare two
        /// readings to tell whether the contents may have changed between them.
        /// </summary>
        public int GetVersion()
        {
            return this.Version;
        }

        /// <summary>
        /// SyncLock guards CachedList, Version and ChangeTracker and is also the lock handed to WPF
        /// collection synchronization; UpdateLock serializes rebuilds in GetItems.
        /// </summary>
        private readonly Object SyncLock = new Object();
        private readonly Object UpdateLock = new Object();

        //This volatile ensures that the backing array is immediately visible to all other threads
        //1. Don't want there to be different views of it
        //2. prevents any compiler optimizations that could cause it to not refresh the shared variable in other threads
        private volatile int Version = 0;

        //These are the change trackers
        //They are set, then the NOTIFIER is called with them. The callbacks subscribe,
        //Then they fire events, do operations, etc. They then are cleaned up.
        //the subscription allows them to only pay attention to changes they need to care about.
        private ChangeTracker ChangeTracker;
        /// <summary>
        /// Null means stale, and GetItems rebuilds it on the next read. The array is replaced
        /// rather than written to, so a reader can keep using an older snapshot.
        /// </summary>
        private volatile TItem[] CachedList;
        private readonly Func<IEnumerable<TItem>> ItemsFunction;
        /// <summary>
        /// Kept so each rebuild can subscribe a new tracker; when null, the contents refresh only
        /// after an explicit Invalidate().
        /// </summary>
        private readonly Action<ChangeTracker> TrackAction;

        /// <summary>
        /// Set on the first CreateView so EnableCollectionSynchronization is registered once.
        /// </summary>
        private bool IsCollectionSynchronizationEnabled;

        /// <summary>
        /// Nothing is enumerated here; the items function first runs on the first read. The tracker
        /// is subscribed at once, so a change before that read still raises notifications.
        /// </summary>
        public QueryCollection(Func<IEnumerable<TItem>> itemsFunction, Action<ChangeTracker> trackAction = null, Func<QueryCollection<TItem>, string> diagnosticString = null)
        {
            Contract.RequiresNotNull(itemsFunction, "itemsFunction");
            Contract.ParameterNotUsed(diagnosticString);
            
            this.ItemsFunction = itemsFunction;
            if (trackAction != null)
            {
                this.TrackAction = trackAction;
                this.ChangeTracker = new ChangeTracker();
                trackAction(this.ChangeTracker);
                this.ChangeTracker.Changed += this.Invalidate;
            }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// No transaction is passed, so the notifications are raised synchronously on the calling
        /// thread.
        /// </summary>
        public void Invalidate()
        {
            this.Invalidate(null);
        }

        /// <summary>
        /// State changes happen under SyncLock, but the handlers run after the lock is released, so
        /// other threads are not held up while subscribers work.
        /// </summary>
        private void Invalidate(Transaction transaction)
        {
            lock (this.SyncLock)
            {
                this.Version++;
                this.CachedList = null;

                if (this.ChangeTracker != null)
                {
                    // Unsubscribing before Dispose stops this tracker from invalidating again;
                    // GetItems makes a new one on the next rebuild.
                    this.ChangeTracker.Changed -= this.Invalidate;
                    this.ChangeTracker.Dispose();
                }
                this.ChangeTracker = null;
            }

            // Only a RootTransaction defers events; a null or other transaction type leaves rt
            // null and the events fire immediately.
            RootTransaction rt = transaction as RootTransaction;
            // The handler list is read once, so a deferred callback invokes the subscribers
            // present at invalidation time.
            NotifyCollectionChangedEventHandler ccevt = Volatile.Read(ref this.CollectionChanged);
            if (ccevt != null)
            {
                if (rt == null)
                {
                    // Reset is used because no per-item difference is computed; listeners must
                    // re-read the whole list.
                    ccevt(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                }
                else
                {
                    // Handed to the root transaction with
                    // DeferredEventMode.AggregatePerTransaction instead of being raised now.
                    rt.RegisterDeferredEvent(DeferredEventMode.AggregatePerTransaction, _ => ccevt(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)));
                }
            }

            PropertyChangedEventHandler pcevt = Volatile.Read(ref this.PropertyChanged);
            if (pcevt != null)
            {
                if (rt == null)
                {
                    // "Count" and "Item[]" are the property names that bindings to Count and to
                    // the indexer listen for.
                    pcevt(this, new PropertyChangedEventArgs(StringExtensions.NlsNeutral("Count")));
                    pcevt(this, new PropertyChangedEventArgs(StringExtensions.NlsNeutral("Item[]")));
                }
                else
                {
                    rt.RegisterDeferredEvent(DeferredEventMode.AggregatePerTransaction, _ => pcevt(this, new PropertyChangedEventArgs(StringExtensions.NlsNeutral("Count"))));
                    rt.RegisterDeferredEvent(DeferredEventMode.AggregatePerTransaction, _ => pcevt(this, new PropertyChangedEventArgs(StringExtensions.NlsNeutral("Item[]"))));
                }
            }
        }

        /// <summary>
        /// Adapter for ChangeTracker.Changed that forwards the event's transaction.
        /// </summary>
        private void Invalidate(Object sender, ChangeTracker.ChangedEventArgs e)
        {
            this.Invalidate(e.Transaction);
        }

        /// <summary>
        /// Returns the current snapshot and builds it when needed. Example: with no cache and
        /// Version 4, the first caller builds the array and sets Version 5. A second caller waiting
        /// on the locks then finds the array in the re-check and returns it without running the
        /// items function again.
        /// </summary>
        private TItem[] GetItems()
        {
            TItem[] cachedList;
            lock (this.SyncLock)
            {
                cachedList = this.CachedList;
                if (cachedList != null)
                {
                    return cachedList;
                }
            }
            
            // Holding SyncLock for the whole rebuild keeps Invalidate from clearing state midway;
            // Monitor locks are re-entrant, so the inner lock(SyncLock) blocks do not deadlock
            // with it.
            lock (this.SyncLock)
            lock(this.UpdateLock)
            {
                //CachedList here accounts for a race condition that can occur if multiple threads get 
                //past the first "CachedList" check at the same time. The object can't be invalidated
                //while we are updating this quickly. Why? It requires a transaction to invalidate, which
                //is sound as you can't modify what you are halfway through reading.
                lock (this.SyncLock)
                {
                    cachedList = this.CachedList;
                    if (cachedList != null)
                    {
                        return cachedList;
                    }
                }

                lock (this.SyncLock)
                {
                    // Drops the tracker of the previous snapshot, or the one made in the
                    // constructor, so only the dependencies of the current build are watched.
                    if (this.ChangeTracker != null)
                    {
                        this.ChangeTracker.Changed -= this.Invalidate;
                        this.ChangeTracker.Dispose();
                        this.ChangeTracker = null;
                    }

                    if (this.TrackAction != null)
                    {
                        if (this.ChangeTracker == null)
                        {
                            this.ChangeTracker = new ChangeTracker();
                        }

                        // Subscribes before the items are produced, so changes made
                        // while building are tracked for this snapshot.
                        this.TrackAction(this.ChangeTracker);
                        this.ChangeTracker.Changed += this.Invalidate;   
                    }

                    IEnumerable<TItem> collection = this.ItemsFunction();

                    // A null result becomes an empty array; ToArray fixes the snapshot so later
                    // reads do not run the items function again.
                    cachedList = collection == null ? new TItem[] { } : collection.ToArray();
                    this.CachedList = cachedList;
                    this.Version++;
                }
            }
            
            return cachedList;
        }

        /// <summary>
        /// Linear scan of the snapshot with the default comparer; returns the first matching index
        /// or -1.
        /// </summary>
        public int IndexOf(TItem item)
        {
            EqualityComparer<TItem> comparer = EqualityComparer<TItem>.Default;
            
            TItem[] items = this.GetItems();
            for (int i = 0; i < items.Length; ++i)
            {
                if (comparer.Equals(items[i], item))
                {
                    return i;
                }
            }

            return -1;
        }

        public void Insert(int index, TItem item)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        public void RemoveAt(int index)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        public TItem this[int index]
        {
            get
            {
                // An index out of range surfaces as the array's IndexOutOfRangeException.
                return this.GetItems()[index];
            }
            set
            {
                // note: this synchronized collection is readonly

                throw new NotSupportedException();
            }
        }

        public void Add(TItem item)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        public void Clear()
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        public bool Contains(TItem item)
        {
            return this.GetItems().Contains(item);
        }

        public void CopyTo(TItem[] array, int arrayIndex)
        {
            this.GetItems().CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Each read may rebuild, so Count and a following indexer read can see different snapshots
        /// if an invalidation falls between them.
        /// </summary>
        public int Count
        {
            get
            {
                return this.GetItems().Length;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                // note: this synchronized collection is readonly

                return true;
            }
        }

        public bool Remove(TItem item)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        /// <summary>
        /// GetItems runs first, so the enumerator records Version after any rebuild. For example,
        /// Version 4 with no cache becomes 5 and the enumerator stores 5; a later invalidation to 6
        /// makes its next MoveNext throw.
        /// </summary>
        public IEnumerator<TItem> GetEnumerator()
        {
            IEnumerable<TItem> enumerable = this.GetItems();
            return new Enumerator(this, enumerable.GetEnumerator());
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        int IList.Add(Object value)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        bool IList.Contains(Object value)
        {
            // A null value or a value of another type returns false without reading the snapshot,
            // since the is test fails for null.
            if (!(value is TItem))
            {
                return false;
            }
            TItem item = (TItem)value;
            return this.Contains(item);
        }

        int IList.IndexOf(Object value)
        {
            if (!(value is TItem))
            {
                return -1;
            }
            TItem item = (TItem)value;
            return this.IndexOf(item);
        }

        void IList.Insert(int index, Object value)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        bool IList.IsFixedSize
        {
            get
            {
                return false;
            }
        }

        void IList.Remove(Object value)
        {
            // note: this synchronized collection is readonly

            throw new NotSupportedException();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        Object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                // note: this synchronized collection is readonly

                throw new NotSupportedException();
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            // LINQ ToArray goes through this collection's enumerator and makes a fresh copy before
            // copying into the untyped array.
            this.ToArray().CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the collection itself, not SyncLock; CreateView registers SyncLock separately.
        /// </summary>
        Object ICollection.SyncRoot
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// On the first call, registers SyncLock with WPF collection synchronization so bound views
        /// lock the same object that GetItems and Invalidate use; each call returns a new
        /// SafeListCollectionView.
        /// </summary>
        ICollectionView ICollectionViewFactory.CreateView()
        {
            if (!this.IsCollectionSynchronizationEnabled)
            {
                BindingOperations.EnableCollectionSynchronization(this, this.SyncLock);
                this.IsCollectionSynchronizationEnabled = true;
            }
            return new SafeListCollectionView(this);
        }

        /// <summary>
        /// Walks one snapshot array but fails fast by comparing its stored Version with the owner's
        /// on MoveNext and Reset; Current does no check.
        /// </summary>
        [Serializable]
        private class Enumerator : IEnumerator<TItem>, IEnumerator, IDisposable
        {
            private readonly QueryCollection<TItem> Client;
            private readonly IEnumerator<TItem> Items;
            private Int32 Version;

            public Enumerator(QueryCollection<TItem> client, IEnumerator<TItem> items)
            {
                Contract.RequiresNotNull(client, "client");
                Contract.RequiresNotNull(items, "items");

                this.Client = client;
                this.Items = items;
                this.Version = client.Version;
            }

            public Boolean MoveNext()
            {
                if (this.Version != this.Client.Version)
                {
                    throw new InvalidOperationException(StringExtensions.NlsNeutral("Collection was modified; enumeration operation may not execute."));
                }

                return this.Items.MoveNext();
            }

            public TItem Current
            {
                get
                {
                    return this.Items.Current;
                }
            }

            public void Reset()
            {
                if (this.Version != this.Client.Version)
                {
                    throw new InvalidOperationException(StringExtensions.NlsNeutral("Collection was modified; enumeration operation may not execute."));
                }

                this.Items.Reset();
            }

            public void Dispose()
            {
                this.Items.Dispose();
            }

            Object IEnumerator.Current
            {
                get
                {
                    return this.Current;
                }
            }
        }

        /// <summary>
        /// Raised from Invalidate, immediately or deferred to a root transaction.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
