/*
 * Plugin entry point that creates a ProjectModule when asked for a project module. The
 * application-level overrides and session callbacks only delegate to the base class, so behaviour
 * at application scope is whatever the base provides.
 */
using RENVETIX.ElsaTia.UI;
using System.Diagnostics.CodeAnalysis;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportCommentsImport
{
    [ExcludeFromCodeCoverage] //Untestable GUI component
    public class UiPlugin : UiPluginBase
    {
        public override IApplicationModule InstantiateApplicationModule(ApplicationUiSession session)
        {
            return base.InstantiateApplicationModule(session);
        }

        public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
        {
            return new ProjectModule();
        }

        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            return base.ApplicationUiSessionCreated(session);
        }

        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            base.ProjectUiSessionCreated(session);
        }
    }
}
