/*
 * Adds a reachable link to the session project when it belongs to another project. Its source,
 * target and relation type must all be set, and both endpoints must be primary-reachable.
 */
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class RepairUnmanagedLinksRule : RepairModelInconsistencyRule
    {
        public override void Repair (RepairModelContext context)
        {
            var project = context.Session.Project;
            
            foreach (var link in context.GetAllReachableItems<CoreModel.Link> ().ToArray ())
            {                
                // Links with any missing part, or with an endpoint that is not primary-reachable,
                // are left unchanged.
                if (link.Project != project && link.Source != null && link.Target != null && link.RelationType != null &&
                    context.IsPrimaryReachable (link.Source) && context.IsPrimaryReachable (link.Target))
                {
                    project.AddLink (link);
                }
            }
        }
    }
}
