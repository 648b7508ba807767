/*
 * Describes the default action on a document source; the work is left to subclasses. Execute
 * requires a session and dispatches the parameters, and CheckParameters requires a source.
 * Document and Source share one field, so setting either one changes both.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.CoreModel;


namespace RENVETIX.ElsaTia.UI.Services;
public abstract class DefaultDocumentActionService : ServiceBase<DefaultDocumentActionService.Parameters>
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1001:Types that own disposable fields should be disposable")]
    public ProjectUiSession Session { get; }

    /// <summary>
    /// The constructor is protected, so only subclasses create instances; a null session throws.
    /// </summary>
    protected DefaultDocumentActionService(ProjectUiSession session)
    {
        Contract.RequiresNotNull(session, nameof(session));
        Session = session;
    }

    protected override void CheckParameters(Parameters parameters)
    {
        Contract.RequiresNotNull(parameters, nameof(parameters));
        Contract.RequiresNotNull(parameters.Source, nameof(parameters.Source));
    }

    public static ServiceResult<DefaultDocumentActionService> Execute(RENVETIX.ElsaTia.Model.Core.ProjectSession session, Parameters parameters)
    {
        Contract.RequiresNotNull(session, nameof(session));
            
        return session.ExecuteService<DefaultDocumentActionService, Parameters>(parameters);
    }


    public struct Parameters
    {
        /// <summary>
        /// The only storage behind both Source and Document.
        /// </summary>
        public Source Source;

        /// <summary>
        /// The document: another name for <see cref="Source"/>.
        /// </summary>
        public Source Document { get => Source; set => Source = value; }

        /// <summary>
        /// Not checked by CheckParameters, so it may be null.
        /// </summary>
        public IBasicUiService UiService;
        public bool WasMouseInitiated;
    }
}
