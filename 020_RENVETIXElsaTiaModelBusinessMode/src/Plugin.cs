/*
 * When a project session is created, this plugin first lets the base class handle the session. It
 * then registers seven plan-generation service instances with it, all under the one key type
 * GenerateProjectMigrationPlanService, so that a single key maps to several services. Porting or
 * migration code that asks the session for that key reaches these instances.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Model.BusinessModel.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Data;
using RENVETIX.ElsaTia.Model.Migration;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    public class Plugin : BusinessPluginBase
    {
        public override void ProjectSessionCreated(ProjectSession session)
        {
            // The base handling runs before any of the registrations below.
            base.ProjectSessionCreated(session);

            // porting/migration
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new DocumentNumberMigrationPlanService());
            // Each registration reuses the same key type with a new instance, so the instances are
            // added side by side under that key.
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new FallbackOwnerFixMigrationPlanService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new UnifyLocationDuplicatesMigrationPlanService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new UnifyMemoTypesMigrationPlanService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new ConsolidateSourceLayersMigrationPlanService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new NormalizeRootFoldersMigrationPlanService());
            session.RegisterService(typeof(GenerateProjectMigrationPlanService), new EnsureSystemPrincipalsMigrationPlanService());
        }
    }
}
