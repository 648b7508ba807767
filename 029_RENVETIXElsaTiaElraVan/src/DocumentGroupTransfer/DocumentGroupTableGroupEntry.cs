/*
 * Base for one group cell of a table row: it keeps the group specification of the cell's column,
 * and each subclass decides whether the cell counts and which group names it yields.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public abstract class DocumentGroupTableGroupEntry
    {
        public DocumentGroupTableGroupSpecification GroupSpecification { get; }
        public abstract bool IsIncluded { get; }

        protected DocumentGroupTableGroupEntry(DocumentGroupTableGroupSpecification groupSpecification)
        {
            GroupSpecification = groupSpecification;

        }

        public abstract IEnumerable<string> GetResultingGroupNames();
    }
}
