/*
 * Looks up library objects of one type, by id or all at once, optionally within a transaction. It
 * is covariant, so a derived-type cache serves as a base-type one.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Internals
{
    internal interface IObjectCache<out TObject> where TObject : ProjectLibraryObject
    {
        Type ObjectType { get; }
        TObject GetItem(Guid id);
        TObject GetItem(Guid id, bool throwExceptionIfMissing);
        IEnumerable<TObject> GetItems();
        IEnumerable<TObject> GetItems(Transaction transaction);
    }
}
