using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services
{
  /// <summary>
  /// A service that sets the owner of entities to the creator of the object if it is not set.
  /// This service is executed as part of the project migration.
  /// </summary>
  internal class FallbackOwnerFixMigrationPlanService: GenerateProjectMigrationPlanService
  {
    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
      var project = plan.Session?.Project;
      if (project == null)
      {
        return;
      }
      // The ResetAsPublic flag marks that this repair has run, so it runs at most once per
      // project.
      if (!project.ProjectFlags.HasFlag(Project.ProjectFlagsEnum.ResetAsPublic))
      {
        plan.RegisterItem(1550, "Checking Owner Issue.".UiString(), workUnit => CheckFallbackOwnerIssue(plan));
      }
    }

    /// <summary>
    /// Check the fallback principal issue.
    /// </summary>
    /// <param name="plan">The plan.</param>
    private static void CheckFallbackOwnerIssue(ProjectMigrationPlan plan)
    {
      var project = plan.Session.Project;
      // Returning true keeps the walk going over every commentable entity.
      project.WithAllCommentableEntitiesDoWhile(entity =>
      {
        CheckFallbackOwnerIssueOn(entity);
        return true;
      } );
      // The flag is set only after the full walk, so a walk that throws leaves it unset.
      project.ProjectFlags = project.ProjectFlags | Project.ProjectFlagsEnum.ResetAsPublic;
    }

    private static void CheckFallbackOwnerIssueOn(Entity entity)
    {
      var creator = entity.Creator;
      // Nothing to do without a creator or when the owner already matches it.
      if (creator == null || entity.Owner == creator)
      {
        return;
      }
      if (entity is Project || entity is RelationType)
      {
        // We must not change owner for entity of these types
        return;
      }
      // Only ownerless users are kept as they are; a user with another owner is reset to its
      // creator.
      if (entity is User && entity.Owner == null)
      {
        // Users without an owner must stay ownerless
        return;
      }
      entity.Owner = creator;
    }
  }
}
