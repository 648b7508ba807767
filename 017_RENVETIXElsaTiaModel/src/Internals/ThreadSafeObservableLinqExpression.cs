/*
 * Makes an ObservableLinqExpression bindable from several threads and usable as a read-only
 * non-generic IList. Version changes and snapshot reads take the same lock, which is also
 * registered with WPF the first time a view is created. IList reads are served from an array
 * snapshot that is rebuilt only when Version has moved on, and every mutating IList member throws
 * NotSupportedException.
 */
using System.Linq;
using System;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common.Collections;

namespace RENVETIX.ElsaTia.Model.Internals
{
    public class ThreadSafeObservableLinqExpression<TItem> : ObservableLinqExpression<TItem>, ICollectionViewFactory, IList where TItem : class
    {
        /// <summary>
        /// Taken from a non-generic holder class, so every instance of every TItem shares one lock
        /// object, and work under the lock on one collection blocks all the others.
        /// </summary>
        protected readonly object SyncLock = ThreadSafeObservableLinqExpressionSharedSyncLock.Value;

        public ThreadSafeObservableLinqExpression(Func<IEnumerable<TItem>> expression) : base(expression)
        { }

        // collection synchronization
        protected override void ChangeVersion() { lock (SyncLock) base.ChangeVersion(); }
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

        /// <summary>
        /// Version recorded when ListContents was built. Example: a snapshot taken at Version 3 is
        /// reused until a change raises Version to 4, and the next read then rebuilds it.
        /// </summary>
        private int ListContentstVersion;
        private TItem[] ListContents;
        private IList GetListContents()
        {
            lock (SyncLock)
            {
                // ListContents is null before the first read, which forces the first build.
                if (ListContents == null || ListContentstVersion != Version)
                {
                    // ToArray enumerates the expression while the lock is held, so a concurrent
                    // ChangeVersion waits until the snapshot is complete.
                    ListContents = this.ToArray();
                    ListContentstVersion = this.Version;
                }
                return ListContents;
            }
        }

        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => GetListContents().Contains(value);
        int IList.IndexOf(object value) => GetListContents().IndexOf(value);
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        /// <summary>
        /// Reports a variable size even though every mutating member throws.
        /// </summary>
        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => true;
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();
        object IList.this[int index] { get => GetListContents()[index]; set => throw new NotSupportedException(); }
        void ICollection.CopyTo(Array array, int index) => this.GetListContents().CopyTo(array, index);
        int ICollection.Count => GetListContents().Count;
        bool ICollection.IsSynchronized => false;
        /// <summary>
        /// Exposes the shared lock as SyncRoot, so code locking on SyncRoot serialises with
        /// ChangeVersion and snapshot rebuilds.
        /// </summary>
        object ICollection.SyncRoot => SyncLock;
        /// <summary>
        /// Enumeration walks the array snapshot that is current at the time of the call, wrapped
        /// together with this collection.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => new Enumerator(this, this.GetListContents().GetEnumerator());
    }

    /// <summary>
    /// Holds the single lock object used by all ThreadSafeObservableLinqExpression instances.
    /// </summary>
    class ThreadSafeObservableLinqExpressionSharedSyncLock
    {
        internal static readonly object Value = new object();
    }
}
