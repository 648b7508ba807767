/*
 * Defines the parameters and validation for the default action on a memo group, and routes its
 * execution through the session. The class is abstract and has no execute logic of its own, so the
 * action comes from a subclass. Execute only checks the session and passes the Parameters on.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultMemoGroupActionService : ServiceBase<DefaultMemoGroupActionService.Parameters>
{
    public DefaultMemoGroupActionService(ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }

    public ProjectUiSession Session { get; }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // Only a null MemoGroup is rejected. UiService and the mouse flag are not checked.
        parameters.MemoGroup.RequiresNotNull(nameof(Parameters.MemoGroup));
    }

    public static ServiceResult<DefaultMemoGroupActionService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultMemoGroupActionService, Parameters>(parameters);
    }

    #region structs

    public struct Parameters
    {
        /// <summary>
        /// Required: the only field CheckParameters validates.
        /// </summary>
        public MemoGroup MemoGroup;

        public IBasicUiService UiService;

        public bool WasMouseInitiated;
    }
    #endregion
}
