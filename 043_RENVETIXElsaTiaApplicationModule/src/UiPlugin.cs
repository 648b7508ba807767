/*
 * Wires the multimedia viewers into the application by registering services as sessions are
 * created. At application level it adds the preferences service. For each project session it
 * registers open-document and viewer services for both audio and video, plus a quotation action
 * and a document preview provider. The audio and video variants share their service types and
 * differ only in the media content type they accept.
 */
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Preferences;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia
{
    public class UiPlugin : UiPluginBase
    {
        public override bool ApplicationUiSessionCreated(ApplicationUiSession session)
        {
            var result = base.ApplicationUiSessionCreated(session);
            // If the base plugin refuses the session, the preferences service is not registered
            // and the refusal is passed on.
            if (!result)
                return false;

            // The implementation takes a factory, so ApplicationPreferences objects are built
            // later from the session and UI service it passes in.
            session.RegisterService(
                typeof(GetApplicationPreferencesService),
                new GetApplicationPreferencesServiceImplementation(
                    (ses, uiService) => new ApplicationPreferences(ses, uiService)));


            return result;
        }

        public override void ProjectUiSessionCreated(ProjectUiSession session)
        {

            base.ProjectUiSessionCreated(session);

            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.OpenDocumentService), 
                new RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services.OpenAudioDocumentService(session));
            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.OpenDocumentService), 
                new RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services.OpenVideoDocumentService(session));

            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.GetDocumentViewerService), 
                new RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services.GetAudioDocumentViewerService(session));
            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.GetDocumentViewerService), 
                new RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services.GetVideoDocumentViewerService(session));

            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Services.DefaultQuotationActionService), 
                new Services.ShowMultimediaQuotationActionService(session));

            session.RegisterService(typeof(RENVETIX.ElsaTia.UI.Documents.Preview.DocumentPreviewProviderService), 
                new ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Preview.MultimediaDocumentPreviewProviderService());
        }
    }
}
