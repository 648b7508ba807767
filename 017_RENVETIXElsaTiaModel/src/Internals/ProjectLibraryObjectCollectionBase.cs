/*
 * Presents subclass-supplied contents, obtained through GetListContents, as a read-only
 * non-generic list; every mutating IList member throws NotSupportedException. The first WPF
 * collection view created over it turns on collection synchronization with SyncLock as the lock.
 * Subclasses call ContentsChanged after altering the contents, which bumps Version. The
 * enumerators record Version when created and throw on MoveNext or Reset once it differs, giving
 * fail-fast enumeration over whatever list the subclass returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Data;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Dynamic;

namespace RENVETIX.ElsaTia.Model.Internals
{
	public abstract class ProjectLibraryObjectCollectionBase : TransactionalCollection, ICollectionViewFactory, IList
	{
		private DynamicObject _Dynamic;
		/// <summary>
		/// Obtained through DynamicBehavior, using _Dynamic as its cache field.
		/// </summary>
		public DynamicObject Dynamic => DynamicBehavior.GetDynamicObject(this, ref _Dynamic);

		protected readonly object SyncLock = new object();
		/// <summary>
		/// Set after the first view is created, so synchronization is registered once per
		/// collection.
		/// </summary>
		private bool IsCollectionSynchronizationEnabled;

		ICollectionView ICollectionViewFactory.CreateView()
		{
			if (!IsCollectionSynchronizationEnabled)
			{
				BindingOperations.EnableCollectionSynchronization(this, SyncLock);
				IsCollectionSynchronizationEnabled = true;
			}
			// The view wraps this collection, so reads and enumeration go through the members
			// below.
			return new SafeListCollectionView(this);
		}

		/// <summary>
		/// Marked volatile so enumerators read the latest count rather than a cached one.
		/// </summary>
		protected volatile int Version;

		protected void ContentsChanged()
		{
			Version++;
		}

		protected ProjectLibraryObjectCollectionBase()
		{
		}

		/// <summary>
		/// Source for every read member; it is asked again on each call, never cached.
		/// </summary>
		protected abstract IList GetListContents();

		int IList.Add(object value)
		{
			throw new NotSupportedException();
		}

		void IList.Clear()
		{
			throw new NotSupportedException();
		}

		bool IList.Contains(object value)
		{
			return GetListContents().Contains(value);
		}

		int IList.IndexOf(object value)
		{
			return GetListContents().IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			throw new NotSupportedException();
		}

		bool IList.IsFixedSize => false;

		/// <summary>
		/// Reported read-only while not fixed-size, since the contents can still change through the
		/// subclass.
		/// </summary>
		bool IList.IsReadOnly => true;

		void IList.Remove(object value)
		{
			throw new NotSupportedException();
		}

		void IList.RemoveAt(int index)
		{
			throw new NotSupportedException();
		}

		object IList.this[int index]
		{
			get => GetListContents()[index];
			set => throw new NotSupportedException();
		}
		void ICollection.CopyTo(Array array, int index)
		{
			GetListContents().CopyTo(array, index);
		}

		int ICollection.Count => GetListContents().Count;

		bool ICollection.IsSynchronized => false;

		object ICollection.SyncRoot => this;

		IEnumerator IEnumerable.GetEnumerator()
		{
			// Wrapped so that a change made during enumeration is detected through Version.
			return new Enumerator(this, GetListContents().GetEnumerator());
		}

		[Serializable]
		protected struct Enumerator : IEnumerator
		{
			readonly ProjectLibraryObjectCollectionBase Client;

			readonly IEnumerator Items;

			private int Version;

			public Enumerator(ProjectLibraryObjectCollectionBase client, IEnumerator items)
			{
				Contract.RequiresNotNull(client, nameof(client));
				Contract.RequiresNotNull(items, nameof(items));
				Client = client;
				Items = items;
				// Snapshot compared on each MoveNext and Reset; a change made after the last
				// MoveNext goes unnoticed.
				Version = client.Version;
			}

			public bool MoveNext()
			{
				// The check runs before advancing, so an enumeration started before a change
				// throws on its next step.
				if (Version != Client.Version)
				{
					throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral());
				}
				return Items.MoveNext();
			}

			public Object Current => Items.Current;

			public void Reset()
			{
				if (Version != Client.Version)
				{
					throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral());
				}
				Items.Reset();
			}
		}

		[Serializable]
		protected struct Enumerator<TItem> : IEnumerator<TItem>
		{
			readonly ProjectLibraryObjectCollectionBase Client;

			readonly IEnumerator<TItem> Items;

			private int Version;

			public Enumerator(ProjectLibraryObjectCollectionBase client, IEnumerator<TItem> items)
			{
				Contract.RequiresNotNull(client, nameof(client));
				Contract.RequiresNotNull(items, nameof(items));
				Client = client;
				Items = items;
				Version = client.Version;
			}

			/// <summary>
			/// Forwards disposal to the underlying enumerator.
			/// </summary>
			public void Dispose()
			{
				Items.Dispose();
			}

			public bool MoveNext()
			{
				if (Version != Client.Version)
				{
					throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral());
				}
				return Items.MoveNext();
			}

			public TItem Current => Items.Current;

			Object IEnumerator.Current => ((IEnumerator)Items).Current;

			public void Reset()
			{
				if (Version != Client.Version)
				{
					throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.".NlsNeutral());
				}
				Items.Reset();
			}
		}
	}
}
