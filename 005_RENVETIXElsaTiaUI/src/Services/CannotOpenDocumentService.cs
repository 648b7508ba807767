/*
 * Stands in for a document opener that cannot open the requested entity: it builds no viewer and
 * no business logic and reports an error to the user instead. InternalExecute formats a message
 * from the entity's name and shows it through the caller's UI service, or through the main
 * window's when the caller gave none. It then returns null as the host. Its merit is
 * CapableWithWarning, so it reports itself able to handle the request, but with a warning.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Services
{
    internal class CannotOpenDocumentService : OpenDocumentService
    {
        public CannotOpenDocumentService(ProjectUiSession session) : base(session)
        {
            
        }

        protected override string MulticoreJitProfile => null;
        protected override DocumentViewerHost InternalExecute(Parameters parameters)
        {
            
            // The cast requires parameters.Source to be an Entity; any other source type throws
            // InvalidCastException before a message is shown.
            UiString message = string.Format(global::RENVETIX.ElsaTia.I18N.UiStrings.CannotOpenDocumentService__ElsaTia_cannot_open_document_〳0〵〳Period〵, ((Entity)parameters.Source).Name).UiString();
            IBasicUiService dialog = parameters.UiService;
            // Uses the main window's UI service only when the caller passed none.
            dialog ??= Session.MainWindow.UiService;
            dialog.Error(message, UiStrings.CannotOpenDocumentService__Unable_to_open_document.UiString());
            // Callers get null back, so they receive no viewer host for this request.
            return null;
        }

        /// <summary>
        /// No viewer is built: <see cref="InternalExecute"/> reports the error instead.
        /// </summary>
        protected override IDocumentViewer CreateDocumentViewer(Parameters parameters) => null;

        /// <summary>
        /// No business logic is built: <see cref="InternalExecute"/> reports the error instead.
        /// </summary>
        protected override DocumentBusinessLogic CreateDocumentBusinessLogic(DocumentViewerHost host, Parameters parameters) => null;

        protected override ServiceMerit InternalQueryMerit(Parameters parameters) => new ServiceMerit(ServiceMerit.MeritEnum.CapableWithWarning);
    }
}
