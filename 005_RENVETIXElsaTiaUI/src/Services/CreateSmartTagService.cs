/*
 * Describes a request to create smart tags from a list of tags; the work is left to subclasses.
 * Execute checks only the session and passes the parameters on as given. The tag list and the UI
 * service are required by CheckParameters. Session is a protected field so subclasses can reach
 * it.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services;

public abstract class CreateSmartTagService : ServiceBase<CreateSmartTagService.Parameters>
{
    protected ProjectUiSession Session;

    /// <summary>
    /// Returns nothing; the session's service result is not passed back.
    /// </summary>
    public static void Execute(ProjectUiSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        session.ExecuteService<CreateSmartTagService, Parameters>(parameters);
    }

    public CreateSmartTagService(ProjectUiSession session) => Session = session;

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Tags, nameof(parameters.Tags));
        Contract.RequiresNotNull(parameters.UiService, nameof(parameters.UiService));
    }

    public struct Parameters
    {
        /// <summary>
        /// Must be non-null; an empty list passes the checks.
        /// </summary>
        public List<Tag> Tags;
        public IUiService UiService;
    }
}
