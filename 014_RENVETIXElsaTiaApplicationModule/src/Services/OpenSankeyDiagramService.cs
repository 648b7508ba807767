/*
 * Abstract contract for a service that opens a Sankey diagram. Callers go through Execute, which
 * checks the session and lets the session dispatch to the implementation registered for this type.
 * The parameters carry the diagram, caption, UI service and a nullable new-window flag.
 */
using RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;

using static RENVETIX.ElsaTia.Common.Contract;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Services;

public abstract class OpenSankeyDiagramService : ServiceBase<OpenSankeyDiagramService.Parameters>
{
    public static ServiceResult<OpenSankeyDiagramService> Execute(ProjectUiSession session,
        Parameters parameters)
    {
        // A null session fails this contract check before any dispatch.
        RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenSankeyDiagramService, Parameters>(parameters);
    }

    public ProjectUiSession Session { get; }

    public OpenSankeyDiagramService(ProjectUiSession session)
    {
        RequiresNotNull(session, nameof(session));
        Session = session;
    }

    /// <summary>
    /// Parameters for the <see cref="OpenSankeyDiagramService"/>.
    /// </summary>
    public struct Parameters
    {
        public IUiService UiService { get; set; }
        public IDiagram Diagram;
        public bool? OpenNewWindow;
        public RENVETIX.ElsaTia.Common.UiString Caption;
    }
}
