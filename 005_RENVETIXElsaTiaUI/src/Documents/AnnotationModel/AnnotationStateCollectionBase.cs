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
    /// The items that are in one state (selected, highlighted) and the state flag of each item,
    /// kept in step: adding sets the item's flag, removing clears it. Unless
    /// <see cref="AllowMultipleItems"/> is set, adding an item removes the others. Changes are
    /// raised through the manager.
    /// </summary>
    public abstract class AnnotationStateCollectionBase<TItem> : IReadOnlyList<TItem>, IList, INotifyCollectionChanged, INotifyPropertyChanged
        where TItem : class
    {
        private readonly List<TItem> Items = new List<TItem>();

        protected AnnotationStateCollectionBase(AnnotationManager manager)
        {
            Contract.RequiresNotNull(manager, nameof(manager));
            Manager = manager;
        }

        protected AnnotationManager Manager { get; }

        /// <summary>
        /// Whether several items can be in the state at once.
        /// </summary>
        public bool AllowMultipleItems { get; set; }

        /// <summary>
        /// The item that entered the state first; null when the collection is empty.
        /// </summary>
        public TItem FirstItem => Items.Count == 0 ? null : Items[0];

        public TItem this[int index] => Items[index];

        public int Count => Items.Count;

        public bool Contains(TItem item) => Items.Contains(item);

        public IEnumerator<TItem> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>
        /// Puts the item into the state. In single mode the other items leave it first.
        /// </summary>
        public void Add(TItem item)
        {
            Contract.RequiresNotNull(item, nameof(item));
            if (Items.Contains(item))
                return;

            if (!AllowMultipleItems)
                RemoveRange(Items.ToArray());

            Items.Add(item);
            SetItemState(item, true);
            OnItemStateChanged(item, true);
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, Items.Count - 1));
        }

        /// <summary>
        /// Takes the item out of the state.
        /// </summary>
        public bool Remove(TItem item)
        {
            int index = item == null ? -1 : Items.IndexOf(item);
            if (index < 0)
                return false;

            Items.RemoveAt(index);
            SetItemState(item, false);
            OnItemStateChanged(item, false);
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
            return true;
        }

        public void RemoveRange(IEnumerable<TItem> items)
        {
            Contract.RequiresNotNull(items, nameof(items));
            foreach (TItem item in items.ToArray())
                Remove(item);
        }

        /// <summary>
        /// Takes every item out of the state.
        /// </summary>
        public void Clear()
        {
            if (Items.Count == 0)
                return;

            TItem[] items = Items.ToArray();
            Items.Clear();
            foreach (TItem item in items)
                SetItemState(item, false);

            OnCleared();
            RaiseChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Sets the item's own state flag.
        /// </summary>
        protected abstract void SetItemState(TItem item, bool value);

        /// <summary>
        /// Tells the manager that one item entered or left the state.
        /// </summary>
        protected abstract void OnItemStateChanged(TItem item, bool value);

        /// <summary>
        /// Tells the manager that all items left the state.
        /// </summary>
        protected abstract void OnCleared();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaiseChanged(NotifyCollectionChangedEventArgs e)
        {
            IDeferredChangedEventManager eventManager = Manager;

            NotifyCollectionChangedEventHandler collectionHandler = CollectionChanged;
            if (collectionHandler != null)
                eventManager.OnCollectionChanged(collectionHandler, this, e);

            PropertyChangedEventHandler propertyHandler = PropertyChanged;
            if (propertyHandler != null)
            {
                eventManager.OnPropertyChanged(propertyHandler, this, nameof(Count));
                eventManager.OnPropertyChanged(propertyHandler, this, nameof(FirstItem));
                eventManager.OnPropertyChanged(propertyHandler, this, "Item[]");
            }
        }

        #region IList (read-only view)

        int IList.Add(object value) => throw new NotSupportedException();
        void IList.Clear() => throw new NotSupportedException();
        bool IList.Contains(object value) => value is TItem item && Contains(item);
        int IList.IndexOf(object value) => value is TItem item ? Items.IndexOf(item) : -1;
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
