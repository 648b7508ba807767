/*
 * Gives every reachable change log entry that has no Author the repair action's Author; entries
 * that already have an author keep it.
 */
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class ChangeLogEntryAuthorRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            foreach (ChangeLogEntry entry in context.GetAllReachableItems<ChangeLogEntry>())
            {
                if (entry.Author == null)
                {
                    entry.SetProperty(ChangeLogEntry.Properties.AuthorProperty, context.RepairAction.Author);
                }
            }
        }
    }
}
