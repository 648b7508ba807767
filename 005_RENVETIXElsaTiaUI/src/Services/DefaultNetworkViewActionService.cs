/*
 * Defines the parameters and validation for the default action on a single network view, and sends
 * the request through the session. The abstract class holds no execute logic, so a subclass acts
 * on the view. Execute checks the session, and CheckParameters checks that a view is present.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultNetworkViewActionService : ServiceBase<DefaultNetworkViewActionService.Parameters>
{
    #region properties

    public ProjectUiSession Session { get; }

    #endregion

    #region constructors

    protected DefaultNetworkViewActionService(
        ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }

    #endregion

    #region methods

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // Only the view is required, and UiService is not validated here.
        parameters.NetworkView.RequiresNotNull(nameof(Parameters.NetworkView));
    }

    public static ServiceResult<DefaultNetworkViewActionService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultNetworkViewActionService, Parameters>(parameters);
    }

    #endregion

    public struct Parameters
    {
        public NetworkView NetworkView;

        /// <summary>
        /// Unlike the group actions, this takes the full IUiService rather than IBasicUiService.
        /// </summary>
        public IUiService UiService;

        public bool WasMouseInitiated;
    }

}
