/*
 * Connects the visualization module to the UI. Every project session gets the Sankey diagram
 * service registered, while the project module and its ribbon are created only when developer
 * tools are shown.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Services;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization;
#pragma warning disable CA1001 // Not needed here. / Type declares fields of types that are IDisposable and should also implement IDisposable
public class UiPlugin : UiPluginBase
{
    public override IProjectModule InstantiateProjectModule(ProjectUiSession session)
    {
        // Returns null when developer tools are hidden, so no project module is created.
        return RENVETIX.ElsaTia.Common.Diagnostics.Developer.ShowDeveloperTools ? new ProjectModule() : null;
    }

    public override void ProjectUiSessionCreated(ProjectUiSession session)
    {
        // Base setup runs before this module registers its service.
        base.ProjectUiSessionCreated(session);
        session.RegisterService(typeof(OpenSankeyDiagramService), new OpenSankeyDiagramServiceImplementation(session));
    }
}
