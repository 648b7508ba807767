/*
 * Pairs a sequence of items with the ChangeTracker that reports changes to them; the constructor
 * rejects null for either, while a default-constructed struct leaves both null.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.IntegrityCheck;

namespace RENVETIX.ElsaTia.Model.Query
{
    public struct QueryResult<TItem>
    {
        public ChangeTracker ChangeTracker
        {
            get;
            private set;
        }

        public IEnumerable<TItem> Items
        {
            get;
            private set;
        }

        public QueryResult(IEnumerable<TItem> items, ChangeTracker changeTracker) : this()
        {
            Contract.RequiresNotNull(items, "items");
            Contract.RequiresNotNull(changeTracker, "changeTracker");

            this.Items = items;
            this.ChangeTracker = changeTracker;
        }
    }
}
