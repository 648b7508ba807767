using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Internals;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Data;
using System.Windows.Threading;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	///   Stack to content-addressably manage <see cref="UndoRedoStackItem"/>s, mainly intended
	///   to be used for Undo and Redo operations.
	/// </summary>
	/// <typeparam name="TItem">
	///   Type of item to be stored, usually derived from <see cref="UndoRedoStackItem"/>.
	/// </typeparam>
	/// <seealso cref="UndoRedoStackItem"/>
	public sealed class UndoRedoStack <TItem> : DispatcherObject, INotifyCollectionChanged,
			INotifyPropertyChanged, IEnumerable<TItem>, ICollectionViewFactory, IList
	where TItem : UndoRedoStackItem
	{
		private readonly int MaxSize;
		/// <summary>
		/// The first node is the top of the stack; the last node is the oldest item and is dropped
		/// first when MaxSize is exceeded.
		/// </summary>
		private readonly LinkedList<TItem> List;
		bool IsCollectionSynchronizationEnabled;

		/// <summary>
		///   Initializes a new instance of <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		/// <param name="maxSize">
		///   Maximum number of items to hold in the stack at a time.
		/// </param>
		public UndoRedoStack(int maxSize)
		{
			// The valid range is 1 to 50000 inclusive.
			if (maxSize < 1) {
				throw new ArgumentOutOfRangeException("maxSize".NlsNeutral(), maxSize,
						"maxSize must be larger than zero.".NlsNeutral());
			}
			if (maxSize > 50000) {
				throw new ArgumentOutOfRangeException("maxSize".NlsNeutral(), maxSize,
						"maxSize must be lower than 50.000.".NlsNeutral());
			}
			MaxSize = maxSize;
			List = new LinkedList<TItem>();
		}

		#region Synchronization
		/// <summary>
		/// Guards List. It is also handed to WPF in CreateView, so bound views read the collection
		/// under the same lock.
		/// </summary>
		readonly object SyncLock = new object();
		#endregion
	
		#region Core Stack Methods
		/// <summary>
		///  Adds the specified <see cref="UndoRedoStackItem"/> to the top of
		///  <see cref="UndoRedoStack{TItem}"/>.
		///   
		///  <para>
		///   If <see cref="UndoRedoStack{TItem}.Count"/> of this
		///   <see cref="UndoRedoStack{TItem}"> instance is larger than the its
		///   <see cref="UndoRedoStack{TItem}.MaxSize"/>, the last
		///   <see cref="UndoRedoStackItem"/> of this instance will be discarded.
		///  </para>
		/// </summary>
		/// <param name="item"><see cref="UndoRedoStackItem"/> to add</param>
		/// <returns>The specified <see cref="UndoRedoStackItem"/></returns>
		/// <seealso cref="IsNotEmpty"/>
		/// <seealso cref="IsEmpty"/>
		internal TItem Push(TItem item)
		{
			Contract.RequiresNotNull(item, nameof(item));
			
			int oldCnt, newCnt;
			TItem removedItem = default;
			lock (SyncLock) {
				oldCnt = List.Count;
				List.AddFirst(item);
				// Count grows by one per push, so at most one item ever needs dropping.
				if (List.Count > MaxSize) {
					removedItem = List.Last.Value;
					List.RemoveLast();
				}
				newCnt = List.Count;
			}
			// Discard runs outside the lock, so DiscardOverride and Discarded handlers never run
			// while SyncLock is held.
			if (removedItem != null) {
				removedItem.Discard();
			}
			// Notifications are queued on the dispatcher, so Push may be called from any thread
			// while handlers run on its thread. The counts captured under the lock travel with
			// each notification. On a full stack, 100 to 100 raises CollectionChanged and TopItem
			// but no Count change.
			Dispatcher.InvokeAsync(OnCollectionChanged);
			Dispatcher.InvokeAsync(OnTopItemChanged);
			Dispatcher.InvokeAsync(() => CountChanged(oldCnt, newCnt));
			return item;
		}
	
		/// <summary>
		///  Removes the <see cref="UndoRedoStackItem"/> at the top of this
		///  <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		/// <returns>
		///  The <see cref="UndoRedoStackItem"/> that was removed from the
		///  <see cref="UndoRedoStack"/>.
		/// </returns>
		/// <seealso cref="IsNotEmpty"/>
		/// <seealso cref="IsEmpty"/>
		internal TItem Pop()
		{
			int oldCnt, newCnt;
			TItem removedItem;
			lock (SyncLock) {
				oldCnt = List.Count;
				// Precondition: the stack is not empty, because on an empty stack List.First is
				// null and this throws. Popped items are returned to the caller, not discarded.
				removedItem = List.First.Value;
				List.RemoveFirst();
				newCnt = List.Count;
			}
			Dispatcher.InvokeAsync(OnCollectionChanged);
			Dispatcher.InvokeAsync(OnTopItemChanged);
			Dispatcher.InvokeAsync(() => CountChanged(oldCnt, newCnt));
			return removedItem;
		}
	
		/// <summary>
		///  Removes the specified <see cref="UndoRedoStackItem"/> from this
		///  <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		/// <param name="item">
		///  <see cref="UndoRedoStackItem"/> to remove from this <see cref="UndoRedoStack"/>
		/// </param>
		/// <returns>
		///  <see cref="UndoRedoStackItem"/>s that were removed from the stack. This includes the
		///  specified item and any other items that are on top of it in the stack.
		/// 
		///  <para>
		///   If the specified item does not exist in this stack, the method returns
		///   <brk>null</brk>.
		///  </para>
		/// </returns>
		internal IReadOnlyList<TItem> Pop(TItem item)
		{
			int oldCnt, newCnt;
			List<TItem> removeItems = new List<TItem>();
			lock (SyncLock) {
				// This check ensures the loop below reaches item before the list runs out.
				if ( ! List.Contains(item)) return null;
				oldCnt = List.Count;
				TItem removedItem;
				do {
					removedItem = List.First.Value;
					List.RemoveFirst();
					removeItems.Add(removedItem);
				} while (removedItem != item);
				newCnt = List.Count;
			}
			Dispatcher.InvokeAsync(OnCollectionChanged);
			Dispatcher.InvokeAsync(OnTopItemChanged);
			Dispatcher.InvokeAsync(() => CountChanged(oldCnt, newCnt));
			return removeItems.AsReadOnly();
		}

		/// <summary>
		/// Returns the items from the top of the stack down to the specified item without removing them.
		/// </summary>
		/// <param name="item">The <see cref="UndoRedoStackItem"/> up to which to collect items.</param>
		/// <returns>
		/// The <see cref="UndoRedoStackItem"/>s from the top of the stack down to and including
		/// the specified item, or <brk>null</brk> if the item is not in the stack.
		/// </returns>
		internal IReadOnlyList<TItem> Peek(TItem item)
		{
			List<TItem> peekedItems = new List<TItem>();
			lock (SyncLock) {
				// Walks from the top and stops at a null value. The result includes item itself
				// and is null when item is not found.
				for (var cur = List.First; cur != null && cur.Value != null; cur = cur.Next) {
					peekedItems.Add(cur.Value);
					if (cur.Value == item) return peekedItems;
				}
				return null;
			}
		}
	
		/// <summary>
		///  Removes every <see cref="UndoRedoStackItem"/> from this
		///  <see cref="UndoRedoStack{TItem}"/> and leaves the stack empty.
		/// </summary>
		internal void Clear()
		{
			int oldCnt, newCnt;
			TItem[] itemsToDiscard;
			lock (SyncLock) {
				oldCnt = List.Count;
				// Snapshot taken so that items are discarded after the lock is released.
				itemsToDiscard = List.ToArray();
				List.Clear();
				newCnt = List.Count;
			}
			foreach (var item in itemsToDiscard) {
				item.Discard();
			}
			// Clearing an empty stack raises no collection or TopItem change; CountChanged with 0
			// and 0 returns early.
			if (oldCnt != 0) {
				Dispatcher.InvokeAsync(OnCollectionChanged);
				Dispatcher.InvokeAsync(OnTopItemChanged);
			}
			Dispatcher.InvokeAsync(() => CountChanged(oldCnt, newCnt));
		}
	
		/// <summary>
		///  Determines whether an element is in this <see cref="UndoRedoStack{TItem}"/>.
		/// </summary>
		/// <param name="item">
		///  The <see cref="UndoRedoStackItem"/> to locate in this
		///  <see cref="UndoRedoStack{TItem}"/>.
		/// </param>
		/// <returns>
		///  <brk>true</brk> if item is found in this <see cref="UndoRedoStack{TItem}"/>,
		///  otherwise <brk>false</brk>.
		/// </returns>
		public bool Contains(TItem item)
		{
			lock (SyncLock) {
				return List.Contains(item);
			}
		}
		#endregion

		#region Core Stack Properties and Methods

		/// <summary>Gets the number of items contained in this stack.</summary>
		/// <returns>
		/// The number of items contained in the <see cref="UndoRedoStack{TItem}">. This property returns 0
		/// if the <see cref="UndoRedoStack{TItem}"/> is empty.
		/// </returns>
		public int Count
		{
			get { lock (SyncLock) { return List.Count; } }
		}
	
		/// <summary>
		///  Gets the <see cref="UndoRedoStackItem"/> at the top of this stack.
		/// </summary>
		public TItem TopItem
		{
			get
			{
				LinkedListNode<TItem> item;
				lock (SyncLock) {
					item = List.First;
				}
				if (item == null) return null;
				return item.Value;
			}
		}

		/// <summary>
		///   Gets whether this <see cref="UndoRedoStack{TItem}"/> is empty.
		/// </summary>
		/// <seealso cref="IsNotEmpty"/>
		/// <seealso cref="Push(TItem)"/>
		/// <seealso cref="Pop()"/>
		/// <seealso cref="Clear"/>
		public bool IsEmpty => 0 == Count;
	
		/// <summary>
		///   Gets whether this <see cref="UndoRedoStack{TItem}"/> is not empty.
		/// </summary>
		/// <seealso cref="IsEmpty"/>
		/// <seealso cref="Push(TItem)"/>
		/// <seealso cref="Pop()"/>
		/// <seealso cref="Clear"/>
		public bool IsNotEmpty => Count != 0;

		public TItem FindItem(CoreFramework.Transactions.UndoGroup undoGroup)
			=> FindItem(ug => ug == undoGroup);

		public TItem FindItem(Predicate<CoreFramework.Transactions.UndoGroup> undoGroupPredicate)
		{
			Contract.RequiresNotNull(undoGroupPredicate, nameof(undoGroupPredicate));

			TItem[] listCopy;
			lock (SyncLock) {
				listCopy = List.ToArray();
			}
			// The predicate runs on a snapshot outside the lock. The first match from the top
			// wins, and the result is null when none matches.
			return listCopy.FirstOrDefault(item => undoGroupPredicate(item.InternalCommands));
		}
		#endregion

		#region Enumeration and Events
		public IEnumerator<TItem> GetEnumerator()
		{
			lock (SyncLock) {
				var copy = List.ToArray();
				// A snapshot, so later pushes or pops do not affect a running enumeration; OfType
				// also drops null entries.
				return copy.OfType<TItem>().GetEnumerator();
			}
		}
	
		public event NotifyCollectionChangedEventHandler CollectionChanged;
		public event PropertyChangedEventHandler PropertyChanged;
	
		void CountChanged (int oldCount, int newCount)
		{
			// Reached only through Dispatcher.InvokeAsync; VerifyAccess throws on any other
			// thread.
			VerifyAccess();
		
			if (oldCount == newCount) return;
		
			var propChanged = Volatile.Read(ref this.PropertyChanged);
			if (propChanged == null) return;
			propChanged(this, new PropertyChangedEventArgs("Count"));
			// IsEmpty and IsNotEmpty change only when the count crosses zero. 0 to 1 and 1 to 0
			// raise them, while 3 to 2 raises only Count.
			if (oldCount == 0 || newCount == 0) {
				propChanged(this, new PropertyChangedEventArgs("IsEmpty"));
				propChanged(this, new PropertyChangedEventArgs("IsNotEmpty"));
			
			}
		}
	
		void OnTopItemChanged()
		{
			VerifyAccess();
		
			var propChanged = Volatile.Read(ref this.PropertyChanged);
			if ( propChanged == null ) return;
			propChanged(this, new PropertyChangedEventArgs("TopItem"));
		}
	
		void OnCollectionChanged()
		{
			VerifyAccess();
		
			var collChanged = Volatile.Read(ref this.CollectionChanged);
			if ( collChanged == null ) return;
			// Reset, because Pop(item) and Clear can remove several items at once and no indices
			// are tracked.
			collChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}
	
		ICollectionView ICollectionViewFactory.CreateView()
		{
			// Done once per stack, on the first view created.
			if (!IsCollectionSynchronizationEnabled) {
				BindingOperations.EnableCollectionSynchronization(this, SyncLock);
				IsCollectionSynchronizationEnabled = true;
			}
			return new SafeListCollectionView(this);
		}

		int IList.Add (object value) => throw new NotSupportedException();
		void IList.Clear () => throw new NotSupportedException();
		bool IList.Contains (object value)
		{
			lock (SyncLock) {
				return List.Contains(value);
			}
		}

		int IList.IndexOf (object value)
		{
			lock (SyncLock) {
				int i = 0;
				foreach (object child in List) {
					// Reference comparison: the index of the same instance, counted from the top.
					if (child == value) {
						return i;
					}
					++i;
				}
			}
			return -1;
		}
		void IList.Insert (int index, object value) => throw new NotSupportedException();
		bool IList.IsFixedSize => false;
		bool IList.IsReadOnly => true;
		void IList.Remove (object value) => throw new NotSupportedException();
		void IList.RemoveAt (int index) => throw new NotSupportedException();

		object IList.this [int index]
		{
			get
			{
				lock (SyncLock) {
					// Index 0 is the top. The list is walked each time, and an index at or past
					// Count makes First throw InvalidOperationException.
					return List.Skip(index).First();
				}
			}
			set => throw new NotSupportedException();
		}

		void ICollection.CopyTo(Array array, int index)
		{
			TItem[] listCopy;
			lock (SyncLock) {
				listCopy = List.ToArray();
			}
			listCopy.CopyTo(array, index);
		}
		int ICollection.Count
		{
			get
			{
				lock (SyncLock) {
					return List.Count;
				}
			}
		}
		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => SyncLock;

		IEnumerator IEnumerable.GetEnumerator()
		{
			lock (SyncLock) {
				return List.ToArray().GetEnumerator();
			}
		}

		#endregion
	}
}
