/*
 * Extends the base mouse resize session so the survey viewer is told when a handle drag starts and
 * ends. Initiated gives the viewer a callback that cancels the drag through the handle. Completed
 * and Canceled both end the drag in a finally block, so the viewer is released even if the base
 * call throws.
 */
using System.Windows;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    /// <summary>
    /// A mouse resize session for the survey document viewer that notifies the viewer while the resize handles are being dragged.
    /// </summary>
    internal class SurveyMouseResizeSession : MouseResizeSession
    {
        private readonly ISurveyDocumentViewer _documentViewer;
        /// <summary>
        /// Pairs each BeginResizeDrag with exactly one EndResizeDrag: a repeated Initiated does not
        /// begin again, and a repeated end does nothing.
        /// </summary>
        private bool _isDragActive;

        internal SurveyMouseResizeSession(ResizeAnnotationHandle resizeHandle, MouseSelectionManager manager, Point originalPosition, Point resizePosition, ISurveyDocumentViewer documentViewer)
            : base(resizeHandle, manager, originalPosition, resizePosition)
        {
            _documentViewer = documentViewer;
        }

        public override void Initiated()
        {
            base.Initiated();

            if (_documentViewer == null || _isDragActive)
            {
                return;
            }

            _isDragActive = true;

            // The viewer may cancel the drag through the handle
            _documentViewer.BeginResizeDrag(() => ResizeHandle?.CancelDrag());
        }

        public override void Completed()
        {
            try
            {
                base.Completed();
            }
            finally
            {
                EndDrag();
            }
        }

        public override void Canceled()
        {
            try
            {
                base.Canceled();
            }
            finally
            {
                EndDrag();
            }
        }

        /// <summary>
        /// When the viewer is null, Initiated never sets the flag, so nothing is ended here either.
        /// </summary>
        private void EndDrag()
        {
            if (!_isDragActive)
            {
                return;
            }

            _isDragActive = false;
            _documentViewer?.EndResizeDrag();
        }
    }
}
