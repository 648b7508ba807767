/*
 * Mouse selection rules for the multimedia viewer, where the vertical axis is the media timeline.
 * A Y coordinate is used directly as a position between 0 and the content's DocumentLength, and
 * horizontal movement is ignored. Select, resize and move each turn a vertical drag distance into
 * a new MultimediaLocation clamped to that range. They fall back to the group's current location
 * when there is no content or the location is not a multimedia one. Resize and move are allowed
 * only for groups whose final location is a multimedia location, and the resize chrome comes from
 * the viewer service's selection resources when available.
 */
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Services;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Internals
{
    class MultimediaMouseSelectionManager : MouseSelectionManager
    {
        #region Constructor

        public MultimediaMouseSelectionManager(DocumentOverlay overlay) : base(overlay) { }

        #endregion

        #region Properties

        /// <summary>
        /// Resolves the viewer through the overlay's host. Returns null when there is no host or
        /// the host's viewer is not a multimedia viewer.
        /// </summary>
        internal MultimediaDocumentViewer DocumentViewer
        {
            get
            {
                if (DocumentOverlay.DocumentViewerHost == null)
                {
                    return null;
                }

                return DocumentOverlay.DocumentViewerHost.DocumentViewer as MultimediaDocumentViewer;
            }
        }

        #endregion


        #region Selection

        public override bool CanSelect(Point originalPosition)
        {
            // Nothing is selectable while no content is loaded.
            if (DocumentViewer.MultimediaContent == null)
            {
                return false;
            }

            // Example: with DocumentLength 500, a press at Y 120 can start a selection, but a
            // press at Y 600 cannot.
            return originalPosition.Y.IsBetween(0, DocumentViewer.MultimediaContent.DocumentLength);
        }

        #endregion

        #region Resizing

        public override ControlTemplate GetResizeChromeTemplate(AnnotationGroup annotationGroup)
        {
            if (DocumentViewer != null)
            {
                // Uses the base chrome when there is no multimedia viewer, or when the resource is
                // missing or is not a ControlTemplate.
                var template = OpenMultimediaDocumentService.SelectionResources[StringExtensions.NlsNeutral("SelectionResizeAnnotationChrome")] as ControlTemplate;
                if (template != null)
                {
                    return template;
                }
            }

            return base.GetResizeChromeTemplate(annotationGroup);
        }

        /// <summary>
        /// Media quotations (multimedia locations) can be resized.
        /// </summary>
        public override bool CanResize(AnnotationGroup annotationGroup)
        {
            return annotationGroup is LocationBasedAnnotationGroup locationBasedAnnotationGroup && locationBasedAnnotationGroup.FinalLocation is IMultimediaLocation;
        }

        /// <summary>
        /// Media quotations (multimedia locations) can be moved.
        /// </summary>
        public override bool CanMove(AnnotationGroup annotationGroup)
        {
            return annotationGroup is LocationBasedAnnotationGroup locationBasedAnnotationGroup && locationBasedAnnotationGroup.FinalLocation is IMultimediaLocation;
        }
        #endregion

        #region Cursors

        public override Cursor SelectionCursor
        {
            get
            {
                // Null means this manager requests no special cursor for selecting.
                return null;
            }
        }

        #endregion

        #region Calculate Location

        public override ILocation GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange)
        {
            if (DocumentViewer.MultimediaContent == null)
            {
                return session.AnnotationGroup.FinalLocation;
            }

            // The press position is clamped first and the drag end is clamped on its own, so a
            // drag that starts outside the range still begins at an edge. The int casts truncate
            // fractional pixels toward zero.
            int originalPosition = (int)session.OriginalPosition.Y;
            originalPosition = originalPosition.AtLeast(0).AtMost((int)DocumentViewer.MultimediaContent.DocumentLength);
            int newPosition = originalPosition + (int)verticalChange;
            newPosition = newPosition.AtLeast(0).AtMost((int)DocumentViewer.MultimediaContent.DocumentLength);

            // Min and Max put the ends in order, so dragging upward works too. Example: a press at
            // 200 with verticalChange -50 gives the location 150 to 200.
            return new MultimediaLocation(Math.Min(originalPosition, newPosition), Math.Max(originalPosition, newPosition));
        }

        public override ILocation GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange)
        {
            var loc = session.AnnotationGroup.FinalLocation as IMultimediaLocation;
            if (loc == null || DocumentViewer.MultimediaContent == null)
            {
                return session.AnnotationGroup.FinalLocation;
            }

            int firstIndex, lastIndex;
            // After the switch, firstIndex holds the end being dragged and lastIndex the fixed
            // end; start handles move FirstIndex.
            switch (session.ResizeHandle.Location)
            {
                case ResizeHandleLocation.StartTop:
                case ResizeHandleLocation.StartMiddle:
                case ResizeHandleLocation.StartBottom:
                    firstIndex = loc.Interval.FirstIndex;
                    lastIndex = loc.Interval.LastIndex;
                    break;
                case ResizeHandleLocation.EndBottom:
                case ResizeHandleLocation.EndMiddle:
                case ResizeHandleLocation.EndTop:
                    // End handles swap the roles, so the LastIndex value becomes the one that
                    // moves.
                    lastIndex = loc.Interval.FirstIndex;
                    firstIndex = loc.Interval.LastIndex;
                    break;
                default:
                // A handle of None, or any other value, leaves the location unchanged.
                case ResizeHandleLocation.None:
                    return loc;
            }

            // Only the dragged end is shifted and clamped, and Min/Max then reorder the ends. So
            // dragging one end past the other flips the interval instead of inverting it. Example:
            // for 100–300, dragging the end handle by -250 gives 50 to 100.
            firstIndex = (firstIndex + (int)verticalChange).AtLeast(0).AtMost((int)DocumentViewer.MultimediaContent.DocumentLength);

            return new MultimediaLocation(Math.Min(firstIndex, lastIndex), Math.Max(firstIndex, lastIndex));
        }

        public override ILocation GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange)
        {
            var loc = session.AnnotationGroup.FinalLocation as IMultimediaLocation;
            if (loc == null || DocumentViewer.MultimediaContent == null)
            {
                return session.AnnotationGroup.FinalLocation;
            }

            int duration;
            // A move keeps the interval's length, and the direction of the drag decides which edge
            // gets clamped.
            if (verticalChange < 0)
            {
                duration = (loc.Interval.LastIndex - loc.Interval.FirstIndex);
                // Moving up clamps only the start at 0, so the interval stops at the top. Example:
                // 30–80 moved by -50 becomes 0–50.
                int startPosition = (loc.Interval.FirstIndex + (int)verticalChange).AtLeast(0);
                return new MultimediaLocation(startPosition, startPosition + duration);
            }

            duration = (loc.Interval.LastIndex - loc.Interval.FirstIndex);
            // Moving down clamps only the end at DocumentLength. Example: with length 500, 400–450
            // moved by 100 becomes 450–500.
            int endPosition = (loc.Interval.LastIndex + (int)verticalChange).AtMost((int)DocumentViewer.MultimediaContent.DocumentLength);
            return new MultimediaLocation(endPosition - duration, endPosition);
        }

        #endregion
    }
}
