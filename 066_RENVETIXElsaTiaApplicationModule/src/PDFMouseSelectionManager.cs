/*
 * Turns mouse presses and drags over a PDF overlay into new PDF locations. It decides what may be
 * resized (any PDF location) or moved (only graphic locations), and it creates sessions that carry
 * their starting data in CustomProperties under object keys. For a select, the location under the
 * press becomes an anchor that each drag step combines with the location under the cursor. For a
 * resize, text uses absolute character addresses and graphics use logical rectangles whose edges
 * can flip. For a move, the rectangle is clipped to its page. For shift-expansion of a text
 * location, the tracker starts from a point placed at one end of that location.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.MouseOperations;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using GeometryPoint = RENVETIX.ElsaTia.Common.Geometry.Point;
using GeometryRect = RENVETIX.ElsaTia.Common.Geometry.Rect;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
  internal class PDFMouseSelectionManager : MouseSelectionManager
  {
    /// <summary>
    /// Holds the group's bounds at the start of a drag. CreateMouseMoveSession stores them and
    /// GetResultingLocationForMove reads them, so each move step is computed from the original
    /// rectangle and its size.
    /// </summary>
    private static readonly object OriginalBoundsKey = new object();
    /// <summary>
    /// Holds the PDF location found under the press point. GetResultingLocationForSelect reads it
    /// back and casts it to IPDFLocation.
    /// </summary>
    internal static readonly object StartLocationKey = new object();

    /// <summary>
    /// Methods below that dereference this directly need a PDF viewer to be hosted.
    /// </summary>
    internal IPDFDocumentViewer DocumentViewer => DocumentOverlay.DocumentViewerHost?.DocumentViewer as IPDFDocumentViewer;

    public PDFMouseSelectionManager( DocumentOverlay overlay )
      : base( overlay ) {
    }

    public override ControlTemplate GetResizeChromeTemplate( AnnotationGroup annotationGroup ) {
      String resourceName = "PDFResizeAnnotationChrome".NlsNeutral();
      // Graphic-location groups get the base chrome. Other groups look up the named template in
      // the viewer's resources, and a viewer that is not a FrameworkElement, or a resource that is
      // not a ControlTemplate, also yields null and falls back to the base template.
      var resizeChromeTemplate = PDFDocumentOverlayHelper.IsAnnotationGroupForGraphicLocation( annotationGroup as LocationBasedAnnotationGroup )
        ? null
        : ( DocumentViewer as FrameworkElement )?.FindResource( resourceName ) as ControlTemplate;
      return resizeChromeTemplate ?? base.GetResizeChromeTemplate( annotationGroup );
    }

    /// <summary>
    /// PDF quotations (PDF locations) can be resized.
    /// </summary>
    public override bool CanResize( AnnotationGroup annotationGroup ) {
      // Any IPDFLocation qualifies. CombinedLocationFor then resizes text locations by absolute
      // address and treats every other location as graphic.
      return annotationGroup is LocationBasedAnnotationGroup locationBasedAnnotationGroup && locationBasedAnnotationGroup.FinalLocation is IPDFLocation;
    }

    public override bool CanMove( AnnotationGroup annotationGroup ) {
      // Text quotations can be resized but not dragged. GetResultingLocationForMove depends on
      // this when it casts the final location to IPDFGraphicLocation.
      return annotationGroup is LocationBasedAnnotationGroup locationBasedAnnotationGroup && locationBasedAnnotationGroup.FinalLocation is IPDFGraphicLocation;
    }

    public override MouseMoveSession CreateMouseMoveSession( DocumentOverlayItem overlayItem, Point originalPosition ) {
      var session = base.CreateMouseMoveSession( overlayItem, originalPosition );
      session.CustomProperties[OriginalBoundsKey] = overlayItem.AnnotationGroup.Bounds;
      // Resets the current location to the committed final location, with a moved-location reason,
      // before any drag step is applied.
      session.AnnotationGroup.SetCurrentLocation( session.AnnotationGroup.FinalLocation, AnnotationRefreshAndLayoutContext.Create( DocumentOverlay?.DocumentViewerHost,
        AnnotationRefreshAndLayoutReason.MovedLocation ) );
      return session;
    }

    public override bool CanSelect( Point originalPosition ) {
      // The point is expected in logical coordinates; SetCaret converts the mouse position before
      // calling this.
      return DocumentViewer.IsLogicalPointWithinDocumentArea( originalPosition.Convert() );
    }

    public override MouseSelectSession CreateMouseSelectSession( Point originalPosition ) {
      // The location under the press point becomes the fixed anchor of the selection, and no
      // session is created when nothing lies there.
      var loc = DocumentViewer.FindAdequateLocation( null, originalPosition.Convert() );
      if ( loc == null ) {
        return null;
      }

      var selectionAnnotationGroup = new SelectionAnnotationGroup( DocumentOverlay.AnnotationManager,
        AnnotationRefreshAndLayoutContext.Create( DocumentOverlay?.DocumentViewerHost, AnnotationRefreshAndLayoutReason.MovedLocation ) );
      // A PDF session is used so that finishing the drag notifies the viewer of the search
      // selection change.
      PDFMouseSelectSession session = new PDFMouseSelectSession( selectionAnnotationGroup, this, originalPosition );
      session.CustomProperties[StartLocationKey] = loc;
      return session;
    }

    /// <summary>
    /// Also serves as the fallback for the expansion overload when the location to expand is not
    /// text.
    /// </summary>
    public override IMouseOperationTracker CreateMouseOperationsTracker( MouseButtonEventArgs e ) {
      var tracker = new ClickableMouseOperationTracker( DocumentOverlay, e );
      tracker.Initialize();
      return tracker;
    }

    public override IMouseOperationTracker CreateMouseOperationsTracker( MouseButtonEventArgs e, ILocation locationToBeExpanded ) {
      if ( !( locationToBeExpanded is IPDFTextLocation textLocationToBeExpanded ) ) {
        return CreateMouseOperationsTracker( e );
      }

      // The tracker begins at the end of the existing text location that lies farther from the
      // click. Example: the selection spans 100–200 and the click is at 190–191. Then the start
      // differs by 90 and the end by 9, so the anchor is the selection's start. A click at 110
      // would anchor at the end instead.
      var mouseOperationStart = GetMouseOperationStart( textLocationToBeExpanded, e );
      var tracker = new ClickableMouseOperationTracker( DocumentOverlay, mouseOperationStart );
      tracker.Initialize();
      return tracker;
    }

    // NOTE: The e.GetPosition( IInputElement ) sometimes crashes, instead we use DocumentOverlay.GetMousePosition.
    //       This started happening after we added Graphic Location.
    //       Keep an eye on this, in the future updates of .net want fix this.
    private Point GetMouseOperationStart( IPDFTextLocation textLocationToBeExpanded, MouseButtonEventArgs e ) {
      // The position is converted to logical space so it can be looked up as a location in the
      // document.
      var screenMousePosition = DocumentOverlay.GetMousePosition( e, true );
      var logicalPoint = ToLogicalPoint( screenMousePosition );
      var currentLocation = DocumentViewer.FindAdequateLocation( null, logicalPoint.Convert() ) as IPDFTextLocation;
      var isRemovingFromStart = true;
      // If no text location is under the click, isRemovingFromStart stays true and the anchor goes
      // to the start.
      if ( currentLocation != null ) {
        var startAbsoluteScale = Math.Abs( textLocationToBeExpanded.AbsoluteStart - currentLocation.AbsoluteStart );
        var endAbsoluteScale = Math.Abs( textLocationToBeExpanded.AbsoluteEnd - currentLocation.AbsoluteEnd );
        isRemovingFromStart = startAbsoluteScale > endAbsoluteScale;
      }

      var viewer = (DocumentViewer as PDFDocumentViewer);
      var annotationBounds = viewer.GetAnnotationBounds( textLocationToBeExpanded );
      var heightOffset = 0d;
      var zoomFactor = viewer.DocumentViewerHost.ZoomFactor;

      double x;
      double y;
      if ( isRemovingFromStart ) {
        var first = annotationBounds.SelectionSegments.FirstOrDefault();
        // The point is moved one fifth of a line height into the text, away from the bounds edge.
        // For example, a first segment of height 15 gives an offset of 3. Heights at or below
        // double.Epsilon leave the offset at zero.
        if ( first.Height > double.Epsilon ) {
          heightOffset = first.Height / 5;
        }

        // Maps logical coordinates back to view space: subtract the scroll offset, then apply the
        // zoom. Example: Left 300, scroll 100 and zoom 1.5 give x = (300 − 100) × 1.5 = 300.
        x = ( annotationBounds.Left - viewer.DocumentViewerHost.HorizontalScrollOffset ) * zoomFactor;
        y = ( annotationBounds.Top + heightOffset - viewer.DocumentViewerHost.VerticalScrollOffset ) * zoomFactor;
      } else {
        var last = annotationBounds.SelectionSegments.LastOrDefault();
        if ( last.Height > double.Epsilon ) {
          heightOffset = last.Height / 5;
        }

        // The end anchor uses the right and bottom edges, with the offset pulling the point up
        // into the last line.
        x = ( annotationBounds.Right - viewer.DocumentViewerHost.HorizontalScrollOffset ) * zoomFactor;
        y = ( annotationBounds.Bottom - heightOffset - viewer.DocumentViewerHost.VerticalScrollOffset ) * zoomFactor;
      }

      return new Point( x, y );
    }

    public override ILocation LocationToBeExpandedOnShift() {
      // Returns null when no PDF viewer is hosted.
      return DocumentViewer?.LocationToBeExpandedOnShift();
    }

    public override void SetCaret( Point mousePosition ) {
      // The conversion happens once, and the same logical point serves both the area check and the
      // location lookup. Presses outside the document area leave both the caret and the selection
      // untouched.
      var logicalPoint = ToLogicalPoint( mousePosition );
      if ( !CanSelect( logicalPoint ) ) {
        return;
      }

      ( DocumentViewer as ITextMatchViewer )?.ClearSelection();
      var location = DocumentViewer.FindAdequateLocation( null, logicalPoint.Convert() );
      // The as cast passes a non-text location under the point on as null.
      DocumentViewer.SetCaret( location as IPDFTextLocation, false, false );
    }

    public override ILocation GetResultingLocationForSelect( MouseSelectSession session, double horizontalChange, double verticalChange ) {
      // This is the anchor stored by CreateMouseSelectSession.
      var startLocation = (IPDFLocation)session.CustomProperties[StartLocationKey];
      // The lookup starts from the press position plus the drag deltas, with the anchor as
      // reference. A drag that ends over no location yields null rather than a partial selection.
      var locationUnderCursor = DocumentViewer.FindAdequateLocation( session.OriginalPosition.Convert(), startLocation, horizontalChange, verticalChange );
      if ( locationUnderCursor == null ) {
        return null;
      }

      // The result spans from the anchor to the location under the cursor, as computed by the
      // viewer.
      return DocumentViewer.GetBoundingLocationFor( startLocation, locationUnderCursor );
    }

    public override ILocation GetResultingLocationForResize( MouseResizeSession session, double horizontalChange, double verticalChange ) {
      // The committed location is both the reference for the lookup and, in CombinedLocationFor,
      // the source of the side that stays fixed.
      var currentLocation = (IPDFLocation)session.AnnotationGroup.FinalLocation;
      var locationUnderCursor = DocumentViewer.FindAdequateLocation( session.ResizePosition.Convert(), currentLocation, horizontalChange, verticalChange );
      return CombinedLocationFor( session, locationUnderCursor );
    }

    public override ILocation GetResultingLocationForMove( MouseMoveSession session, double horizontalChange, double verticalChange ) {
      Point logicalPoint = new Point();
      var originalBounds = (AnnotationBounds)session.CustomProperties[OriginalBoundsKey];
      // The leading edge in each direction is taken: left or top when the change is negative,
      // otherwise right or bottom. A zero change counts as moving right or down.
      logicalPoint.X = horizontalChange < 0 ? originalBounds.Left : originalBounds.Right;
      logicalPoint.Y = verticalChange < 0 ? originalBounds.Top : originalBounds.Bottom;
      logicalPoint.Offset( horizontalChange, verticalChange );
      var page = ( (IPDFGraphicLocation)session.AnnotationGroup.FinalLocation ).FirstPage;
      // Clipping the leading edge to the page stops the move at the page border.
      var location = (IPDFGraphicLocation)DocumentViewer.GetGraphicLocationClippedToPageFromLogicalPoint( page, logicalPoint.Convert() );
      var annotationBounds = DocumentViewer.GetAnnotationBounds( location );
      // The top-left corner is rebuilt from the clipped leading edge. Example: Left 100, Right 150
      // and a change of +30 give a leading x of 180. If the page ends at 170, x is clipped to 170
      // and the new left is 170 − 50 = 120.
      logicalPoint.X = horizontalChange < 0 ? annotationBounds.Left : annotationBounds.Left - originalBounds.Width;
      logicalPoint.Y = verticalChange < 0 ? annotationBounds.Top : annotationBounds.Top - originalBounds.Height;
      location = (IPDFGraphicLocation)DocumentViewer.GetGraphicLocationClippedToPageFromLogicalPoint( page, logicalPoint.Convert() );
      var firstPoint = new Point( location.X1, location.Y1 );
      // The far corner is the top-left plus the original size, clipped again. The rectangle
      // therefore keeps its width and height unless the page forces it smaller.
      logicalPoint.Offset( originalBounds.Width, originalBounds.Height );
      location = (IPDFGraphicLocation)DocumentViewer.GetGraphicLocationClippedToPageFromLogicalPoint( page, logicalPoint.Convert() );
      var movingRect = new Rect( firstPoint, new Point( location.X1, location.Y1 ) );
      return new PDFGraphicLocation( page, movingRect.Convert() );
    }

    /// <summary>
    /// Builds the resized location from the location under the cursor and the session's committed
    /// location. It returns null when the cursor is over nothing.
    /// </summary>
    private IPDFLocation CombinedLocationFor( MouseResizeSession session, IPDFLocation currentLocation ) {
      if ( currentLocation == null ) {
        return null;
      }

      var finalLocationInSession = (IPDFLocation)session.AnnotationGroup.FinalLocation;
      if ( finalLocationInSession is IPDFTextLocation finalTextLocationInSession ) {
        var start = ( (IPDFTextLocation)currentLocation ).AbsoluteStart;
        // Dragging EndHandle keeps the committed start fixed; any other handle keeps the committed
        // end fixed. Taking Min and Max lets the drag cross the fixed end. Example: with a
        // committed span of 100–200, EndHandle over 150 gives 100–150, and over 80 it gives
        // 80–100.
        var absolute = session.ResizeHandle.Name == "EndHandle".NlsNeutral()
          ? finalTextLocationInSession.AbsoluteStart
          : finalTextLocationInSession.AbsoluteEnd;
        PDFTextLocation pdfLocation = PDFTextLocation.FromAbsoluteAddress( Math.Min( start, absolute ), Math.Max( start, absolute ) );
        CompactPdfDocumentWithLocations documentModel = DocumentViewer.DocumentModel;
        if ( documentModel != null ) {
          // When a document model is present, the combined span is passed through its validation
          // and that result is returned.
          pdfLocation = documentModel.ValidateTextLocation( pdfLocation );
          return pdfLocation;
        }
      }

      // For graphics, only the cursor location's top-left point matters. It is brought into
      // logical space using its own page.
      var topLeft = ( (IPDFGraphicLocation)currentLocation ).ToRect().TopLeft.Convert();
      var currentLogicalPoint = DocumentViewer.ConvertWinPDFToLogical( topLeft, currentLocation.FirstPage );
      var finalGraphicLocationInSession = (IPDFGraphicLocation)finalLocationInSession;
      var originalLogicalRect = DocumentViewer.ConvertWinPDFToLogical( finalGraphicLocationInSession.ToRect().Convert(), finalGraphicLocationInSession.FirstPage );
      // Every edge starts at the committed rectangle, and the lambdas below move only the edges
      // belonging to the dragged handle.
      var desiredX1 = originalLogicalRect.Left;
      var desiredY1 = originalLogicalRect.Top;
      var desiredX2 = originalLogicalRect.Right;
      var desiredY2 = originalLogicalRect.Bottom;

      Action restrictHeightBecauseWeAreMovingTheTop = () => {
        // The top follows the cursor until the cursor passes the bottom; then the edges swap.
        // Example: top 100 and bottom 200 dragged to y 250 give Y1 200 and Y2 250.
        if ( currentLogicalPoint.Y < originalLogicalRect.Bottom ) {
          desiredY1 = currentLogicalPoint.Y;
        }
        else {
          desiredY1 = originalLogicalRect.Bottom;
          desiredY2 = currentLogicalPoint.Y;
        }
      };

      Action restrictHeightBecauseWeAreMovingTheBottom = () => {
        // This mirrors the top case. Dragging past the top makes the old top the new bottom edge
        // and the cursor the new top.
        if ( currentLogicalPoint.Y > originalLogicalRect.Top ) {
          desiredY2 = currentLogicalPoint.Y;
        }
        else {
          desiredY2 = originalLogicalRect.Top;
          desiredY1 = currentLogicalPoint.Y;
        }
      };

      Action restrictWidthBecauseWeAreMovingTheLeft = () => {
        // The left follows the cursor until the cursor passes the right edge; after that, the
        // right edge stays fixed as X1 and the cursor becomes X2.
        if ( currentLogicalPoint.X < originalLogicalRect.Right ) {
          desiredX1 = currentLogicalPoint.X;
        }
        else {
          desiredX1 = originalLogicalRect.Right;
          desiredX2 = currentLogicalPoint.X;
        }
      };

      Action restrictWidthBecauseWeAreMovingTheRight = () => {
        // This mirrors the left case. Crossing the left edge makes the cursor X1 and the old left
        // edge X2.
        if ( currentLogicalPoint.X > originalLogicalRect.Left ) {
          desiredX2 = currentLogicalPoint.X;
        }
        else {
          desiredX2 = originalLogicalRect.Left;
          desiredX1 = currentLogicalPoint.X;
        }
      };

      // Corner handles change both axes independently, and side handles change one axis. A handle
      // location not listed here produces no resize.
      switch ( session.ResizeHandle.Location ) {
        case ResizeHandleLocation.TopLeft:
          restrictHeightBecauseWeAreMovingTheTop();
          restrictWidthBecauseWeAreMovingTheLeft();
          break;
        case ResizeHandleLocation.Top:
        case ResizeHandleLocation.TopCenter:
          restrictHeightBecauseWeAreMovingTheTop();
          break;
        case ResizeHandleLocation.TopRight:
          restrictHeightBecauseWeAreMovingTheTop();
          restrictWidthBecauseWeAreMovingTheRight();
          break;
        case ResizeHandleLocation.Right:
        case ResizeHandleLocation.RightCenter:
          restrictWidthBecauseWeAreMovingTheRight();
          break;
        case ResizeHandleLocation.BottomRight:
          restrictHeightBecauseWeAreMovingTheBottom();
          restrictWidthBecauseWeAreMovingTheRight();
          break;
        case ResizeHandleLocation.Bottom:
        case ResizeHandleLocation.BottomCenter:
          restrictHeightBecauseWeAreMovingTheBottom();
          break;
        case ResizeHandleLocation.BottomLeft:
          restrictHeightBecauseWeAreMovingTheBottom();
          restrictWidthBecauseWeAreMovingTheLeft();
          break;
        case ResizeHandleLocation.Left:
        case ResizeHandleLocation.LeftCenter:
          restrictWidthBecauseWeAreMovingTheLeft();
          break;
        default:
          return null;
      }

      // The rectangle is converted back using the committed location's page, so the result stays
      // on the page the graphic started on.
      var winPdfRect = DocumentViewer.ConvertLogicalToWinPDF( new GeometryRect( new GeometryPoint( desiredX1, desiredY1 ), new GeometryPoint( desiredX2, desiredY2 ) ), finalGraphicLocationInSession.FirstPage );
      return new PDFGraphicLocation( finalGraphicLocationInSession.FirstPage, winPdfRect );
    }
  }
}
