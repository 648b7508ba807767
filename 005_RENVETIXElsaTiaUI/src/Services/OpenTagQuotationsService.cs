/*
 * Declares the abstract service that opens the quotations of a tag, run through the session by
 * Execute with Parameters that must name the tag. GetShouldFloat gives implementations one rule
 * for whether the new view floats, taken from the explicit option or from the parent item.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class OpenTagQuotationsService : ServiceBase<OpenTagQuotationsService.Parameters>
{
    public ProjectUiSession Session { get; }

    public OpenTagQuotationsService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    /// <summary>
    /// An explicit Floating value wins; otherwise the parent primary item decides, then the parent
    /// auxiliary item, and with neither the result is false. For example, Floating null, no primary
    /// item and a floating auxiliary item give true, while a docked primary item gives false even
    /// if the auxiliary item floats.
    /// </summary>
    protected static bool GetShouldFloat(Parameters parameters)
    {
        if (parameters.Floating.HasValue)
        {
            return parameters.Floating.Value;
        }
        if (parameters.ParentPrimaryItem != null)
        {
            return parameters.ParentPrimaryItem.IsFloating;
        }

        return parameters.ParentAuxiliaryItem != null && parameters.ParentAuxiliaryItem.IsFloating;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Tag, nameof(parameters.Tag));
    }

    public static ServiceResult<OpenTagQuotationsService> Execute(ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
        return session.ExecuteService<OpenTagQuotationsService, Parameters>(parameters);
    }

    public struct Parameters
    {
        public Tag Tag;
        public IUiService UiService;
        public bool WasMouseInitiated;
        public PrimaryItem ParentPrimaryItem;
        public AuxiliaryItem ParentAuxiliaryItem;
        public bool? OpenNewBrowser;
        public UiString Caption;
        public ContentArea Area;

        public FloatingPosition? FloatingPosition;

        public bool? Floating;
    }
}
