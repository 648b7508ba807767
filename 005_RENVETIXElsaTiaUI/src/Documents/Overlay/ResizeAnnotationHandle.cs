/*
 * Drag handle control that resizes an annotation shown on a document overlay. Setting Location
 * picks the handle's alignment inside its container and its resize cursor, and IsTextResizeHandle
 * forces a horizontal cursor. A left press with no active session asks the overlay's
 * MouseSelectionManager for a MouseResizeSession, captures the mouse and stores the session on the
 * DocumentOverlayItem taken from DataContext. Moves then pass the offset from the session's
 * original position to UpdateCurrentBounds, and release passes the final offset to Completed.
 * Escape, loss of capture or a move with the button already up cancel the session. Mouse positions
 * are first converted to logical document coordinates.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Overlay;
#nullable enable

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Selection;

public class ResizeAnnotationHandle : Control
{
    static ResizeAnnotationHandle()
    {
        // Each Location change re-runs the alignment and cursor mapping; the default Undefined
        // matches no case there, so alignment and cursor keep their current values.
        LocationProperty = DependencyProperty.Register("Location",
            typeof(ResizeHandleLocation),
            typeof(ResizeAnnotationHandle),
            new PropertyMetadata(ResizeHandleLocation.Undefined, OnLocationChanged));

        // Toggling this flag recomputes the cursor through OnIsTextResizeHandle.
        IsTextResizeHandleProperty = DependencyProperty.Register("IsTextResizeHandle",
            typeof(bool),
            typeof(ResizeAnnotationHandle),
            new PropertyMetadata(false, OnIsTextResizeHandle));

        OffsetRatioProperty = DependencyProperty.Register("OffsetRatio",
            typeof(Point),
            typeof(ResizeAnnotationHandle),
            new PropertyMetadata(new Point()));

        OffsetProperty = DependencyProperty.Register("Offset",
            typeof(Point),
            typeof(ResizeAnnotationHandle),
            new PropertyMetadata(new Point()));

        // The control's look comes from a default style keyed on this type.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ResizeAnnotationHandle),
            new FrameworkPropertyMetadata(typeof(ResizeAnnotationHandle)));
        // Handles are not focusable unless a style or caller sets Focusable.
        FocusableProperty.OverrideMetadata(
            typeof(ResizeAnnotationHandle),
            new FrameworkPropertyMetadata(false));
    }

    #region Properties

    public static readonly DependencyProperty LocationProperty;

    public static readonly DependencyProperty IsTextResizeHandleProperty;

    public static readonly DependencyProperty OffsetRatioProperty;

    public static readonly DependencyProperty OffsetProperty;

    public ResizeHandleLocation Location
    {
        get => (ResizeHandleLocation)GetValue(LocationProperty);
        set => SetValue(LocationProperty, value);
    }

    private static void OnLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ResizeAnnotationHandle)d).OnLocationChanged((ResizeHandleLocation)e.NewValue);
    }

    private void OnLocationChanged(ResizeHandleLocation location)
    {
        // Plain side handles sit centered on their edge, the Full variants stretch along the whole
        // edge, and corner handles sit in their corner; each cursor points along the axis that the
        // handle resizes.
        switch (location)
        {
            case ResizeHandleLocation.TopLeft:
                VerticalAlignment = VerticalAlignment.Top;
                HorizontalAlignment = HorizontalAlignment.Left;
                Cursor = Cursors.SizeNWSE;
                break;
            case ResizeHandleLocation.Top:
                VerticalAlignment = VerticalAlignment.Top;
                HorizontalAlignment = HorizontalAlignment.Center;
                Cursor = Cursors.SizeNS;
                break;
            case ResizeHandleLocation.TopFull:
                VerticalAlignment = VerticalAlignment.Top;
                HorizontalAlignment = HorizontalAlignment.Stretch;
                Cursor = Cursors.SizeNS;
                break;
            case ResizeHandleLocation.TopRight:
                VerticalAlignment = VerticalAlignment.Top;
                HorizontalAlignment = HorizontalAlignment.Right;
                Cursor = Cursors.SizeNESW;
                break;
            case ResizeHandleLocation.Right:
                VerticalAlignment = VerticalAlignment.Center;
                HorizontalAlignment = HorizontalAlignment.Right;
                Cursor = Cursors.SizeWE;
                break;
            case ResizeHandleLocation.RightFull:
                VerticalAlignment = VerticalAlignment.Stretch;
                HorizontalAlignment = HorizontalAlignment.Right;
                Cursor = Cursors.SizeWE;
                break;
            case ResizeHandleLocation.BottomRight:
                VerticalAlignment = VerticalAlignment.Bottom;
                HorizontalAlignment = HorizontalAlignment.Right;
                Cursor = Cursors.SizeNWSE;
                break;
            case ResizeHandleLocation.Bottom:
                VerticalAlignment = VerticalAlignment.Bottom;
                HorizontalAlignment = HorizontalAlignment.Center;
                Cursor = Cursors.SizeNS;
                break;
            case ResizeHandleLocation.BottomFull:
                VerticalAlignment = VerticalAlignment.Bottom;
                HorizontalAlignment = HorizontalAlignment.Stretch;
                Cursor = Cursors.SizeNS;
                break;
            case ResizeHandleLocation.BottomLeft:
                VerticalAlignment = VerticalAlignment.Bottom;
                HorizontalAlignment = HorizontalAlignment.Left;
                Cursor = Cursors.SizeNESW;
                break;
            case ResizeHandleLocation.Left:
                VerticalAlignment = VerticalAlignment.Center;
                HorizontalAlignment = HorizontalAlignment.Left;
                Cursor = Cursors.SizeWE;
                break;
            case ResizeHandleLocation.LeftFull:
                VerticalAlignment = VerticalAlignment.Stretch;
                HorizontalAlignment = HorizontalAlignment.Left;
                Cursor = Cursors.SizeWE;
                break;
        }

        // Checked after the switch, so a text-resize handle ends up with a horizontal cursor
        // whatever its Location, while keeping the alignment set above.
        if (IsTextResizeHandle)
        {
            Cursor = Cursors.SizeWE;
        }
    }

    public bool IsTextResizeHandle
    {
        get => (bool)GetValue(IsTextResizeHandleProperty);
        set => SetValue(IsTextResizeHandleProperty, value);
    }

    private static void OnIsTextResizeHandle(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var thumb = (ResizeAnnotationHandle)d;
        // Re-running the location mapping restores the location's own cursor when the flag is
        // cleared and applies SizeWE when it is set.
        thumb.OnLocationChanged(thumb.Location);
    }

    public Point OffsetRatio
    {
        get => (Point)GetValue(OffsetRatioProperty);
        set => SetValue(OffsetRatioProperty, value);
    }

    public Point Offset
    {
        get => (Point)GetValue(OffsetProperty);
        set => SetValue(OffsetProperty, value);
    }

    /// <summary>
    /// Null when DataContext is not a DocumentOverlayItem; the mouse handlers and CancelDrag then
    /// skip all resize logic.
    /// </summary>
    internal DocumentOverlayItem? OverlayItem => DataContext as DocumentOverlayItem;

    #endregion

    #region Overrides

    /// <inheritdoc />
    protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
    {
        e.RequiresNotNull(nameof(e));

        if (OverlayItem != null && OverlayItem.AnnotationGroup != null)
        {
            // A press while a session already exists cancels and clears that session instead of
            // starting a new one.
            if (OverlayItem.SizeOrMoveSession == null)
            {
                OverlayItem.DocumentOverlay.Focus();
                Focus();
                // Capture routes later moves and the release to this handle even after the pointer
                // leaves it.
                CaptureMouse();
                Point mousePosition = ToLogicalPoint(OverlayItem.DocumentOverlay.GetMousePosition(e, true));
                // Anchor point on the annotation's bounds that matches this handle; the session
                // receives it together with the logical mouse position.
                Point point = GetResizePosition(OverlayItem.Bounds, mousePosition);
                MouseResizeSession resizeSession = OverlayItem.DocumentOverlay.MouseSelectionManager.CreateMouseResizeSession(this, mousePosition, point);
                if (resizeSession == null) throw new InvalidOperationException("CreateResizeSession method should not return null!".NlsNeutral());
                OverlayItem.SizeOrMoveSession = resizeSession;
                // Lets Escape cancel the drag through CancelDrag, which also removes this
                // subscription.
                OverlayItem.DocumentOverlay.EscapeKeyPressed += DocumentOverlay_EscapeKeyPressed;
                resizeSession.Initiated();
                e.Handled = true;
            }
            else
            {
                OverlayItem.SizeOrMoveSession.Canceled();
                OverlayItem.SizeOrMoveSession = null;
            }
        }

        base.OnMouseLeftButtonDown(e);
    }

    /// <summary>
    /// Corners return the exact corner; other handles are pinned to their edge and clamped into the
    /// bounds. With Left 10, Top 20, Width 100, Height 40: Top gives (60, 20), Right gives (110,
    /// 40), and TopFull with mouse X 150 gives (150, 20) clamped to (110, 20).
    /// </summary>
    private Point GetResizePosition(AnnotationBounds bounds, Point mousePosition) => Location switch
    {
        ResizeHandleLocation.Undefined => Clamp(mousePosition, bounds),
        ResizeHandleLocation.TopLeft => bounds.TopLeft,
        ResizeHandleLocation.Top => Clamp(bounds.Left+bounds.Width/2, bounds.Top, bounds),
        ResizeHandleLocation.TopFull => Clamp(mousePosition.X, bounds.Top, bounds),
        ResizeHandleLocation.TopRight => bounds.TopRight,
        ResizeHandleLocation.Right => Clamp(bounds.Right, bounds.Top + bounds.Height / 2, bounds),
        ResizeHandleLocation.RightFull => Clamp(bounds.Right, mousePosition.Y, bounds),
        ResizeHandleLocation.BottomRight => bounds.BottomRight,
        ResizeHandleLocation.Bottom => Clamp(bounds.Left+bounds.Width/2, bounds.Bottom, bounds),
        ResizeHandleLocation.BottomFull => Clamp(mousePosition.X, bounds.Bottom, bounds),
        ResizeHandleLocation.BottomLeft => bounds.BottomLeft,
        ResizeHandleLocation.Left => Clamp(bounds.Left, bounds.Top + bounds.Height / 2, bounds),
        ResizeHandleLocation.LeftFull => Clamp(bounds.Left, mousePosition.Y, bounds),
        _ => Clamp(mousePosition, bounds)
    };

    private static Point Clamp(Point position, AnnotationBounds bounds)
    {
        return Clamp(position.X, position.Y, bounds);
    }

    /// <summary>
    /// Each coordinate goes through Clamp with the matching pair of bound edges as limits.
    /// </summary>
    private static Point Clamp(double x, double y, AnnotationBounds bounds)
    {
        x = x.Clamp(bounds.Left, bounds.Right);
        y = y.Clamp(bounds.Top, bounds.Bottom);
        return new Point(x, y);
    }


    private void DocumentOverlay_EscapeKeyPressed(object? sender, EventArgs e)
    {
        CancelDrag();
    }


    /// <inheritdoc />
    protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
    {
        e.RequiresNotNull(nameof(e));

        // Completion needs both mouse capture and a resize session; a release without them, for
        // example after a cancel, only reaches the base handler.
        if (IsMouseCaptured && OverlayItem != null && OverlayItem.AnnotationGroup != null && OverlayItem.SizeOrMoveSession is MouseResizeSession resizeSession)
        {
            e.Handled = true;
            // The session is cleared before capture is released, so when OnLostMouseCapture calls
            // CancelDrag it finds no session and does not cancel the resize being completed.
            OverlayItem.SizeOrMoveSession = null;
            ReleaseMouseCapture();
            Point point = ToLogicalPoint(OverlayItem.DocumentOverlay.GetMousePosition(e, true));
            // Offsets are measured from the session's original position, not the previous move:
            // original (60, 20) and release at (60, 35) give deltas (0, 15).
            double deltaX = point.X - resizeSession.OriginalPosition.X;
            double deltaY = point.Y - resizeSession.OriginalPosition.Y;
            resizeSession.Completed(deltaX, deltaY);
        }

        base.OnMouseLeftButtonUp(e);
    }

    /// <inheritdoc />
    protected override void OnMouseMove(MouseEventArgs e)
    {
        e.RequiresNotNull(nameof(e));

        // The base handler runs first here, unlike the button handlers, which call it last.
        base.OnMouseMove(e);

        if (OverlayItem != null && OverlayItem.AnnotationGroup != null && OverlayItem.SizeOrMoveSession is MouseResizeSession resizeSession)
        {
            if (e.MouseDevice.LeftButton == MouseButtonState.Pressed)
            {
                Point point = ToLogicalPoint(OverlayItem.DocumentOverlay.GetMousePosition(e, true));
                double deltaX = point.X - resizeSession.OriginalPosition.X;
                double deltaY = point.Y - resizeSession.OriginalPosition.Y;

                // A zero offset sends no update, such as a move event where the pointer is back on
                // its original position.
                if (deltaX != 0 || deltaY != 0)
                {
                    resizeSession.UpdateCurrentBounds(deltaX, deltaY);
                }
            }
            else
            {
                // The button was released without an up event reaching this handle, so capture is
                // dropped if held and the session is canceled rather than committed.
                if (e.MouseDevice.Captured == this) ReleaseMouseCapture();
                resizeSession.Canceled();
                OverlayItem.SizeOrMoveSession = null;
            }
        }
    }

    protected override void OnLostMouseCapture(MouseEventArgs e)
    {
        // Any capture loss, such as another element taking capture, cancels an active resize;
        // after a normal release the session is already null, so nothing happens.
        CancelDrag();
        base.OnLostMouseCapture(e);
    }


    /// <summary>
    /// Reached from Escape and from capture loss and callable from outside; does nothing unless an
    /// active session exists, and then releases capture, cancels, clears the session and
    /// unsubscribes from Escape.
    /// </summary>
    public void CancelDrag()
    {
        if (OverlayItem != null && OverlayItem.AnnotationGroup != null && OverlayItem.SizeOrMoveSession != null)
        {
            if (IsMouseCaptured) ReleaseMouseCapture();
            if (OverlayItem.SizeOrMoveSession != null) OverlayItem.SizeOrMoveSession.Canceled();
            OverlayItem.SizeOrMoveSession = null;
            OverlayItem.DocumentOverlay.EscapeKeyPressed -= DocumentOverlay_EscapeKeyPressed;
        }
    }
    #endregion

    /// <summary>
    /// Undoes zoom and adds scroll offsets: zoom 2 with scroll offsets (100, 50) turns (40, 30)
    /// into (120, 65). With no host the point is returned unchanged.
    /// </summary>
    private Point ToLogicalPoint(Point point)
    {
        IAnnotationManagerHost? host = OverlayItem?.AnnotationGroup?.Manager.AnnotationManagerHost;
        if (host == null) return point;
        double zoomFactor = host.ZoomFactor;
        return new Point(
            point.X / zoomFactor + host.HorizontalScrollOffset,
            point.Y / zoomFactor + host.VerticalScrollOffset);
    }


}
