/*
 * Exposes an ObservableCollection through IReadOnlyList, so holders can read and observe it but
 * not change it. Reads go straight to the backing collection, so they see its current contents.
 * Change and property events from the backing collection are re-raised with this wrapper as
 * sender. The wrapper subscribes through the weak event managers only while it has at least one
 * subscriber of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Collections
{
	/// <summary>
	/// Wraps an instance of <see cref="ObservableCollection{TItem}"/> and makes it read-only.
	/// Provides the same change notifications as its backing <see cref="ObservableCollection{TItem}"/> instance.
	/// </summary>
	public class ObservableReadOnlyCollection<TItem> : INotifyCollectionChanged, INotifyPropertyChanged, IReadOnlyList<TItem>
	{
		/// <summary>
		/// Kept by reference, so changes made through the original collection show up here at once.
		/// </summary>
		private readonly ObservableCollection<TItem> Collection;
		/// <summary>
		/// Guards the add and remove accessors, so the check for a first or last subscriber happens
		/// together with the change to the handler list.
		/// </summary>
		private object SyncLock = new object();

		/// <summary>
		/// Creates a new instance of the class with the specified <see cref="ObservableCollection{TItem}"/> instance as its backing store
		/// </summary>
		public ObservableReadOnlyCollection(ObservableCollection<TItem> collection) {
			Contract.RequiresNotNull(collection, "collection");
			Collection = collection;
		}

		#region Forward Collection Change Notifications
		private event NotifyCollectionChangedEventHandler _CollectionChanged;
		public event NotifyCollectionChangedEventHandler CollectionChanged {
			add {
				lock(SyncLock) {
					// Compares the handler list before and after adding, so the backing collection
					// is subscribed once, on the change from no handlers to some.
					var hadHandlers = _CollectionChanged != null;
					_CollectionChanged += value;
					if  (!hadHandlers && _CollectionChanged != null) {
						CollectionChangedEventManager.AddHandler(Collection, Collection_CollectionChanged);
					}
				}
			}
			remove {
				lock(SyncLock) {
					_CollectionChanged -= value;
					// Stops listening to the backing collection once the last handler is removed.
					if  (_CollectionChanged == null) {
						CollectionChangedEventManager.RemoveHandler(Collection, Collection_CollectionChanged);
					}
				}
			}
		}

		private void Collection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// Reads the delegate into a local first, so a handler removed on another thread
			// between the check and the call cannot cause a null invocation.
			NotifyCollectionChangedEventHandler localCopy = _CollectionChanged;
			if (localCopy != null) {
				// Passes the original event args on unchanged, so their indices refer to the
				// backing collection, which this wrapper mirrors one to one.
				localCopy(this, e);//just forward
			}
		}
		#endregion

		#region Forward PropertyChanged Notifications
		private event PropertyChangedEventHandler _PropertyChanged;
		public event PropertyChangedEventHandler PropertyChanged {
			add {
				lock(SyncLock) {
					var hadHandlers = _PropertyChanged != null;
					_PropertyChanged += value;
					if (!hadHandlers && _PropertyChanged != null) {
						// An empty property name subscribes to changes of every property, such as
						// Count and the indexer.
						PropertyChangedEventManager.AddHandler(Collection, Collection_PropertyChanged, string.Empty);
					}
				}
			}
			remove {
				lock(SyncLock) {
					_PropertyChanged -= value;
					if (_PropertyChanged == null) {
						PropertyChangedEventManager.RemoveHandler(Collection, Collection_PropertyChanged, string.Empty);
					}
				}
			}
		}

		private void Collection_PropertyChanged(object sender, PropertyChangedEventArgs e) {
			PropertyChangedEventHandler localCopy = _PropertyChanged;
			if (localCopy != null) {
				localCopy(this, e);//just forward
			}
		}
		#endregion

		#region Delegated Collection Methdos & Properties
		public TItem this[int index] { get { return Collection[index]; } }
		public int Count { get { return Collection.Count; } }
		public bool Contains(TItem item) { return Collection.Contains(item); }
		public IEnumerator<TItem> GetEnumerator() { return Collection.GetEnumerator(); }
		public int IndexOf(TItem item) { return Collection.IndexOf(item); }
		IEnumerator IEnumerable.GetEnumerator() { return Collection.GetEnumerator(); }
		#endregion
	}
}
