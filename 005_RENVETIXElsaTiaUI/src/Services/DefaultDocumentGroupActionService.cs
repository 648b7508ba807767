/*
 * Describes the default action on a document group; the work is left to subclasses. Execute
 * requires a session and dispatches the parameters. The constructor rejects a null session, and
 * CheckParameters requires the group. The UI service and the mouse flag pass through unchecked.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;


namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultDocumentGroupActionService : ServiceBase<DefaultDocumentGroupActionService.Parameters>
{
    public ProjectUiSession Session { get; }
    public DefaultDocumentGroupActionService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.DocumentGroup, nameof(parameters.DocumentGroup));
    }

    public static ServiceResult<DefaultDocumentGroupActionService> Execute(RENVETIX.ElsaTia.Model.Core.ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
            
        return session.ExecuteService<DefaultDocumentGroupActionService, Parameters>(parameters);
    }

    public struct Parameters
    {
        public DocumentGroup DocumentGroup;

        /// <summary>
        /// Not checked by CheckParameters, so it may be left unset.
        /// </summary>
        public IBasicUiService UiService;
        public bool WasMouseInitiated;
    }
}
