/*
 * Concrete Sankey diagram service registered per session: it applies no parameter checks and
 * reports Good merit for any parameters.
 */
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Services;
internal class OpenSankeyDiagramServiceImplementation : OpenSankeyDiagramService
{
    public OpenSankeyDiagramServiceImplementation(ProjectUiSession session) : base(session)
    {
    }

    protected override void CheckParameters(Parameters parameters)
    {
    }

    protected override void InternalExecute(Parameters pa)
    {
    }

    /// <summary>
    /// Merit does not depend on the parameters.
    /// </summary>
    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        return new ServiceMerit(ServiceMerit.MeritEnum.Good);
    }
}
