/*
 * Plugs the statistical export into the application: the plugin creates a project module, and the
 * module supplies a MainRibbon bound to its Session.
 */
using RENVETIX.ElsaTia.UI;
using Fluent;

namespace RENVETIX.ElsaTia.ApplicationModules.ExportForStatisticApplications;

public class UiPlugin : UiPluginBase
{
    public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
    {
        return new ProjectModule();
    }
}

public class ProjectModule : ProjectModuleBase
{
    public override Ribbon GetRibbon()
    {
        return new MainRibbon(Session);
    }
}
