/*
 * Wraps an ObservableCollection as a read-only collection that WPF can bind to across threads. A
 * per-instance lock is registered with WPF on the first view creation. Non-generic IList reads
 * forward to the generic base members, and all mutating members throw NotSupportedException.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Collections;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common.Collections;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class ThreadSafeObservableReadOnlyCollection<TItem> : ObservableReadOnlyCollection<TItem>, IList, ICollectionViewFactory where TItem : class
    {
        public ThreadSafeObservableReadOnlyCollection(ObservableCollection<TItem> collection) : base(collection)
        { }

        // collection synchronization
        protected readonly object SyncLock = new object();
        private bool IsCollectionSynchronizationEnabled;
        ICollectionView ICollectionViewFactory.CreateView()
        {
            if (!IsCollectionSynchronizationEnabled)
            {
                BindingOperations.EnableCollectionSynchronization(this, SyncLock);
                IsCollectionSynchronizationEnabled = true;
            }
            return new SafeListCollectionView(this);
        }


        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        /// <summary>
        /// Any value that is not a TItem, including null, returns false without consulting the base
        /// collection.
        /// </summary>
        bool IList.Contains(object value) { if (value is not TItem) { return false; } var tValue = (TItem)value; return Contains(tValue); }
        /// <summary>
        /// Values that are not a TItem, including null, give -1 without a lookup.
        /// </summary>
        int IList.IndexOf(object value) { if (value is not TItem) { return -1; } var tValue = (TItem)value; return IndexOf(tValue); }
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => true;
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();
        object IList.this[int index] { get => this[index]; set => throw new NotSupportedException(); }
        /// <summary>
        /// Copies the current items into a new array first, then copies that array into the target
        /// at the given index.
        /// </summary>
        void ICollection.CopyTo(Array array, int index) => this.ToArray().CopyTo(array, index);
        int ICollection.Count => Count;
        bool ICollection.IsSynchronized => false;
        /// <summary>
        /// SyncRoot is the collection itself, not SyncLock, which is the lock registered with WPF
        /// for view synchronization.
        /// </summary>
        object ICollection.SyncRoot => this;
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
