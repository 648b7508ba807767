/*
 * Supplies the video counterpart of the audio viewer service. The shared multimedia base handles
 * merit, input bindings and toolbars, while this subclass limits it to Video media and creates a
 * VideoDocumentViewerBasic.
 */
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Services;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services
{
    public class GetVideoDocumentViewerService : GetMultimediaDocumentViewerService
    {
        public GetVideoDocumentViewerService(ProjectUiSession session) : base(session)
        {
        }

        protected override MediaContentType MediaContentType => MediaContentType.Video;

        protected override IBasicDocumentViewer CreateDocumentViewer(Parameters parameters)
        {
            return new VideoDocumentViewerBasic();
        }
    }
}
