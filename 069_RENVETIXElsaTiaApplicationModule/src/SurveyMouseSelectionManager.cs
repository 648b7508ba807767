/*
 * Adapts the generic mouse selection behaviour to survey documents. The only mouse action allowed
 * is resizing a quotation whose final location is a SurveyLocation. Selecting and moving are
 * refused, and their location methods throw if reached. Resizing creates SurveyMouseResizeSession
 * objects wired to the hosting survey viewer. While the pointer is dragged,
 * GetResultingLocationForResize offsets the session's resize position by the rounded drag delta.
 * It then asks the viewer to map that point to a survey location, keeping the edge opposite the
 * dragged handle fixed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Survey
{
    internal class SurveyMouseSelectionManager : MouseSelectionManager
    {
        public SurveyMouseSelectionManager(SurveyDocumentOverlay overlay)
            : base(overlay)
        {
        }

        /// <summary>
        /// Resolved on every access through the overlay's host. It is null when no host is attached
        /// or the host's viewer is not a survey viewer. In that case sessions get no viewer and
        /// resize results are null.
        /// </summary>
        internal ISurveyDocumentViewer DocumentViewer => DocumentOverlay?.DocumentViewerHost?.DocumentViewer as ISurveyDocumentViewer;

        public override ControlTemplate GetResizeChromeTemplate(AnnotationGroup annotationGroup)
        {
            return ((SurveyDocumentOverlay)DocumentOverlay).ResizeAnnotationChrome;
        }

        public override MouseResizeSession CreateMouseResizeSession(ResizeAnnotationHandle resizeHandle, Point originalPosition, Point resizePosition)
        {
            return new SurveyMouseResizeSession(resizeHandle, this, originalPosition, resizePosition, DocumentViewer);
        }

        public override ILocation GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange)
        {
            if (session == null)
            {
                return null;
            }

            // The group's final location supplies the row, column and fixed edge. A location of
            // any other type yields no result.
            SurveyLocation oppositeLocation = session.AnnotationGroup.FinalLocation as SurveyLocation;
            if (oppositeLocation == null)
            {
                return null;
            }

            ISurveyDocumentViewer documentViewer = DocumentViewer;
            if (documentViewer == null)
            {
                return null;
            }

            // Moving the left/top handle changes the start of the range, moving the right/bottom
            // handle changes the end; the fixed opposite edge is at the start unless the start is adjusted
            bool adjustStartEdge = session.ResizeHandle.Location == ResizeHandleLocation.Left
                || session.ResizeHandle.Location == ResizeHandleLocation.Top;

            // Point is a struct, so offsetting this copy leaves the session's recorded
            // ResizePosition unchanged.
            var cursorPosition = session.ResizePosition;
            cursorPosition.Offset(MathExtensions.Round(horizontalChange), MathExtensions.Round(verticalChange));

            return documentViewer.GetSurveyLocationFromPoint(cursorPosition, oppositeLocation, !adjustStartEdge);
        }

        public override bool CanSelect(Point originalPosition)
        {
            return false;
        }

        public override ILocation GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange)
        {
            throw new InvalidOperationException();
        }

        public override Size MouseDragThreshold => Size.Empty;

        /// <summary>
        /// Survey quotations (survey locations) can be resized.
        /// </summary>
        public override bool CanResize(AnnotationGroup annotationGroup)
        {
            return annotationGroup is LocationBasedAnnotationGroup locationBasedAnnotationGroup && locationBasedAnnotationGroup.FinalLocation is SurveyLocation;
        }

        public override bool CanMove(AnnotationGroup annotationGroup)
        {
            return false;
        }

        public override ILocation GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange)
        {
            throw new InvalidOperationException();
        }
    }
}
