/*
 * Adds debug ribbon items to a document viewer host. A general set of debug templates and tabs
 * goes in first, then one extra tab set picked by the open document's media type: text, audio or
 * video, or PDF.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer {
    using RENVETIX.ElsaTia.Model.MediaModel;
    using RENVETIX.ElsaTia.UI;
    using RENVETIX.ElsaTia.UI.Ribbons;
    using RENVETIX.ElsaTia.UI.Services;

    internal class DebugDocumentViewerHostRibbonExtensionService :
        DocumentViewerHostRibbonExtensionService {

        protected override void InternalExecute(
            DocumentViewerHostRibbonExtensionService.Parameters parameters) {

            // These general templates and tabs are added for every document, ahead of any
            // media-specific tabs.
            parameters.AddRibonItems(
                templates: new DebugDocumentViewerHostRibbonTemplates(
                    host: parameters.DocumentViewerHost),
                ribbonTabs: new DebugDocumentViewerHostRibbonTabs());

            // This is null when the document or its medium is missing; then no branch below
            // matches and only the general items remain.
            var mediaContentType = parameters?.OpenDocumentParameters.Document?.Medium?.MediaType;

            if (mediaContentType == MediaContentType.Text) {

                parameters
                    .AddRibonItems(ribbonTabs: new TextDebugDocumentViewerHostRibbonTabs());
            }

            // Video and audio share one multimedia tab set.
            if (mediaContentType == MediaContentType.Video
                || mediaContentType == MediaContentType.Audio) {

                parameters
                    .AddRibonItems(ribbonTabs: new MultimediaDebugDocumentViewerHostRibbonTabs());
            }

            if (mediaContentType == MediaContentType.PDF) {

                parameters
                    .AddRibonItems(ribbonTabs: new PDFDebugDocumentViewerHostRibbonTabs());
            }
        }
    }
}
