 /*
  * Base for the bindable list view models: each IList, IList<T> and ICollection member forwards to
  * a private SourceList, which starts as an empty array and is swapped whole by SetSourceList.
  * Change events come only from OnCollectionChanged and OnPropertyChanged, which derived code
  * calls after a swap.
  */
 using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace RENVETIX.ElsaTia.UI.ViewModels
{
    public abstract class CollectionViewModelBase<TExposedItem> : DependencyObject, ICollectionViewModel, IList<TExposedItem>, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        #region IList<TExposedItem>
        /// <summary>
        /// Replaced as a whole and not edited in place by this class; since SetSourceList raises
        /// nothing, the caller must notify after each swap.
        /// </summary>
        private IList<TExposedItem> SourceList;

        public abstract void CompleteInitialState();

        public CollectionViewModelBase()
        {
            SourceList = Array.Empty<TExposedItem>();
        }
        
        /// <summary>
        /// private protected limits callers to derived classes in this assembly.
        /// </summary>
        private protected void SetSourceList(IList<TExposedItem> sourceList)
        {
            SourceList = sourceList;
        }
        #region IList<TExposedItem> Implementation

        public int IndexOf(TExposedItem item) => SourceList.IndexOf(item);

        /// <summary>
        /// Mutating members edit SourceList directly and raise no CollectionChanged or
        /// PropertyChanged. When SourceList is an array, as the constructor and ConvertSourceItems
        /// produce, Insert, RemoveAt, Add, Clear and Remove throw NotSupportedException.
        /// </summary>
        public void Insert(int index, TExposedItem item)
        {
            SourceList.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            SourceList.RemoveAt(index);
        }

        public TExposedItem this[int index]
        {
            get { return SourceList[index]; }
            set { SourceList[index] = value; }
        }

        public void Add(TExposedItem item)
        {
            SourceList.Add(item);
        }

        public void Clear()
        {
            SourceList.Clear();
        }

        public bool Contains(TExposedItem item) => SourceList.Contains(item);

        public void CopyTo(TExposedItem[] array, int arrayIndex)
        {
            SourceList.CopyTo(array, arrayIndex);
        }

        public bool Remove(TExposedItem item) => SourceList.Remove(item);

        public int Count => SourceList.Count;

        /// <summary>
        /// Reports true while SourceList is an array.
        /// </summary>
        public bool IsReadOnly => SourceList.IsReadOnly;
        #endregion

        #region IEnumerable<TItem> Implementation

        /// <summary>
        /// Enumerates the list that is current at the call; an enumerator already handed out keeps
        /// walking the old list after a swap.
        /// </summary>
        public IEnumerator<TExposedItem> GetEnumerator() => SourceList.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => SourceList.GetEnumerator();
        #endregion IEnumerable<TItem> Implementation

        #region IList Implementation

        public int Add(object value) => ((IList)SourceList).Add(value);

        public bool Contains(object value) => ((IList)SourceList).Contains(value);

        public int IndexOf(object value) => ((IList)SourceList).IndexOf(value);

        public void Insert(int index, object value)
        {
            ((IList)SourceList).Insert(index, value);
        }

        public void Remove(object value)
        {
            ((IList)SourceList).Remove(value);
        }

        object IList.this[int index]
        {
            get { return ((IList)SourceList)[index]; }
            set { ((IList)SourceList)[index] = value; }
        }

        /// <summary>
        /// The non-generic members cast SourceList to IList, so a list set through SetSourceList
        /// must implement it, or these calls throw InvalidCastException; an array reports a fixed
        /// size.
        /// </summary>
        public bool IsFixedSize => ((IList)SourceList).IsFixedSize;
        #endregion

        #region ICollection Implementation

        public void CopyTo(Array array, int index)
        {
            ((IList)SourceList).CopyTo(array, index);
        }

        public object SyncRoot => ((IList)SourceList).SyncRoot;

        public bool IsSynchronized => ((IList)SourceList).IsSynchronized;
        #endregion
        #endregion

        #region INotifyCollectionChanged
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Invoke(this, e);
        }
        #endregion INotifyCollectionChanged


        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion INotifyPropertyChanged
    }
}
