using System;
using System.Windows;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.GIS
{
    /// <summary>
    /// Mouse selection on a map viewer: a click selects the point of the map under the mouse as a
    /// camera location on the ground. Map quotations are points, so they are neither moved nor
    /// resized with the mouse.
    /// </summary>
    internal class GISMouseSelectionManager : MouseSelectionManager
    {
        public GISMouseSelectionManager(DocumentOverlay overlay)
            : base(overlay)
        {
        }

        /// <summary>
        /// Null when the overlay has no host or its viewer is not a map viewer.
        /// </summary>
        internal GMapDocumentViewer DocumentViewer => DocumentOverlay?.DocumentViewerHost?.DocumentViewer as GMapDocumentViewer;

        public override bool CanSelect(Point originalPosition)
        {
            return DocumentViewer != null;
        }

        public override MouseSelectSession CreateMouseSelectSession(Point originalPosition)
        {
            var annotationGroup = new SelectionAnnotationGroup(DocumentOverlay.AnnotationManager,
                AnnotationRefreshAndLayoutContext.Create(DocumentOverlay.DocumentViewerHost, AnnotationRefreshAndLayoutReason.CreateSelectMoveResizeSession));
            return new GISMouseSelectSession(annotationGroup, this, originalPosition);
        }

        /// <summary>
        /// The location is the map point where the mouse is now (the press position moved by the
        /// changes).
        /// </summary>
        public override ILocation GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange)
        {
            var documentViewer = DocumentViewer;
            if (session == null || documentViewer == null)
            {
                return null;
            }

            var position = session.OriginalPosition;
            position.Offset(horizontalChange, verticalChange);
            var latLng = documentViewer.FromLocalToLatLng(position);
            return new CameraLocation((float)latLng.Lng, (float)latLng.Lat, null, AltitudeMode.ClampToGround, null, null, null);
        }

        public override bool CanResize(AnnotationGroup annotationGroup)
        {
            return false;
        }

        public override bool CanMove(AnnotationGroup annotationGroup)
        {
            return false;
        }

        public override ILocation GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange)
        {
            // Unreachable while CanResize returns false.
            throw new InvalidOperationException();
        }

        public override ILocation GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange)
        {
            // Unreachable while CanMove returns false.
            throw new InvalidOperationException();
        }
    }
}
