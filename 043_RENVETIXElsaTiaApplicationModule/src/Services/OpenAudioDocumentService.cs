/*
 * Opens audio documents by specialising the multimedia open-document service with the Audio
 * content type, an audio icon, extra audio ribbon tabs and a viewer sized from a stored width
 * setting.
 */
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Ribbons;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services
{
    public class OpenAudioDocumentService : OpenMultimediaDocumentService
    {
        public OpenAudioDocumentService(ProjectUiSession session) : base(session) { }

        protected override string MulticoreJitProfile => "AudioDocument".NlsNeutral();

        protected override MediaContentType MediaContentType => MediaContentType.Audio;

        protected override RibbonTabsCollection GetRibbonTabs(DocumentViewerHost host, Parameters parameters)
        {
            // The audio tabs are merged onto the inherited default tabs instead of replacing them.
            var defaultTabs = base.GetRibbonTabs(host, parameters);
            var audioDocumentTabs = new Internals.AudioDocumentRibbonTabs();
            return RibbonTabsCollection.Merge(defaultTabs, audioDocumentTabs);
        }

        protected override string GetSmallIconPath(Parameters parameters) => "UI/Entities/AudioDocument".NlsNeutral();

        protected override IDocumentViewer CreateDocumentViewer(Parameters parameters)
        {
            // The saved width setting becomes a star-sized share of the host grid, so a stored 2
            // gives this viewer twice the space of a 1* column.
            var viewer = new AudioDocumentViewer
            {
                DefaultWidth =
                    new GridLength(AudioDocumentViewer.DocumentViewerWidthSetting.GetValue(Session.ApplicationSession), GridUnitType.Star)
            };
            return viewer;
        }
    }
}
