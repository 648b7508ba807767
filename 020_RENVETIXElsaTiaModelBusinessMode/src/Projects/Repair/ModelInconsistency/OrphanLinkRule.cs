/*
 * Detaches every reachable link whose source or target entity is deleted by setting the link's
 * project to null. Unlike DeleteOrphanCodings, it checks any relation type and does not first test
 * the link ends for null.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency {
    internal sealed class OrphanLinkRule : RepairModelInconsistencyRule {
        public override void Repair(RepairModelContext context) {
            IEnumerable<Link> links = context.GetAllReachableItems<Link>();
            foreach (Link link in links) {
                if (EntityIsDeleted(link.Source) || EntityIsDeleted(link.Target)) {
                    link.SetProperty<Link, Project>(Link.Properties.ProjectProperty, null);
                }
            }
        }
    }
}
