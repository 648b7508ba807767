using System.Collections.Generic;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency {
    /// <summary>
    /// Detaches coding links whose tag or quotation end is deleted, by setting the link's project
    /// to null; links with a null end are left for other rules.
    /// </summary>
    internal class DeleteOrphanCodings : RepairModelInconsistencyRule {
        public override void Repair(RepairModelContext context) {
            RelationType codingRelationType = context.Session.Project.CodeQuotationRelationType;

            IEnumerable<Link> links = context.GetAllReachableItems<Link>();
            foreach (Link link in links) {
                if ((link.Source != null) && (link.Target != null) && (link.RelationType == codingRelationType)) {
                    Tag tag = link.Source as Tag;
                    // A deleted tag detaches the link at once, so the quotation end is checked only
                    // when the tag is alive.
                    if (EntityIsDeleted(tag)) {
                        link.SetProperty<Link, Project>(Link.Properties.ProjectProperty, null);
                        continue;
                    }
                    Quotation quotation = link.Target as Quotation;
                    if (EntityIsDeleted(quotation)) {
                        link.SetProperty<Link, Project>(Link.Properties.ProjectProperty, null);
                    }
                }
            }
        }
    }
}
