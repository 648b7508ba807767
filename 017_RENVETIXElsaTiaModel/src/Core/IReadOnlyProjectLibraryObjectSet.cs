/*
 * Declares the read-only set contract for project library objects: membership, copying, counting,
 * enumeration and subset or superset comparisons, each paired with an overload that takes a
 * Transaction so reads can be made within a given transaction.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	/// Defines a set of unordered items that can be accessed in a read-only manner.
	/// </summary>
	/// <typeparam name="TItem"></typeparam>
	public interface IReadOnlyProjectLibraryObjectSet<TItem> : IReadOnlyCollection<TItem> where TItem : ProjectLibraryObject
	{
		/// <summary>
		/// Unlike the GetEnumerator inherited from IReadOnlyCollection, this returns a sequence
		/// tied to the given transaction, so it can be used directly in foreach or LINQ queries.
		/// </summary>
		IEnumerable<TItem> AsEnumerableInTransaction(Transaction transaction);
		bool Contains(TItem item);
		bool Contains(TItem item, Transaction transaction);
		void CopyTo(TItem[] array, int arrayIndex);
		void CopyTo(TItem[] array, int arrayIndex, Transaction transaction);
		/// <summary>
		/// GetCount is the transaction-aware counterpart of the Count property inherited from
		/// IReadOnlyCollection, which takes no transaction.
		/// </summary>
		int GetCount(Transaction transaction);
		IEnumerator<TItem> GetEnumerator(Transaction transaction);
		bool IsProperSubsetOf(IEnumerable<TItem> other);
		bool IsProperSubsetOf(IEnumerable<TItem> other, Transaction transaction);
		bool IsProperSupersetOf(IEnumerable<TItem> other);
		bool IsProperSupersetOf(IEnumerable<TItem> other, Transaction transaction);
		bool IsSubsetOf(IEnumerable<TItem> other);
		bool IsSubsetOf(IEnumerable<TItem> other, Transaction transaction);
		bool IsSupersetOf(IEnumerable<TItem> other);
		bool IsSupersetOf(IEnumerable<TItem> other, Transaction transaction);
		bool Overlaps(IEnumerable<TItem> other);
		bool Overlaps(IEnumerable<TItem> other, Transaction transaction);
		bool SetEquals(IEnumerable<TItem> other);
		bool SetEquals(IEnumerable<TItem> other, Transaction transaction);
	}
}
