#nullable enable annotations

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using static RENVETIX.ElsaTia.CoreFramework.Collections.TransactionalCollection;

namespace RENVETIX.ElsaTia.CoreFramework.Model;

public abstract class ModelManyToManySet<TItem, TJunction, TOwner> : ModelCollectionBase, IModelSet<TItem>, IInternalModelCollection<TJunction>
	where TItem : PropertyObject, IModelObject
	where TJunction : PropertyObject, IModelObject
	where TOwner : PropertyObject, IModelObject
{
	protected readonly TOwner Owner;
	protected readonly ManyToManyRelationDefinition<TOwner, TJunction, TItem> Definition;

	private static readonly Dictionary<Guid, TJunction> EmptyContents = new();
	private static readonly object SharedSyncLock = new();
	Dictionary<Guid, TJunction>? Contents = ModelManyToManySet<TItem, TJunction, TOwner>.EmptyContents;

	protected Dictionary<Guid, TJunction> ContentsForRead
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get { return Contents!; }
	}

	protected Dictionary<Guid, TJunction> ContentsForWrite
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		get { return Contents == ModelManyToManySet<TItem, TJunction, TOwner>.EmptyContents ? this.MakeContentsWritable() : Contents!; }
	}

	private Dictionary<Guid, TJunction> MakeContentsWritable()
	{
		var oldContents = Volatile.Read(ref this.Contents);
		var newContents = new Dictionary<Guid, TJunction>();

		// The swap succeeds only if Contents still holds the value read above; the thread that
		// loses reuses whatever dictionary the winning thread installed.
		if (Interlocked.CompareExchange(ref this.Contents, newContents, oldContents) == oldContents)
		{
			this.ContentsChanged();
			return newContents;
		}

		// Another thread has already replaced the empty instance, so its dictionary is returned
		// and no second ContentsChanged is raised.
		return Volatile.Read(ref this.Contents)!;
	}

	TItem[] ListContents = Array.Empty<TItem>();
	int ListContentstVersion;

	protected void LoadContents(Dictionary<Guid, TJunction> items)
	{
		this.Contents = items;
		this.ContentsChanged();
	}

	private void SetContents(Transaction transaction, Dictionary<Guid, TJunction> contents)
	{
		bool countChanged;

		// Comparing, reading the old count and swapping are done under one lock so two commits
		// cannot interleave; notifications are raised after the lock is released.
		lock (ModelManyToManySet<TItem, TJunction, TOwner>.SharedSyncLock)
		{
			// Installing the same dictionary again is a no-op and raises no events.
			if (this.Contents == contents)
			{
				return;
			}

			countChanged = this.ContentsForRead.Count != contents.Count;
			this.Contents = contents;
		}

		this.ContentsChanged();

		if (countChanged)
		{
			this.OnPropertyChanged(transaction, nameof(this.Count));
		}

		this.OnPropertyChanged(transaction, "Item[]".NlsNeutral());
		this.OnCollectionChanged(transaction, NotifyCollectionChangedAction.Reset);
	}

	protected ModelManyToManySet(TOwner owner, ManyToManyRelationDefinition<TOwner, TJunction, TItem> definition)
	{
		Contract.RequiresNotNull(owner, nameof(owner));
		Contract.RequiresNotNull(definition, nameof(definition));

		this.Definition = definition;
		this.Owner = owner;
	}

	public bool Add(TItem item)
	{
		return this.Add(item, TransactionManager.AmbientTransaction!);
	}

	public bool Add(TItem item, Transaction? transaction)
	{
		Contract.RequiresNotNull(item, nameof(item));

		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).Add(item);
		}

		var added = this.AddItem(this.ContentsForWrite, item, null);

		if (added)
		{
			this.ContentsChanged();
			this.OnPropertyChanged(nameof(this.Count));
			this.OnPropertyChanged("Item[]".NlsNeutral());
			this.OnCollectionChanged(NotifyCollectionChangedAction.Add, item);
		}

		return added;
	}

	/// <summary>
	/// Removes all elements in the specified collection from the current set.
	/// </summary>
	/// <param name="other">The collection of items to remove from the set.</param>
	public void ExceptWith(IEnumerable<TItem?> other)
	{
		this.ExceptWith(other, TransactionManager.AmbientTransaction);
	}

	/// <summary>
	/// Removes all elements in the specified collection from the current set.
	/// </summary>
	/// <param name="other">The collection of items to remove from the set.</param>
	/// <param name="transaction"></param>
	public void ExceptWith(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		if (this.GetCount(transaction) == 0)
		{
			return;
		}

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		// Removing a set from itself empties it; enumerating the set while removing from it would
		// change it during the loop.
		if (otherModelSet == this)
		{
			this.Clear(transaction);
			return;
		}

		// Another set is read inside the same transaction so that its uncommitted changes are seen
		// as well.
		var otherEnumerable = otherModelSet != null ? otherModelSet.AsEnumerableInTransaction(transaction) : other;
		foreach (var item in otherEnumerable)
		{
			this.Remove(item!, transaction);
		}
	}

	/// <summary>
	/// Modifies the current set so that it contains only elements that are also in a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public void IntersectWith(IEnumerable<TItem?> other)
	{
		this.IntersectWith(other, TransactionManager.AmbientTransaction);
	}

	/// <summary>
	/// Modifies the current set so that it contains only elements that are also in a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public void IntersectWith(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		if (this.GetCount(transaction) == 0)
		{
			return;
		}

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return;
		}

		IEnumerable<TItem?> otherEnumerable;

		if (otherModelSet != null)
		{
			if (otherModelSet.GetCount(transaction) == 0)
			{
				this.Clear(transaction);
				return;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			bool isEmpty = !other.Any();
			if (isEmpty)
			{
				this.Clear(transaction);
				return;
			}
			otherEnumerable = other;
		}

		// The set to keep uses identity comparison, so an item counts as kept only if it is the
		// same object instance that is enumerated from this set.
		var keep = new HashSet<TItem>(otherEnumerable.Where(item => this.Contains(item!, transaction))!, RENVETIX.ElsaTia.Common.Collections.IdentityComparer<TItem>.Default);
		// RemoveWhere is given the same transaction, so removals are applied within it.
		this.RemoveWhere(item => !keep.Contains(item), transaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a proper subset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool IsProperSubsetOf(IEnumerable<TItem?> other)
	{
		return this.IsProperSubsetOf(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a proper subset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool IsProperSubsetOf(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return false;
		}

		IEnumerable<TItem?> otherEnumerable;

		int thisCount = this.GetCount(transaction);
		if (otherModelSet != null)
		{
			if (thisCount >= otherModelSet.GetCount(transaction))
			{
				return false;
			}

			if (thisCount == 0)
			{
				return true;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			// Duplicates are dropped so that otherCount counts distinct items. For example, with
			// this set {a} and other {a, a}, the counts are 1 and 1, so the result is false rather
			// than true.
			otherEnumerable = other.Distinct();
		}

		int matchCount = 0;
		int otherCount = 0;
		foreach (var item in otherEnumerable)
		{
			if (this.Contains(item!, transaction))
			{
				matchCount++;
			}
			otherCount++;
		}

		return thisCount == matchCount && otherCount > matchCount;
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a proper superset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool IsProperSupersetOf(IEnumerable<TItem?> other)
	{
		return this.IsProperSupersetOf(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a proper superset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool IsProperSupersetOf(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		int thisCount = this.GetCount(transaction);
		if (thisCount == 0)
		{
			return false;
		}

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return false;
		}

		IEnumerable<TItem?> otherEnumerable;

		int matchCount;
		if (otherModelSet != null)
		{
			int otherCount = otherModelSet.GetCount(transaction);
			if (thisCount <= otherCount)
			{
				return false;
			}

			if (otherCount == 0)
			{
				return true;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			otherEnumerable = other.Distinct();
		}

		matchCount = 0;
		foreach (var item in otherEnumerable)
		{
			if (!this.Contains(item!, transaction))
			{
				return false;
			}

			matchCount++;
		}

		return thisCount > matchCount;
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether a set is a subset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool IsSubsetOf(IEnumerable<TItem?> other)
	{
		return this.IsSubsetOf(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether a set is a subset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool IsSubsetOf(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return true;
		}

		IEnumerable<TItem?> otherEnumerable;

		int thisCount = this.GetCount(transaction);
		if (otherModelSet != null)
		{
			if (thisCount > otherModelSet.GetCount(transaction))
			{
				return false;
			}

			if (thisCount == 0)
			{
				return true;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			otherEnumerable = other.Distinct();
		}

		int matchCount = 0;
		foreach (var item in otherEnumerable)
		{
			if (this.Contains(item!, transaction))
			{
				matchCount++;
			}
		}

		return thisCount == matchCount;
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a superset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool IsSupersetOf(IEnumerable<TItem?> other)
	{
		return this.IsSupersetOf(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set is a superset of a specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool IsSupersetOf(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return true;
		}

		IEnumerable<TItem?> otherEnumerable;

		int thisCount = this.GetCount(transaction);
		if (otherModelSet != null)
		{
			int otherCount = otherModelSet.GetCount(transaction);
			if (otherCount == 0)
			{
				return true;
			}

			if (thisCount < otherCount)
			{
				return false;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			// Duplicates in other are harmless here, since this loop only checks whether each item
			// is contained.
			otherEnumerable = other;
		}

		foreach (var item in otherEnumerable)
		{
			if (!this.Contains(item!, transaction))
			{
				return false;
			}
		}

		return true;
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set overlaps with the specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool Overlaps(IEnumerable<TItem?> other)
	{
		return this.Overlaps(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set overlaps with the specified collection.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool Overlaps(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		if (this.GetCount(transaction) == 0)
		{
			return false;
		}

		var otherCollection = other as ModelCollection<TItem>;
		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		IEnumerable<TItem?> otherEnumerable = otherCollection is not null ? otherCollection.AsEnumerableInTransaction(transaction) : otherModelSet is not null ? otherModelSet.AsEnumerableInTransaction(transaction) : other;

		foreach (var item in otherEnumerable)
		{
			if (this.Contains(item!, transaction))
			{
				return true;
			}
		}

		return false;
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set and the specified collection contain the same elements.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public bool SetEquals(IEnumerable<TItem?> other)
	{
		return this.SetEquals(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Determines whether the current set and the specified collection contain the same elements.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public bool SetEquals(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return true;
		}

		IEnumerable<TItem?> otherEnumerable;

		int thisCount = this.GetCount(transaction);
		if (otherModelSet != null)
		{
			if (otherModelSet.GetCount(transaction) != thisCount)
			{
				return false;
			}

			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			// The early count check applies only to collections. A list that holds a duplicate can
			// still pass it and then fail on matchCount, for example {a, a} against the set {a,
			// b}.
			if (other is ICollection<TItem> otherCollection && otherCollection.Count != thisCount)
			{
				return false;
			}
			otherEnumerable = other.Distinct();
		}

		int matchCount = 0;
		foreach (var item in otherEnumerable)
		{
			if (!this.Contains(item!, transaction))
			{
				return false;
			}
			matchCount++;
		}

		return matchCount == thisCount;
	}

	/// <inheritdoc />
	/// <summary>
	/// Modifies the current set so that it contains only elements that are present either in the current set or in the specified collection, but not both.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public void SymmetricExceptWith(IEnumerable<TItem?> other)
	{
		this.SymmetricExceptWith(other, TransactionManager.AmbientTransaction);
	}

	/// <inheritdoc />
	/// <summary>
	/// Modifies the current set so that it contains only elements that are present either in the current set or in the specified collection, but not both.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public void SymmetricExceptWith(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			this.Clear(transaction);
			return;
		}

		IEnumerable<TItem?> otherEnumerable;
		if (otherModelSet != null)
		{
			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			// Without Distinct, an item listed twice would be removed and then added back, and so
			// would end up unchanged.
			otherEnumerable = other.Distinct();
		}

		foreach (var item in otherEnumerable)
		{
			if (!this.Remove(item!, transaction))
			{
				this.Add(item!, transaction);
			}
		}
	}

	/// <summary>
	/// Modifies the current set so that it contains all elements that are present in itself, the specified collection, or both.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	public void UnionWith(IEnumerable<TItem?> other)
	{
		this.UnionWith(other, TransactionManager.AmbientTransaction);
	}

	/// <summary>
	/// Modifies the current set so that it contains all elements that are present in itself, the specified collection, or both.
	/// </summary>
	/// <param name="other">The collection to compare to the current set.</param>
	/// <param name="transaction"></param>
	public void UnionWith(IEnumerable<TItem?> other, Transaction? transaction)
	{
		Contract.RequiresNotNull(other, nameof(other));

		var otherModelSet = other as ModelManyToManySet<TItem, TJunction, TOwner>;
		if (otherModelSet == this)
		{
			return;
		}

		IEnumerable<TItem?> otherEnumerable;
		if (otherModelSet != null)
		{
			otherEnumerable = otherModelSet.AsEnumerableInTransaction(transaction);
		}
		else
		{
			otherEnumerable = other;
		}

		foreach (var item in otherEnumerable)
		{
			this.Add(item!, transaction);
		}
	}

	public void Clear()
	{
		this.Clear(TransactionManager.AmbientTransaction);
	}

	public void Clear(Transaction? transaction)
	{
		if (transaction is not null)
		{
			this.GetTransactionalData(transaction).Clear();
			return;
		}

		var cleared = this.ClearItems(this.ContentsForWrite, null);
		if (cleared)
		{
			this.ContentsChanged();
			this.OnPropertyChanged(nameof(this.Count));
			this.OnPropertyChanged("Item[]".NlsNeutral());
			this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}
	}

	public bool Contains(TItem item)
	{
		return this.Contains(item, TransactionManager.AmbientTransaction);
	}

	public bool Contains(TItem item, Transaction? transaction)
	{
		if (item is null)
		{
			return false;
		}

		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).Contains(item);
		}

		return this.ContentsForRead.ContainsKey(item.Id);
	}

	public void CopyTo(TItem[] array, int arrayIndex)
	{
		this.CopyTo(array, arrayIndex, TransactionManager.AmbientTransaction);
	}

	public void CopyTo(TItem[] array, int arrayIndex, Transaction? transaction)
	{
		if (array == null)
		{
			throw new ArgumentNullException("array".NlsNeutral()); //NON-NLS
		}

		if ((arrayIndex < 0) || (arrayIndex > array.Length))
		{
			throw new ArgumentOutOfRangeException("arrayIndex".NlsNeutral(), "Index may not be negative or larger than the size of the array.".NlsNeutral()); //NON-NLS
		}

		// The space check uses the count from the same transaction that is then enumerated, so the
		// copy cannot run past the end of the array.
		if (array.Length - arrayIndex < this.GetCount(transaction))
		{
			throw new ArgumentException("Array size is too small.".NlsNeutral()); //NON-NLS
		}

		var enumerator = this.GetEnumerator(transaction);
		while (enumerator.MoveNext())
		{
			array[arrayIndex++] = enumerator.Current;
		}
	}

	public int Count
	{
		get { return this.GetCount(TransactionManager.AmbientTransaction); }
	}

	public int GetCount(Transaction? transaction)
	{
		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).GetCount();
		}

		return this.ContentsForRead.Count;
	}

	public bool Remove(TItem item)
	{
		return this.Remove(item, TransactionManager.AmbientTransaction);
	}

	public bool Remove(TItem item, Transaction? transaction)
	{
		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).Remove(item);
		}

		var removed = this.RemoveItem(this.ContentsForWrite, item, null);

		if (removed)
		{
			this.ContentsChanged();
			this.OnPropertyChanged(nameof(this.Count));
			this.OnPropertyChanged("Item[]".NlsNeutral());
			this.OnCollectionChanged(NotifyCollectionChangedAction.Remove, item);
		}

		return removed;
	}

	public int RemoveWhere(Predicate<TItem> match)
	{
		return this.RemoveWhere(match, TransactionManager.AmbientTransaction);
	}

	public int RemoveWhere(Predicate<TItem> match, Transaction? transaction)
	{
		// The matches are copied to a list before any removal, so the dictionary is not changed
		// while it is being enumerated.
		var itemsToRemove = this.AsEnumerableInTransaction(transaction).Where(item => match(item!)).ToList();

		int removeCount = 0;

		foreach (var item in itemsToRemove)
		{
			if (this.Remove(item!, transaction))
			{
				removeCount++;
			}
		}

		// Each Remove has already raised its own events, so outside a transaction a Reset follows
		// them; inside a transaction no events are raised until commit.
		if ((transaction is null) && (removeCount != 0))
		{
			this.OnPropertyChanged(nameof(this.Count));
			this.OnPropertyChanged("Item[]".NlsNeutral());
			this.OnCollectionChanged(NotifyCollectionChangedAction.Reset);
		}

		return removeCount;
	}

	void ICollection<TItem>.Add(TItem item)
	{
		this.Add(item);
	}

	public IEnumerator<TItem> GetEnumerator()
	{
		return this.GetEnumerator(TransactionManager.AmbientTransaction);
	}

	public IEnumerator<TItem> GetEnumerator(Transaction? transaction)
	{
		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).Select(junction => this.GetItem(junction, transaction)!).GetEnumerator();
		}

		// The enumerator is given the current Version, presumably so that Enumerator can detect
		// changes made while enumerating.
		return new Enumerator<TItem>(this, this.ContentsForRead.Values.Select(junction => this.GetItem(junction, null)!).GetEnumerator(), this.Version);
	}

	bool ICollection<TItem>.IsReadOnly
	{
		get { return false; }
	}

	public IEnumerable<TItem?> AsEnumerableInTransaction(Transaction? transaction)
	{
		return new ExplicitTransactionEnumerable<TItem>(tran => this.GetEnumerator(tran), transaction);
	}

	// Returns false if the pair is already in the set.
	bool AddItem(Dictionary<Guid, TJunction> contents, TItem item, Transaction? transaction)
	{
		// Items are keyed by their own Id, so adding an item that is already linked reuses the
		// existing pair and creates no second junction.
		contents.TryGetValue(item.Id, out var junction);

		var added = false;
		if (junction is null)
		{
			junction = this.Definition.CreateJunction(this.Owner, item);
			contents.Add(item.Id, junction);

			if (transaction is null)
			{
				this.ContentsChanged();
			}


			// Update the inverse relation.
			var otherItem = this.Definition.JunctionToRelatedRelation.GetRelatedObject(junction, transaction);
			if (otherItem is not null)
			{
				IInternalModelCollection<TJunction>? otherSetForFk = this.Definition.RelatedRelation?.GetRelatedObjects(otherItem);
				// The reverse set is reached through InternalAdd, which only inserts the junction
				// and never calls AddItem back, so the two sides do not recurse into each other.
				otherSetForFk?.InternalAdd(junction, transaction);
			}

			added = true;
		}

		return added;
	}

	bool RemoveItem(Dictionary<Guid, TJunction> contents, TItem item, Transaction? transaction)
	{
		if (item is null)
		{
			return false;
		}

		contents.TryGetValue(item.Id, out var junction);
		var removed = contents.Remove(item.Id);

		if (removed && (transaction is null))
		{
			this.ContentsChanged();
		}

		this.RemovedItem(contents, junction, transaction, removed);
		return removed;
	}

	void RemovedItem(Dictionary<Guid, TJunction> contents, TJunction? junction, Transaction? transaction, bool removed)
	{
		if (junction is null)
		{
			return;
		}

		// Update the inverse relation.
		var otherItem = this.Definition.JunctionToRelatedRelation.GetRelatedObject(junction, transaction);

		if (otherItem is not null)
		{
			IInternalModelCollection<TJunction>? otherSetForFk = this.Definition.RelatedRelation?.GetRelatedObjects(otherItem);
			otherSetForFk?.InternalRemove(junction, transaction);
		}

		// Needed to avoid memory leaks because the junction items could be used elsewhere.
		this.Definition.JunctionToLocalRelation.SetRelatedObject(junction, null, transaction);
		this.Definition.JunctionToRelatedRelation.SetRelatedObject(junction, null, transaction);
		// For the owner's set this removes by the junction's Id, which is not the item-Id key used
		// above, so it is usually a no-op; ClearItems relies on contents.Clear afterwards.
		contents.Remove(junction.Id);
	}

	bool ClearItems(Dictionary<Guid, TJunction> contents, Transaction? transaction)
	{
		if (contents.Count == 0)
		{
			return false;
		}

		// Removing from contents inside this loop is allowed only because RemovedItem removes by
		// junction Id, which normally is not a key; the dictionary is emptied after the loop.
		foreach (var item in contents.Values)
		{
			this.RemovedItem(contents, item, transaction, true);
		}

		contents.Clear();

		return true;
	}

	void IInternalModelCollection<TJunction>.InternalAdd(TJunction item, Transaction? transaction)
	{
		if (transaction is not null)
		{
			this.GetTransactionalData(transaction).InternalAdd(item, this.GetItemId(item, transaction));
		}
		else
		{
			var itemId = this.GetItemId(item, null);
			var contents = this.ContentsForWrite;
			if (!contents.ContainsKey(itemId))
			{
				contents.Add(itemId, item);

				this.ContentsChanged();
				this.OnPropertyChanged(nameof(this.Count));
				this.OnPropertyChanged("Item[]".NlsNeutral());
				this.OnCollectionChanged(NotifyCollectionChangedAction.Add, item);
			}
		}
	}

	private Guid GetItemId(TJunction junction, Transaction? transaction)
	{
		// The reverse side keys its dictionary by the Id stored on the junction, read inside the
		// transaction, rather than by the item's Id.
		var idProperty = this.Definition.JunctionToRelatedRelation.RelatedObjectIdProperty.Self;
		return junction.GetProperty(idProperty, transaction);
	}

	private TItem? GetItem(TJunction junction, Transaction? transaction)
	{
		if (junction is null)
		{
			return default;
		}

		var property = this.Definition.JunctionToRelatedRelation.Self;
		return junction.GetProperty(property, transaction);
	}

	void IInternalModelCollection<TJunction>.InternalRemove(TJunction item, Transaction? transaction)
	{
		if (transaction is not null)
		{
			this.GetTransactionalData(transaction).InternalRemove(item, this.GetItemId(item, transaction));
		}
		else
		{
			if (this.ContentsForWrite.Remove(this.GetItemId(item, null)))
			{
				this.ContentsChanged();
				this.OnPropertyChanged(nameof(this.Count));
				this.OnPropertyChanged("Item[]".NlsNeutral());
				this.OnCollectionChanged(NotifyCollectionChangedAction.Remove, item);
			}
		}
	}

	protected IEnumerable<TJunction> InternalGetReferences(Transaction? transaction)
	{
		if (transaction is not null)
		{
			return new ExplicitTransactionEnumerable<TJunction>(tran => this.GetTransactionalData(tran).GetEnumerator(), transaction);
		}

		return new ExplicitTransactionEnumerable<TJunction>(tran => this.ContentsForRead.Values.GetEnumerator(), transaction);
	}

	protected IEnumerable<TJunction> InternalGetReferences(ITransactionResource transactionalResource, Transaction? transaction)
	{
		if (transactionalResource is not TransactionalData data)
		{
			return Array.Empty<TJunction>();
		}
		return new ExplicitTransactionEnumerable<TJunction>(tran => data.GetEnumerator(), transaction);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	TransactionalData GetTransactionalData(Transaction transaction)
	{
		// One TransactionalData exists per set and transaction; it is created on first use and
		// seeded from the outer transaction's state when there is one.
		return (TransactionalData)transaction.GetOrCreateEnlistedResource(this, TransactionalCollection.ResourceKey, (set, _) => TransactionalData.GetTransactionalData(this, transaction));
	}
#pragma warning disable CA1812
	internal class TransactionalData : ITransactionResource, IEnumerable<TJunction>
	{
		public static TransactionalData GetTransactionalData(ModelManyToManySet<TItem, TJunction, TOwner> set, Transaction transaction)
		{
			Contract.RequiresNotNull(set, nameof(set));
			Contract.RequiresNotNull(transaction, nameof(transaction));

			var outerTransaction = transaction.OuterTransaction;

			// A nested transaction starts from a copy of the outer transaction's pending state, so
			// it sees the outer transaction's uncommitted changes, and an abort leaves the outer
			// state as it was.
			if (outerTransaction is not null)
			{
				TransactionalData? outerEnumerable = (TransactionalData?)outerTransaction.GetEnlistedResourceOrNull(set, TransactionalCollection.ResourceKey);

				if (outerEnumerable is not null)
				{
					return outerEnumerable.Clone();
				}
			}

			// With no outer state, the transaction starts by aliasing the committed dictionary;
			// ContentsForWrite copies it on first write.
			return new TransactionalData(set.ContentsForRead, set, transaction, false);
		}

		Dictionary<Guid, TJunction> ContentsForRead
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get { return this.Contents; }
		}

		Dictionary<Guid, TJunction> ContentsForWrite
		{
			get
			{
				// The transaction's copy still aliases the set's committed dictionary, so the
				// first write copies it; writing through without copying would change the
				// committed state before commit.
				if (this.Contents == this.Set.ContentsForRead) // contents are still a reference to the original dictionary
				{
					// Modified is set as soon as a write copy is taken, even if the write then
					// changes nothing, so Prepare may register an undo for an unchanged set.
					this.Modified = true;
					var actualOldContents = Volatile.Read(ref this.Contents);
					var actualNewContents = new Dictionary<Guid, TJunction>(actualOldContents, actualOldContents.Comparer);

					// The copy is installed only if no other thread replaced Contents in the
					// meantime; the thread that loses returns the winner's dictionary so all
					// writes land in one copy.
					if (Interlocked.CompareExchange(ref this.Contents, actualNewContents, actualOldContents) == actualOldContents)
					{
						return actualNewContents;
					}

					return Volatile.Read(ref this.Contents);
				}

				this.Modified = true;
				return this.Contents;
			}
		}

		Dictionary<Guid, TJunction> Contents;
		bool Modified;

		readonly ModelManyToManySet<TItem, TJunction, TOwner> Set;
		readonly Transaction Transaction;

		private TransactionalData(Dictionary<Guid, TJunction> contents, ModelManyToManySet<TItem, TJunction, TOwner> set, Transaction transaction, bool modified)
		{
			this.Contents = contents;
			this.Set = set;
			this.Transaction = transaction;
			this.Modified = modified;
		}

		public bool Add(TItem item)
		{
			return this.Set.AddItem(this.ContentsForWrite, item, this.Transaction);
		}

		public bool InternalAdd(TJunction item, Guid itemId)
		{
			// Adding a junction whose item Id is already present is ignored, and it does not start
			// a copy-on-write.
			bool contains = this.ContentsForRead.ContainsKey(itemId);

			if (!contains)
			{
				this.ContentsForWrite.Add(itemId, item);
			}
			return !contains;
		}

		public bool Contains(TItem item)
		{
			return this.ContentsForRead.ContainsKey(item.Id);
		}

		public int GetCount() => this.ContentsForRead.Count;

		public bool Remove(TItem item)
		{
			return this.Set.RemoveItem(this.ContentsForWrite, item, this.Transaction);
		}

		public bool InternalRemove(TJunction item, Guid itemId)
		{
			return this.ContentsForWrite.Remove(itemId);
		}

		public void Clear()
		{
			this.Set.ClearItems(this.ContentsForWrite, this.Transaction);
		}

		public IEnumerator<TJunction> GetEnumerator()
		{
			return this.ContentsForRead.Values.GetEnumerator();
		}

		TransactionalData Clone()
		{
			return new TransactionalData(new Dictionary<Guid, TJunction>(this.ContentsForRead), this.Set, this.Transaction, this.Modified);
		}

		public TItem[] GetListContents()
		{
			return this.ContentsForRead.Select(pair => this.Set.GetItem(pair.Value, this.Transaction)!).ToArray();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual bool Prepare(Transaction transaction, TransactionEnlistmentKey enlistmentKey, UndoContext? undoContext)
		{
			// Register for undo only if state was actually modified.
			if ((undoContext is not null) && this.Modified)
			{
				// The undo command keeps the set's committed dictionary as it stood before this
				// commit. Commit installs a different dictionary and never writes to the captured
				// one, so it stays a valid snapshot of the earlier state.
				undoContext.RegisterUndoCommand(this.Set, new UndoCommand(this.Set, this.Set.ContentsForRead));
			}

			return true;
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public void CommitFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
		{
			// Only a root commit publishes the transaction's dictionary as the live contents;
			// SetContents raises a Reset rather than per-item events.
			this.Set.SetContents(transaction, this.ContentsForRead);
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public void CommitToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
		{
			// A nested commit hands its dictionary and Modified flag on to the outer transaction;
			// nothing becomes visible outside until the root commits.
			transaction.OuterTransaction!.EnlistResource(this.Set, TransactionalCollection.ResourceKey, new TransactionalData(this.ContentsForRead, this.Set, this.Transaction, this.Modified));
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public void AbortFinal(RootTransaction transaction, TransactionEnlistmentKey enlistmentKey)
		{
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public void AbortToOuter(NestedTransaction transaction, TransactionEnlistmentKey enlistmentKey)
		{
		}

		public void CleanUp(Transaction transaction, TransactionEnlistmentKey enlistmentKey)
		{
		}

		[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public ITransactionResource CreateReadIsolationCopy(RootTransaction sourceTransaction, RootTransaction targetTransaction, TransactionEnlistmentKey enlistmentKey)
		{
			throw new NotImplementedException();
		}

		public bool HasChanges
		{
			get { return this.Modified; }
		}

		class UndoCommand : IUndoCommand
		{
			readonly Dictionary<Guid, TJunction> UndoContents;
			readonly ModelManyToManySet<TItem, TJunction, TOwner> Set;

			public UndoCommand(ModelManyToManySet<TItem, TJunction, TOwner> set, Dictionary<Guid, TJunction> undoContents)
			{
				this.Set = set;
				this.UndoContents = undoContents;
			}

			[SuppressMessage("Code Quality", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
			void IUndoCommand.Undo(UndoParameters parameters, UndoGroup undoGroup)
			{
				// Undo re-enlists the old dictionary with modified set to true, so the undo
				// transaction's commit installs it and registers its own undo.
				parameters.Transaction.EnlistResource(this.Set, TransactionalCollection.ResourceKey, new TransactionalData(this.UndoContents, this.Set, parameters.Transaction, true));
			}

			void IDisposable.Dispose()
			{
			}
		}
	}
#pragma warning restore CA1812

	protected override IList GetListContents(Transaction? transaction)
	{
		if (transaction is not null)
		{
			return this.GetTransactionalData(transaction).GetListContents();
		}

		// The array is rebuilt only when Version has changed since the last build; ContentsChanged
		// is called on every write so that the cached array does not go stale.
		if (this.ListContentstVersion != this.Version)
		{
			this.ListContents = this.ContentsForRead.Select(pair => this.GetItem(pair.Value, null)!).ToArray();

			this.ListContentstVersion = this.Version;
		}

		return this.ListContents;
	}

	protected sealed override System.Collections.IEnumerator GetEnumeratorOverride()
	{
		return this.GetEnumerator();
	}
}
