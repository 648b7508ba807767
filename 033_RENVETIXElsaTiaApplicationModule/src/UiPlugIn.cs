/*
 * Plugs the text viewer module into each new project UI session by registering four services:
 * opening text documents, document previews, media thumbnails and printing.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Preview;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Service;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Preview;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text
{
    public class UiPlugin : UiPluginBase
    {
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            // The base handler runs before the registrations. The open, thumbnail and print
            // services each receive the session, while the preview service is created without it.
            base.ProjectUiSessionCreated(session);

            session.RegisterService(typeof(OpenDocumentService), new OpenTextDocumentService3(session));
            session.RegisterService(typeof(DocumentPreviewProviderService), new TextDocumentPreviewProviderService());
            session.RegisterService(typeof(CreateMediaThumbnailService), new CreateTextMediaThumbnailService(session));
            session.RegisterService(typeof(DocumentPrintService), new TextDocumentPrintService(session));
        }
    }
}
