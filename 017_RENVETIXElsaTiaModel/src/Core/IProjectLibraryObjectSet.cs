/*
 * Declares the writable set contract for project library objects, adding HashSet-style mutation
 * and set-algebra operations to the read-only set; each operation has one overload that takes an
 * explicit Transaction and one that does not.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Transactions;

namespace RENVETIX.ElsaTia.Model.Core
{
	/// <summary>
	/// Defines a set of unordered items.
	/// </summary>
	/// <typeparam name="TItem"></typeparam>
	public interface IProjectLibraryObjectSet<TItem> : IReadOnlyProjectLibraryObjectSet<TItem> where TItem : ProjectLibraryObject
	{
		bool Add(TItem item);
		bool Add(TItem item, Transaction transaction);
		void Clear();
		void Clear(Transaction transaction);
		/// <summary>
		/// The set-algebra operations take any IEnumerable&lt;TItem&gt; as the other operand, so
		/// callers can pass a plain list or query rather than another set of this type.
		/// </summary>
		void ExceptWith(IEnumerable<TItem> other);
		void ExceptWith(IEnumerable<TItem> other, Transaction transaction);
		void IntersectWith(IEnumerable<TItem> other);
		void IntersectWith(IEnumerable<TItem> other, Transaction transaction);
		bool Remove(TItem item);
		bool Remove(TItem item, Transaction transaction);
		int RemoveWhere(System.Predicate<TItem> match);
		int RemoveWhere(System.Predicate<TItem> match, Transaction transaction);
		void SymmetricExceptWith(IEnumerable<TItem> other);
		void SymmetricExceptWith(IEnumerable<TItem> other, Transaction transaction);
		void UnionWith(IEnumerable<TItem> other);
		void UnionWith(IEnumerable<TItem> other, Transaction transaction);
	}
}
