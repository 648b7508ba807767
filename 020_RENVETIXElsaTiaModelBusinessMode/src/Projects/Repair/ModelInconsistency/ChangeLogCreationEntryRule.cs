/*
 * Fills in a missing creation entry on every reachable change log that lacks one. The oldest entry
 * of type Creation is linked if one exists. Otherwise a creation record is made with
 * BusinessDefaults.DefaultDateTime and the owner of the entity that uses this log, or the repair
 * action's owner when no such entity is found.
 */
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class ChangeLogCreationEntryRule : RepairModelInconsistencyRule
    {
        public override void Repair(RepairModelContext context)
        {
            foreach (ChangeLog log in context.GetAllReachableItems<ChangeLog>())
            {
                if (log.CreationEntry == null)
                {
                    // Sorting by Timestamp first means that, when several Creation entries exist,
                    // the oldest one is linked.
                    ChangeLogEntry creationEntry = log.ChangeLogEntries.OrderBy(entry => entry.Timestamp)
                        .FirstOrDefault(entry => entry.ChangeLogEntryType == ChangeLogEntryType.Creation);
                    if (creationEntry != null)
                    {
                        log.SetProperty(ChangeLog.Properties.CreationEntryProperty, creationEntry);
                    }
                    else
                    {
                        Entity entity = context.GetAllReachableItems<Entity>().FirstOrDefault(e => e.ChangeLog == log);
                        if (log.ChangeLogEntries.Count == 0)
                        {
                            log.RecordCreation(entity?.Owner ?? context.RepairAction.Owner, BusinessDefaults.DefaultDateTime);
                        }
                        else
                        {
                            log.AddCreationRecord(entity?.Owner ?? context.RepairAction.Owner, BusinessDefaults.DefaultDateTime);
                        }

                    }
                }
            }
        }
    }
}
