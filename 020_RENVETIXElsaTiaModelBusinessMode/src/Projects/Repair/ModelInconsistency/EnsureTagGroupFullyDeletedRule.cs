/*
 * Empties the explicit entries of tag groups that are reachable only as secondary objects, meaning
 * they were not reached from the project's primary graph.
 */
using RENVETIX.ElsaTia.Model.CoreModel.Groups;


namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    class EnsureTagGroupFullyDeletedRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            foreach (TagGroup group in context.GetAllReachableItems<TagGroup>())
            {
                if (!context.IsPrimaryReachable(group)  )
                {
                    group.ExplicitEntries.Clear();                    
                }
            }            
        }
    }
}
