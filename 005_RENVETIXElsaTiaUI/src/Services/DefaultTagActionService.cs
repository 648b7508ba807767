/*
 * Runs the default action for a tag, which opens the tag's quotations through
 * OpenTagQuotationsService. It reports Normal merit for every input. It copies the tag, the UI
 * service, the mouse flag and the optional parent items into that service's parameters. Execute
 * validates only the session, and the tag is checked in CheckParameters.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public class DefaultTagActionService : ServiceBase<DefaultTagActionService.Parameters>
{
    public ProjectUiSession Session { get; }

    public DefaultTagActionService(ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        parameters.Tag.RequiresNotNull(nameof(Parameters.Tag));
    }

    public static ServiceResult<DefaultTagActionService> Execute(ProjectSession session, Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultTagActionService, Parameters>(parameters);
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // There is no condition on the tag, unlike the memo action, which refuses memos without a
        // medium.
        return ServiceMerit.Normal;
    }

    protected override void InternalExecute(Parameters parameters)
    {
        // Fields are copied one to one, so a new field must be added here to reach the quotations
        // service.
        var codeParameters = new OpenTagQuotationsService.Parameters
                                 {
                                     Tag = parameters.Tag,
                                     ParentAuxiliaryItem = parameters.ParentAuxiliaryItem,
                                     ParentPrimaryItem = parameters.ParentPrimaryItem,
                                     UiService = parameters.UiService,
                                     WasMouseInitiated = parameters.WasMouseInitiated
                                 };

        OpenTagQuotationsService.Execute(this.Session, codeParameters);
    }

    #region structs

    public struct Parameters
    {
        public Tag Tag;

        public IUiService UiService;

        public bool WasMouseInitiated;

        /// <summary>
        /// Optional parent items, passed through unchanged.
        /// </summary>
        public PrimaryItem? ParentPrimaryItem;
        public AuxiliaryItem? ParentAuxiliaryItem;
    }
    #endregion
}
