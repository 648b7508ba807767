/*
 * Reattaches each reachable user that is not primary-reachable to the repair action's current
 * project by setting its Project.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal sealed class RestorePartiallyDeletedUsers : RepairModelInconsistencyRule
    {
        public override void Repair (RepairModelContext context)
        {            
            foreach (User user in context.GetAllReachableItems<User> ())
            {
                // Users that are already primary-reachable keep their project.
                if (!context.IsPrimaryReachable (user))
                {
                    user.Project = context.RepairAction.CurrentProject;
                }
            }
        }
    }
}
