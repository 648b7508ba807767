using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services;

/// <summary>
/// Ensures that quotation locations are only assigned
/// to a single quotation.
/// </summary>
internal class UnifyLocationDuplicatesMigrationPlanService : GenerateProjectMigrationPlanService
{
    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
        Project project = plan.Session?.Project;
        if (project == null)
        {
            return;
        }

        // The check runs only once per project; the flag is set when it has been done.
        if (!project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.JustCreatedBackupLocationDuplicatesBeingCleanedUp))
        {
            // 900 puts this item before the memo type fix (1570) and the root folder normalization
            // (1590).
            plan.RegisterItem(900, "Check location duplicates.".NlsNeutral().UiString(), workUnit => CheckLocations(plan));
        }
    }

    private static void CheckLocations(ProjectMigrationPlan plan)
    {
        Project project = plan.Session.Project;

        //This LINQ chain iterates all quotations in the project; those with a location assigned are checked.
        //This is far from optimal, since it does load all locations from the database.
        HashSet<Guid> registeredLocations = [];
        foreach (Quotation q in from doc in project.Documents
                                from layer in doc.Layers
                                from quot in layer.Quotations
                                select quot)
        {
            Location loc = q.Location;
            if (loc != null)
            {
                // The first quotation that uses a location keeps it; each later quotation gets its
                // own clone under a new id. For example, three quotations that share location L
                // end up with L, L', and L''.
                if (registeredLocations.Contains(loc.Id))
                {
                    loc = loc.CloneLocation(Guid.NewGuid());
                    q.Location = loc;
                }
                // The clone's new id is registered too, which keeps the set complete even though a
                // fresh Guid will not repeat.
                registeredLocations.Add(loc.Id);
            }
        }

        //set flag now since project probably only gets saved after the whole migration is complete
        project.ProjectFlags |= Project.ProjectFlagsEnum.JustCreatedBackupLocationDuplicatesBeingCleanedUp;
    }
}
