using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Projects;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Migration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services;

/// <summary>
/// Fixes some migration issues regarding memo types.
/// </summary>
internal class UnifyMemoTypesMigrationPlanService : GenerateProjectMigrationPlanService
{
    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
        Project project = plan.Session?.Project;
        if (project == null)
        {
            return;
        }

        // The fix runs only once per project; the flag is set when it has been done.
        if (!project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.JustCreatedMemoTypesUnfied))
        {
            // The item is registered under order 1570, before the root folder normalization at
            // 1590.
            plan.RegisterItem(1570, "Unify Memo Types.".NlsNeutral().UiString(), workUnit => CheckIssue(plan));
        }
    }

    private static void CheckIssue(ProjectMigrationPlan plan)
    {
        Project project = plan.Session.Project;

        // Internal memo types may have been migrated as plain types with localized names.
        //the fix is to
        // - find the types whose name matches an internal memo type but whose id differs,
        // - add all missing internal memo types,
        // - move the memos and the project default type from those types to the internal types and remove the replaced types

        Dictionary<MemoType, Guid> memoTypesToBeReplaced = [];

        //the consolidated name identifies the internal equivalent type
        foreach (MemoType mt in project.MemoTypes)
        {
            // The name is consolidated before the lookup, because the internal equivalent is
            // matched by the consolidated name.
            mt.ConsolidateName();

            Guid? n = MemoType.GetIdForInternalEquivalentType(mt.Name);
            // A type that already has the internal id is left in place; only a type with the same
            // name and a different id is replaced.
            if (n.HasValue && (n!=mt.Id))
            {
                memoTypesToBeReplaced[mt] = n.Value;
            }

        }

        // Missing internal types are added before the replacement step, so that the lookup by
        // target id below can find them.
        foreach (Guid id in MemoType.InternalMemoTypeIds)
        {
            if (project.GetMemoType(id) == null)
            {
                CreateProjectAction.AddInternalMemoType(project, id);
            }
        }

        foreach (KeyValuePair<MemoType, Guid> memoTypesToBeReplacedEntry in memoTypesToBeReplaced)
        {
            MemoType originalMemoType = memoTypesToBeReplacedEntry.Key;
            MemoType newMemoType = project.MemoTypes.FirstOrDefault(mt => mt.Id == memoTypesToBeReplacedEntry.Value);
            // If the target type cannot be found, its memos keep pointing at the original type,
            // but that type is still removed below.
            if (newMemoType != null)
            {
                //adjust all memos
                foreach (Memo memo in project.Memos.Where(memo => memo.MemoType == originalMemoType).ToArray())
                {
                    memo.MemoType = newMemoType;
                }

                //adjust project default type if needed
                if (project.DefaultMemoType == originalMemoType)
                {
                    project.DefaultMemoType = newMemoType;
                }
            }
        }

        //remove all affected types
        project.MemoTypes.RemoveRange(memoTypesToBeReplaced.Keys);

        //set flag now since project probably only gets saved after the whole migration is complete
        project.ProjectFlags |= Project.ProjectFlagsEnum.JustCreatedMemoTypesUnfied;
    }
}
