using RENVETIX.ElsaTia.ApplicationModules.Common.Documents;
using RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.ViewModels;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    /// <summary>
    /// Business logic of an audio or video document window: the standard document logic plus the
    /// player of the window's viewer and the transcript view model of the ribbon.
    /// </summary>
    internal class MultimediaDocumentBusinessLogic : StandardDocumentBusinessLogic
    {
        /// <summary>
        /// The business logic is made once per window, so the player logic is made here too and
        /// handed to the viewer when it is set on the host.
        /// </summary>
        public MultimediaDocumentBusinessLogic(DocumentViewerHost documentViewerHost)
                : base(documentViewerHost)
        {
        }

        /// <summary>
        /// Gets the view model of the transcript extension of the document window.
        /// </summary>
        public MultimediaHostExtensionViewModel TranscriptViewModel { get; private set; }

        public void SetTranscriptViewModel(MultimediaHostExtensionViewModel viewModel)
        {
            TranscriptViewModel = viewModel;
        }

        private MultimediaDocumentViewer DocumentViewer => DocumentViewerHost.DocumentViewer as MultimediaDocumentViewer;

        /// <summary>
        /// Gets the player logic of the window's viewer; null while no multimedia viewer is set.
        /// </summary>
        public PlayerBusinessLogic PlayerBusinessLogic => DocumentViewer?.PlayerBusinessLogic;

        /// <summary>
        /// Plays the quotation's interval and stops at its end.
        /// </summary>
        public void PlayQuotation(Quotation quotation)
        {
            if (quotation?.Location is not IMultimediaLocation location)
                return;
            DocumentViewer?.BasicViewer.PlayLocation(location.Interval.FirstIndex, location.Interval.LastIndex, false);
        }
    }
}
