/*
 * A named collection owned by a library object, whose referenced objects can be listed within a
 * transaction, optionally through a given transaction resource.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface INavigableCollection : IProjectLibraryRelatedObject
    {
        ProjectLibraryObject Owner { get; }
        IEnumerable<ProjectLibraryObject> GetReferences(Transaction transaction);
        IEnumerable<ProjectLibraryObject> GetReferences(ITransactionResource transactionalResource, Transaction transaction);
        string Name { get; }
    }
}
