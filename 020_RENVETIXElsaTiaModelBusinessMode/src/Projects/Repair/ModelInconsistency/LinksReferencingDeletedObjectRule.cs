/*
 * Detaches every reachable link whose source or target is not in the primary reachable set by
 * nulling its source, target, relation type and project.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class LinksReferencingDeletedObjectRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {                        
            foreach (Link link in context.GetAllReachableItems<Link>())
            {
                Entity source = link.Source;
                Entity target = link.Target;
                Entity proj = link.Project;

                // A link whose source, target and project are all null is skipped, so links
                // detached by an earlier run are not rewritten.
                if (target != null || source != null || proj != null)
                {
                    // A null endpoint counts as unreachable because IsPrimaryReachable returns
                    // false for null. A link with only one endpoint set is therefore detached as
                    // well.
                    if (!context.IsPrimaryReachable(target) || !context.IsPrimaryReachable(source) )
                    {
                        link.SetProperty<Link, Entity>(Link.Properties.SourceProperty, null);
                        link.SetProperty<Link, Entity>(Link.Properties.TargetProperty, null);
                        link.SetProperty<Link, RelationType>(Link.Properties.RelationTypeProperty, null);
                        link.SetProperty<Link, Project>(Link.Properties.ProjectProperty, null);
                    }
                }
            }
        }
    }
}
