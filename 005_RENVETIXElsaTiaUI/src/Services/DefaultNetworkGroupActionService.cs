/*
 * Defines the parameters and validation for the default action on a network view group, and routes
 * its execution through the session. The class is abstract with no execute logic, so the work is
 * done by a subclass. Execute only verifies the session before handing over the Parameters.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultNetworkGroupActionService : ServiceBase<DefaultNetworkGroupActionService.Parameters>
{
    public DefaultNetworkGroupActionService(ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }

    public ProjectUiSession Session { get; }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // A null NetworkViewGroup is rejected, while UiService may be null as far as this check
        // goes.
        parameters.NetworkViewGroup.RequiresNotNull(nameof(Parameters.NetworkViewGroup));
    }

    public static ServiceResult<DefaultNetworkGroupActionService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultNetworkGroupActionService, Parameters>(parameters);
    }

    #region structs

    public struct Parameters
    {
        public NetworkViewGroup NetworkViewGroup;

        /// <summary>
        /// This uses the basic UI service interface, like the memo group action.
        /// </summary>
        public IBasicUiService UiService;

        public bool WasMouseInitiated;
    }
    #endregion
}
