/*
 * Declares the abstract entry point for opening the quotations of a memo; the session resolves and
 * runs a concrete provider through Execute. Parameters must carry a memo, and the service reports
 * that it cannot run when that memo has no medium.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenMemoQuotationsService : ServiceBase<OpenMemoQuotationsService.Parameters>
{
    public ProjectUiSession Session { get; }

    public OpenMemoQuotationsService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Memo, nameof(parameters.Memo));
    }

    public static ServiceResult<OpenMemoQuotationsService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenMemoQuotationsService, Parameters>(parameters);
    }

    protected override ServiceMerit InternalQueryMerit(Parameters parameters)
    {
        // A memo without a medium yields Uncapable, so this service declares it cannot handle that
        // memo; any other memo gets Normal merit.
        if (parameters.Memo.Medium == null)
        {
            return ServiceMerit.Uncapable;
        }

        return ServiceMerit.Normal;
    }

    public struct Parameters
    {
        public Memo Memo;
        public IUiService UiService;
        public bool WasMouseInitiated;
        public PrimaryItem ParentPrimaryItem;
        public AuxiliaryItem ParentAuxiliaryItem;
    }
}
