/*
 * When a project UI session is created, runs the base handling first. It then registers survey
 * implementations of three session services, each keyed by its base service type: document
 * opening, document preview providers, and media thumbnails.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    public class UiPlugin : UiPluginBase
    {
        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {
            base.ProjectUiSessionCreated(session);

            session.RegisterService(typeof(OpenDocumentService), new OpenSurveyDocumentService(session));
            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Documents.Preview.DocumentPreviewProviderService), new Preview.SurveyDocumentPreviewProviderService());
            session.RegisterService(typeof(RENVETIX.ElsaTia.Model.Services.Documents.CreateMediaThumbnailService), new Preview.CreateSurveyMediaThumbnailService(session));
        }
    }
}
