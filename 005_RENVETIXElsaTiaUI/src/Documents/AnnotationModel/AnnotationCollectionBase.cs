using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Documents.AnnotationModel
{
    /// <summary>
    /// A read-only, sortable list of annotations or groups that the manager maintains. Changes are
    /// raised through the manager, so they are collected during an atomic update.
    /// </summary>
    public abstract class AnnotationCollectionBase<TItem> : IReadOnlyList<TItem>, ISortableList<TItem>, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IDeferredChangedEventManager EventManager;
        private readonly List<TItem> Items = new List<TItem>();

        protected AnnotationCollectionBase(AnnotationManager manager)
        {
            Contract.RequiresNotNull(manager, nameof(manager));
            EventManager = manager;
        }

        public TItem this[int index] => Items[index];

        public int Count => Items.Count;

        public IEnumerator<TItem> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public bool Contains(TItem item) => Items.Contains(item);

        public int IndexOf(TItem item) => Items.IndexOf(item);

        /// <summary>
        /// Adds the items not yet in the list.
        /// </summary>
        internal void AddItems(IEnumerable<TItem> items)
        {
            TItem[] added = items.Where(i => i != null && !Items.Contains(i)).Distinct().ToArray();
            if (added.Length == 0)
                return;
            int index = Items.Count;
            Items.AddRange(added);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, added, index));
        }

        /// <summary>
        /// Removes the given items that are in the list.
        /// </summary>
        internal void RemoveItems(IEnumerable<TItem> items)
        {
            TItem[] removed = items.Where(Items.Contains).Distinct().ToArray();
            if (removed.Length == 0)
                return;
            foreach (TItem item in removed)
                Items.Remove(item);
            // Removed items may come from several places, so a reset is raised.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        internal void ClearItems()
        {
            if (Items.Count == 0)
                return;
            Items.Clear();
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void Sort(Comparison<TItem> comparison)
        {
            Contract.RequiresNotNull(comparison, nameof(comparison));
            Items.Sort(comparison);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public void Sort(IComparer<TItem> comparer)
        {
            Contract.RequiresNotNull(comparer, nameof(comparer));
            Items.Sort(comparer);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler collectionHandler = CollectionChanged;
            if (collectionHandler != null)
                EventManager.OnCollectionChanged(collectionHandler, this, e);

            PropertyChangedEventHandler propertyHandler = PropertyChanged;
            if (propertyHandler != null)
            {
                EventManager.OnPropertyChanged(propertyHandler, this, nameof(Count));
                EventManager.OnPropertyChanged(propertyHandler, this, "Item[]");
            }
        }

        #region IList (read-only view)

        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => value is TItem item && Contains(item);
        int IList.IndexOf(object value) => value is TItem item ? IndexOf(item) : -1;
        void IList.Insert(int index, object value) => throw new NotSupportedException();
        void IList.Remove(object value) => throw new NotSupportedException();
        void IList.RemoveAt(int index) => throw new NotSupportedException();
        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => true;
        object IList.this[int index] { get => Items[index]; set => throw new NotSupportedException(); }
        void ICollection.CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => ((ICollection)Items).SyncRoot;

        #endregion
    }
}
