/*
 * Wraps an annotation collection so it can be bound as a typed read-only list, as a non-generic
 * IList and as a spatial items source all at once. Every list member and change notification
 * forwards to the wrapped objects. Subclasses supply the extent and the rectangle query, and call
 * OnExtentChanged or OnQueryInvalidated so that spatial consumers refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.Internals;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel;

public abstract class SpatialCollection<TItem> : IReadOnlyList<TItem>, IList, INotifyCollectionChanged, INotifyPropertyChanged, ISpatialItemsSource
    {
        private readonly INotifyCollectionChanged NotifyCollectionChanged;
        private readonly INotifyPropertyChanged NotifyPropertyChanged;
        private readonly IList IList;
        private readonly IReadOnlyList<TItem> IReadOnlyList;

        /// <summary>
        /// The same object fills all four roles, so counts, items and notifications come from one
        /// source and stay consistent.
        /// </summary>
        protected SpatialCollection(AnnotationCollectionBase<TItem> contents)
            : this(contents, contents, contents, contents)
        {
        }

        /// <summary>
        /// Each argument is checked with Contract.RequiresNotNull before any field is assigned.
        /// Separate objects may be passed, but the typed view and the IList view should then
        /// reflect the same items.
        /// </summary>
        protected SpatialCollection(IList list, IReadOnlyList<TItem> readOnlyList, INotifyCollectionChanged notifyCollectionChanged, INotifyPropertyChanged notifyPropertyChanged)
        {
            Contract.RequiresNotNull(list, nameof(list));
            Contract.RequiresNotNull(readOnlyList, nameof(readOnlyList));
            Contract.RequiresNotNull(notifyCollectionChanged, nameof(notifyCollectionChanged));
            Contract.RequiresNotNull(notifyPropertyChanged, nameof(notifyPropertyChanged));
            NotifyCollectionChanged = notifyCollectionChanged;
            NotifyPropertyChanged = notifyPropertyChanged;
            IList = list;
            IReadOnlyList = readOnlyList;
        }

        protected abstract Rect GetExtent();

        Rect ISpatialItemsSource.Extent { get => GetExtent(); }

        /// <summary>
        /// Returns integers for the given rectangle. The explicit ISpatialItemsSource member below
        /// forwards to this method unchanged.
        /// </summary>
        protected abstract IEnumerable<int> Query(Rect rectangle);

        IEnumerable<int> ISpatialItemsSource.Query(Rect rectangle) => Query(rectangle);

        public  event EventHandler ExtentChanged;
        public  event EventHandler QueryInvalidated;

        /// <summary>
        /// Both events are raised with this wrapper as the sender, not the wrapped collection.
        /// Nothing here raises them automatically; callers decide when the extent or earlier query
        /// results have gone stale.
        /// </summary>
        public  void OnExtentChanged() => ExtentChanged?.Invoke(this, EventArgs.Empty);
        public  void OnQueryInvalidated() => QueryInvalidated?.Invoke(this, EventArgs.Empty);

        #region IReadOnlyList<TItem>

        /// <summary>
        /// The typed indexer and Count read through the read-only view, while ICollection.Count
        /// below reads through the IList view. The two agree only when both views wrap the same
        /// items.
        /// </summary>
        public  TItem this[int index] { get => IReadOnlyList[index]; }
        public  int Count { get => IReadOnlyList.Count; }
        public  IEnumerator<TItem> GetEnumerator() => IReadOnlyList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region IList

        /// <summary>
        /// Mutating members are implemented explicitly, so changes are reachable only after a cast
        /// to IList. Read-only and fixed-size behaviour come from the wrapped list.
        /// </summary>
        int IList.Add(object value) => IList.Add(value);
        void IList.Clear() => IList.Clear();
        bool IList.Contains(object value) => IList.Contains(value);
        int IList.IndexOf(object value) => IList.IndexOf(value);
        void IList.Insert(int index, object value) => IList.Insert(index, value);
        bool IList.IsFixedSize { get => IList.IsFixedSize; }
        bool IList.IsReadOnly { get => IList.IsReadOnly; }
        void IList.Remove(object value) => IList.Remove(value);
        void IList.RemoveAt(int index) => IList.RemoveAt(index);
        object IList.this[int index] { get => IList[index]; set => IList[index] = value; }
        void ICollection.CopyTo(Array array, int index) => IList.CopyTo(array, index);
        int ICollection.Count { get => IList.Count; }

        bool ICollection.IsSynchronized { get => IList.IsSynchronized; }
        object ICollection.SyncRoot { get => IList.SyncRoot; }

        #endregion

        
        /// <summary>
        /// Handlers are attached directly to the wrapped object, so the sender they receive is
        /// whatever the wrapped object passes, not this wrapper.
        /// </summary>
        event NotifyCollectionChangedEventHandler INotifyCollectionChanged.CollectionChanged
        {
            add => NotifyCollectionChanged.CollectionChanged += value;
            remove => NotifyCollectionChanged.CollectionChanged -= value;
        }

        
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add => NotifyPropertyChanged.PropertyChanged += value;
            remove => NotifyPropertyChanged.PropertyChanged -= value;
        }
    }
