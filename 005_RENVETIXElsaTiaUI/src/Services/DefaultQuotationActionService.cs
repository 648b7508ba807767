/*
 * Defines the parameters and validation for the default action on a quotation, and passes
 * execution through the session to an implementing subclass. The quotation is the only required
 * field. The UI service, the mouse flag and the focus flag are passed along unchecked.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Services;

public abstract class DefaultQuotationActionService : ServiceBase<DefaultQuotationActionService.Parameters>
{
    public ProjectUiSession Session { get; }

    protected DefaultQuotationActionService(
        ProjectUiSession session)
    {
        session.RequiresNotNull(nameof(session));

        this.Session = session;

    }

    protected override void CheckParameters(Parameters parameters)
    {
        parameters.RequiresNotNull(nameof(parameters));
        // A null quotation is rejected before any subclass sees it.
        parameters.Quotation.RequiresNotNull(nameof(Parameters.Quotation));
    }

    public static ServiceResult<DefaultQuotationActionService> Execute(
        ProjectSession session,
        Parameters parameters)
    {
        session.RequiresNotNull(nameof(session));

        return session.ExecuteService<DefaultQuotationActionService, Parameters>(parameters);
    }

    #region structs

    public struct Parameters
    {
        public Quotation Quotation;

        public IBasicUiService UiService;

        public bool WasMouseInitiated;
        /// <summary>
        /// Carried for the subclass to use when a document viewer is involved in the action.
        /// </summary>
        public bool AllowDocumentViewerToTakeFocus;
    }
    #endregion
}
