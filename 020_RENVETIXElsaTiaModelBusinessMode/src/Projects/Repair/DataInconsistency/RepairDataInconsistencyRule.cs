/*
 * Base class of the repair rules: each rule's Examine scans the context's items and registers
 * broken references, and GetRules supplies the set of rules to apply.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.DataInconsistency
{
    internal abstract class RepairDataInconsistencyRule
    {
        public static IEnumerable<RepairDataInconsistencyRule> GetRules(RepairDataContext conext)
        {
            // A new array of eleven rules is built on each call, in this order; the context
            // argument is not used.
            return new RepairDataInconsistencyRule[]
            {
                new EntityOwnerRule(),
                new ChangeLogEntryAuthorRule(),
                new QuotationLocationRule(),
                new NetworkViewNodeEntityRule(),
                new DocumentGroupAssociationRule(),
                new MemoGroupAssociationRule(),
                new TagGroupAssociationRule(),
                new NetworkViewGroupAssociationRule(),
                new QueryReferenceRule(),
                new AdHocNetworkReferenceRule(),
                new EntityFolderRule()
            };
        }

        public abstract void Examine(RepairDataContext context);
    }
}
