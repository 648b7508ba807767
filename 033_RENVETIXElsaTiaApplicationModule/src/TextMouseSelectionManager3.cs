/*
 * Handles mouse editing of existing text annotations in the text document overlay. New selections
 * and moves are refused, and their location methods throw. Resizing is allowed: the dragged handle
 * position is turned back into a text location by asking the current ITextDocumentViewer3 for the
 * location at that point. Mouse presses are tracked by a ClickableMouseOperationTracker that is
 * initialized before being returned.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.DocumentContent;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.MouseOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text;

internal class TextMouseSelectionManager3 : MouseSelectionManager
{
    public override Size MouseDragThreshold => Size.Empty;

    /// <summary>
    /// Resolved on each access through the overlay's host, so it follows the host when the
    /// placeholder is replaced by the real viewer.
    /// </summary>
    internal ITextDocumentViewer3? DocumentViewer => base.DocumentOverlay?.DocumentViewerHost?.DocumentViewer as ITextDocumentViewer3;

    public TextMouseSelectionManager3(TextDocumentOverlay3 overlay)
        : base(overlay)
    {
    }

    public override bool CanSelect(Point originalPosition)
    {
        return false;
    }

    /// <summary>
    /// Selection is refused by CanSelect, and this method throws if it is still reached.
    /// </summary>
    public override RENVETIX.ElsaTia.Model.QuotationLocation.ILocation? GetResultingLocationForSelect(MouseSelectSession session, double horizontalChange, double verticalChange)
    {
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Existing text annotations can always be resized.
    /// </summary>
    public override bool CanResize(AnnotationGroup annotationGroup)
    {
        return true;
    }

    public override ControlTemplate GetResizeChromeTemplate(AnnotationGroup annotationGroup)
    {
        // The cast holds because the constructor only accepts a TextDocumentOverlay3.
        return ((TextDocumentOverlay3)base.DocumentOverlay).ResizeAnnotationChrome;
    }

    public override RENVETIX.ElsaTia.Model.QuotationLocation.ILocation? GetResultingLocationForResize(MouseResizeSession session, double horizontalChange, double verticalChange)
    {
        // Only text locations can be resized; any other kind of annotation yields null and no
        // change.
        if (!(session.AnnotationGroup.FinalLocation is ITextLocation textLocation))
        {
            return null;
        }

        // Left-side handles move the start of the text. Dragging TopLeft gives atStart true, so
        // false is passed as oppositeLocationAtStart: the fixed opposite end is the end of the
        // text.
        bool atStart = session.ResizeHandle.Location == ResizeHandleLocation.TopLeft || session.ResizeHandle.Location == ResizeHandleLocation.BottomLeft;

        Point position = session.ResizePosition;
        // Offsets are rounded to whole units before hit-testing the new point.
        position.Offset(horizontalChange.Round(), verticalChange.Round());

        RichEditTextLocation? richEditTextLocation = DocumentViewer.GetTextLocationFromPoint(position, textLocation, !atStart);

        // A point that maps to no text, or to an empty range, rejects the resize instead of
        // shrinking the annotation to nothing.
        if (richEditTextLocation == null || richEditTextLocation.IsEmpty)
        {
            return null;
        }

        return richEditTextLocation;
    }

    public override bool CanMove(AnnotationGroup annotationGroup)
    {
        return false;
    }

    public override RENVETIX.ElsaTia.Model.QuotationLocation.ILocation? GetResultingLocationForMove(MouseMoveSession session, double horizontalChange, double verticalChange)
    {
        throw new InvalidOperationException();
    }

    public override IMouseOperationTracker CreateMouseOperationsTracker(MouseButtonEventArgs e)
    {
        var mouseOperationsTracker = new ClickableMouseOperationTracker(base.DocumentOverlay, e);
        mouseOperationsTracker.Initialize();
        return mouseOperationsTracker;
    }
}
