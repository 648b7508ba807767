/*
 * A cell of a plain group column: when included it yields just the column's base name, otherwise
 * no names. Inclusion is fixed at construction and defaults to true.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class DocumentGroupTableSimpleGroupEntry : DocumentGroupTableGroupEntry
    {
        public override bool IsIncluded { get; }

        public DocumentGroupTableSimpleGroupEntry(DocumentGroupTableGroupSpecification groupSpecification, bool included = true) : base(groupSpecification)
        {
            IsIncluded = included;
        }

        public override IEnumerable<string> GetResultingGroupNames()
        {
            if (!IsIncluded)
                return Array.Empty<string>();
            return new[] { GroupSpecification.BaseName };
        }
    }
}
