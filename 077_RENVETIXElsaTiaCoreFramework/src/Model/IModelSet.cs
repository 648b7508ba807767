/*
 * Writable model set that combines the read-only model set with ISet and adds a Transaction-taking
 * version of every ISet and ICollection mutation, so changes can be made inside a chosen
 * transaction.
 */
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.CoreFramework.Model
{
    public interface IModelSet<TItem> : IReadOnlyModelSet<TItem>, ISet<TItem> where TItem : IModelObject
    {
        bool Add(TItem item, Transaction transaction);

        void Clear(Transaction transaction);

        void ExceptWith(IEnumerable<TItem> other, Transaction transaction);

        void IntersectWith(IEnumerable<TItem> other, Transaction transaction);

        bool Remove(TItem item, Transaction transaction);

        /// <summary>
        /// Declared here because ISet has no RemoveWhere; as with HashSet, the int is the number of
        /// items removed.
        /// </summary>
        int RemoveWhere(System.Predicate<TItem> match);

        int RemoveWhere(System.Predicate<TItem> match, Transaction transaction);

        void SymmetricExceptWith(IEnumerable<TItem> other, Transaction transaction);

        void UnionWith(IEnumerable<TItem> other, Transaction transaction);
    }
}
