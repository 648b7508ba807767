using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Migration;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Services
{
  /// <summary>
  /// This service ensures the project contains all users that are built into the current version
  /// of the application. They are added with their known immutable identifiers if they are
  /// missing, which is mandatory for a safe merge between project files created by different
  /// application versions. This service is executed as part of the project migration to bring
  /// project files created before the introduction of the built-in users up to date.
  /// </summary>
  internal class EnsureSystemPrincipalsMigrationPlanService : GenerateProjectMigrationPlanService
  {
    protected override void ExecuteOverride(ProjectMigrationPlan plan)
    {
      var project = plan.Session?.Project;
      if (project == null)
      {
        return;
      }
      // Skips registering the step when all built-in users are already present.
      if (SystemPrincipals.NeedsEnsure(project))
      {
        plan.RegisterItem(1600, "Checking built-in users.".UiString(), (workUnit) => SystemPrincipals.EnsureSystemPrincipals(project));
      }
    }
  }
}
