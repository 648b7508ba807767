using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Diagnostics;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using IMouseDiagnosticItem = RENVETIX.ElsaTia.UI.Documents.Diagnostics.IMouseDiagnosticItem;

namespace RENVETIX.ElsaTia.UI.Documents.MouseOperations
{
    /// <summary>
    /// Abstraction for an object that is responsible for providing mouse operations as a response to MouseDown event.
    ///
    /// Looking into this object's data one can reconstruct the sequence of events during drag and drop.
    /// At the first MouseDown this object is created and processes that first event, then MouseMove,
    /// and from MouseUp on it is kept until the overlay loses mouse capture and the object is disposed.
    ///
    /// When disposed, this object releases capture for the overlay, if it has it.
    ///
    /// The Tracker is created during MouseDown event. It manages the following sessions changing the state of the overlay:
    /// - Move session
    ///   The Move Session moves or resizes the selected annotations
    /// - Select session
    ///   The Select Session selects one or multiple annotation groups
    /// </summary>
    public abstract class MouseOperationTracker : IMouseOperationTracker, IMouseDiagnosticItem, IDisposable
    {
        /// <summary>
        /// Overlay this object is responsible for.
        /// </summary>
        protected readonly DocumentOverlay Overlay;

        /// <summary>
        /// A collection of groups beneath the mouse down position. No contents within the group are sorted.
        /// </summary>
        protected readonly HashSet<AnnotationGroup> MouseDownGroups;

        /// <summary>
        /// Creates a Mouse Operation tracking object.
        /// </summary>
        /// <param name="overlay">Overlay this object is responsible for.</param>
        /// <param name="e">Event data for MouseDown event.</param>
        public MouseOperationTracker(DocumentOverlay overlay, MouseButtonEventArgs e, bool deductPadding = true)
            : this(overlay, overlay?.GetMousePosition(e, deductPadding))
        {
        }

        public MouseOperationTracker(DocumentOverlay overlay, Point? mouseDownPosition)
        {
            // The overlay is checked first. The chained constructor yields a null position when
            // the overlay is null, so this reports the real cause.
            Contract.RequiresNotNull(overlay, nameof(overlay));
            Contract.RequiresNotNull(mouseDownPosition, nameof(mouseDownPosition));

            Overlay = overlay;
            this.MouseDownPosition = mouseDownPosition.Value;

            // Hit-testing happens once, at the press point. Later moves never re-test, so move
            // sessions can only come from these groups.
            this.MouseDownGroups = DocumentOverlay.GetAnnotationGroupsUnderMouse(Overlay, this.MouseDownPosition);
            // The arrow-move cursor is set only when a selected, movable group lies under the
            // press. Otherwise Cursor stays null until a session sets it.
            if (this.MouseDownGroups.Any(grp => grp.IsSelected && CanMove(grp)))
            {
                Cursor = DocumentOverlay.Cursor_ArrowMove;
            }

            // find and cache logical mouse down position
            Overlay.LogicalMouseDownPosition = Overlay.MouseSelectionManager.ToLogicalPoint(this.MouseDownPosition);
        }

        /// <summary>
        /// A call back for OnMouseDown event.
        /// </summary>
        /// <param name="e">Mouse button event data.</param>
        public abstract void OnMouseDown(MouseButtonEventArgs e);

        /// <summary>
        /// A call back for OnMouseDown event from Touch events.
        /// </summary>
        /// <param name="isLeftMouseButtonDown">True if the left mouse button is down.</param>
        /// <param name="mousePosition">Mouse position.</param>
        public abstract void OnMouseDown(bool isLeftMouseButtonDown, Point mousePosition);

        /// <summary>
        /// A call to properly initialize the tracker.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// A call back for OnMouseMove event.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        public abstract void OnMouseMove(MouseEventArgs e);

        /// <summary>
        /// A call back for OnMouseUp event.
        /// </summary>
        /// <param name="e">Mouse button event data.</param>
        public abstract void OnMouseUp(MouseButtonEventArgs e);

        /// <summary>
        /// A call back for OnLostMouseCapture event.
        /// Where this object cleans up.
        /// </summary>
        /// <param name="e">Mouse event data.</param>
        public virtual void OnLostMouseCapture(MouseEventArgs e)
        {
            // Always dispose tracker on lost mouse capture
            Dispose(false);
        }

        /// <summary>
        /// A call back for OnKeyDown event.
        /// </summary>
        /// <param name="e">Key event data.</param>
        public virtual void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape goes through Dispose(), so canceled is true. Move and select sessions are
                // told Canceled. Losing capture passes false and only detaches them.
                Dispose();
            }
        }

        #region properties

        /// <summary>
        /// Obtains the position where the mouse was down.
        /// </summary>
        public Point MouseDownPosition { get; }

        /// <summary>
        /// A list of move sessions.
        /// </summary>
        protected MouseMoveSession[] MoveSessions { set; get; }

        /// <summary>
        /// Mouse cursor.
        /// </summary>
        public Cursor Cursor { get; protected set; }

        /// <summary>
        /// A session that selects annotation groups.
        /// </summary>
        protected MouseSelectSession SelectSession { set; get; }

        #endregion properties

        private bool Disposing;

        /// <summary>
        /// An event raised when the tracker is disposed.
        /// </summary>
        public event Action Disposed;

        /// <summary>
        /// Disposes of the tracker.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Disposes of the tracker. Releases capture of the overlay if it has capture.
        /// </summary>
        protected void Dispose(bool canceled)
        {
            // Guards against re-entry only. Releasing capture below raises LostMouseCapture in
            // WPF, and if that is routed to OnLostMouseCapture, the nested Dispose(false) returns
            // here. That keeps it from overriding the outer call's canceled flag or running the
            // clean-up twice.
            if (Disposing)
            {
                return;
            }

            Disposing = true;

            try
            {
                if (Overlay.IsMouseCaptured)
                {
                    Overlay.ReleaseMouseCapture();
                }
                DisposeWorker(canceled);

                Disposed?.Invoke();
            }
            finally
            {
                // The flag is reset once the outer call ends. A later Dispose therefore runs the
                // clean-up again and raises Disposed again.
                Disposing = false;
            }
        }

        /// <summary>
        /// A worker for disposing of tracker.
        /// </summary>
        /// <param name="canceled">True if tracker was canceled, false otherwise.</param>
        /// <remarks>
        /// Every tracker could override this method and clean-up.
        /// </remarks>
        protected virtual void DisposeWorker(bool canceled)
        {
            if (MoveSessions != null)
            {
                foreach (var ses in MoveSessions)
                {
                    if (canceled)
                    {
                        ses.Canceled();
                    }
                    // The overlay item's session link is cleared whether or not the move was
                    // canceled.
                    ses.DocumentOverlayItem.SizeOrMoveSession = null;
                }

                var host = Overlay.DocumentViewerHost;
                // The host is notified even when the sessions were already completed, because
                // CompleteSessions leaves MoveSessions set. A dispose after MouseUp therefore
                // reports MouseResizeDisposed after MouseResizeCompleted.
                var context = AnnotationRefreshAndLayoutContext.Create(Overlay.DocumentViewerHost, AnnotationRefreshAndLayoutReason.MouseResizeDisposed);
                var groups = MoveSessions.Select(ses => ses.AnnotationGroup).ToArray();
                host.AnnotationBoundsChanged(context, groups);
            }

            // The select session and FreeSelection are touched only on cancellation. After a
            // normal release or a lost capture, the free selection stays as it is.
            if (canceled && SelectSession != null)
            {
                SelectSession.Canceled();
                Overlay.AnnotationManager.FreeSelection = null;
            }
        }

        #region protected methods

        /// <summary>
        /// Checks if the difference between A and B is within the dragging threshold.
        /// </summary>
        /// <param name="a">Point A.</param>
        /// <param name="b">Point B.</param>
        /// <param name="enforceMinimumThreshold">Use at least the default drag threshold for width and height</param>
        /// <returns>True if the difference between A and B is within the dragging threshold, false otherwise.</returns>
        protected bool IsWithinThreshold(Point a, Point b, bool enforceMinimumThreshold)
        {
            var threshold = Overlay.MouseSelectionManager.MouseDragThreshold;
            if (enforceMinimumThreshold)
            {
                // Each axis is raised to the system minimum on its own. For example, a manager
                // threshold of 2x10 with a default of 4x4 gives 4x10.
                threshold = new Size((threshold.Width).AtLeast(DefaultMouseDragThreshold.Width), (threshold.Height).AtLeast(DefaultMouseDragThreshold.Height));
            }

            var diff = new Point(Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
            // Both axes must be strictly inside. With a 4x4 threshold, a difference of (3,4)
            // already counts as a drag.
            return (diff.X < threshold.Width) && (diff.Y < threshold.Height);
        }

        protected void UpdateSessionsCurrentBounds(Point logicalPoint, ISelectionBasedMouseSession session)
        {
            // Deltas are measured from the session's original position, not the previous move. For
            // example, original (100,50) and point (110,45) give (10,-5).
            var deltaX = logicalPoint.X - session.OriginalPosition.X;
            var deltaY = logicalPoint.Y - session.OriginalPosition.Y;

            // A pointer back exactly at the origin does not update the bounds, so they keep the
            // last non-zero offset.
            if (deltaX != 0 || deltaY != 0)
            {
                session.UpdateCurrentBounds(deltaX, deltaY);
            }
        }

        /// <summary>
        /// Checks whether a annotation group can be moved in context of the Overlay.
        /// </summary>
        /// <param name="annotationGroup">Annotation group to check for move affordance.</param>
        /// <returns>True if editing (moving) can be performed. False, otherwise.</returns>
        protected bool CanMove(AnnotationGroup annotationGroup)
        {
            if (annotationGroup == null)
            {
                return false;
            }
            return Overlay.MouseSelectionManager.CanMove(annotationGroup);
        }

        /// <summary>
        /// Creates move sessions.
        /// </summary>
        /// <param name="position">Where to start of the move session.</param>
        /// <param name="useThreshold">True if the the mouse move has to be outside of the drag threshold, false otherwise.</param>
        protected virtual void CreateMoveSessions(Point position, bool useThreshold = true)
        {
            // if no groups detected, return
            if (MouseDownGroups.Count == 0)
            {
                return;
            }

            // check if we're under the drag threshold, and return if so.
            if (useThreshold && IsWithinThreshold(MouseDownPosition, position, false))
            {
                return;
            }

            // collect the selected groups
            var selectedGroups = MouseDownGroups.Where(g => g.IsSelected).ToList();
            if (!selectedGroups.Any())
            {
                return;
            }

            // The sessions are built only from selected groups under the press that pass CanMove.
            SetMoveSessionsBySelectedGroups(selectedGroups);
            if (!MoveSessions.Any())
            {
                // An empty result is turned into null. CreateSessions, CompleteSessions and
                // DisposeWorker all test for null, and a null lets CreateSessions fall back to a
                // select session.
                MoveSessions = null;
            }

            if (MoveSessions != null)
            {
                InitiateMoveSessions();
            }
        }

        protected void SetMoveSessionsBySelectedGroups(List<AnnotationGroup> selectedGroups)
        {
            // convert annotation groups to overlay items
            var overlayItems = selectedGroups.Select(g => (DocumentOverlayItem)Overlay.ItemContainerGenerator.ContainerFromItem(g));

            // and finally create sessions out of them, with filter based on the OverlayItem being movable or not
            MoveSessions = overlayItems.Where(oi => CanMove(oi.AnnotationGroup)).Select(oi => CreateMouseMoveSession(oi, Overlay.MouseSelectionManager.ToLogicalPoint(MouseDownPosition))).ToArray();
        }

        /// <summary>
        /// Helper for initiating move sessions.
        /// </summary>
        protected void InitiateMoveSessions()
        {
            Cursor = DocumentOverlay.Cursor_Move;

            foreach (var moveSession in MoveSessions)
            {
                // The item is linked to its session before Initiated is called. CompleteSessions
                // and DisposeWorker clear the link again.
                moveSession.DocumentOverlayItem.SizeOrMoveSession = moveSession;
                moveSession.Initiated();
            }
        }

        /// <summary>
        /// Creates a move session.
        /// </summary>
        /// <param name="overlayItem">An overlay item that manages an annotation object.</param>
        /// <param name="originalPosition">Original position in logical pixels relative to the document.</param>
        /// <returns>A created mouse move session.</returns>
        private MouseMoveSession CreateMouseMoveSession(DocumentOverlayItem overlayItem, Point originalPosition)
        {
            // A null session would break the loops that expect every array entry to be usable, so
            // it is rejected outright.
            var result = Overlay.MouseSelectionManager.CreateMouseMoveSession(overlayItem, originalPosition);
            if (result == null)
            {
                throw new InvalidOperationException(StringExtensions.NlsNeutral("CreateMoveSession method should not return null!"));
            }

            return result;
        }

        /// <summary>
        /// Creates a select session.
        /// </summary>
        /// <param name="position">Current mouse position.</param>
        /// <param name="useThreshold">True if the the mouse move has to be outside of the drag threshold, false otherwise.</param>
        protected virtual void CreateSelectSession(Point position, bool useThreshold = true)
        {
            // check if we're under the drag threshold, and return if so.
            if (useThreshold && IsWithinThreshold(this.MouseDownPosition, position, false))
            {
                return;
            }

            // Selection starts at the press point, not the current point. The current point only
            // supplies the drag delta later.
            var pos = Overlay.MouseSelectionManager.ToLogicalPoint(MouseDownPosition);

            if (!Overlay.MouseSelectionManager.CanSelect(pos))
            {
                return;
            }

            var session = Overlay.MouseSelectionManager.CreateMouseSelectSession(pos);
            if (session != null)
            {
                this.SelectSession = session;
                this.SelectSession.Initiated();

                Cursor = Overlay.MouseSelectionManager.SelectionCursor;
            }
        }

        /// <summary>
        /// Helper for creating sessions at a new position.
        /// </summary>
        /// <param name="position">New position.</param>
        protected virtual void CreateSessions(Point position)
        {
            // Move sessions are created at most once. Until the threshold is passed, MoveSessions
            // stays null and this is retried on each call.
            if (this.MoveSessions == null)
            {
                CreateMoveSessions(position);
            }

            // The keyboard session is canceled on every call, even while still inside the drag
            // threshold.
            Overlay.CancelKeyboardSession();

            // A select session is tried only when no move session exists. A selected, movable
            // group under the press therefore always wins over box selection.
            if (this.MoveSessions == null && this.SelectSession == null)
            {
                CreateSelectSession(position);
            }
        }

        /// <summary>
        /// Helper for updating existing sessions with new position.
        /// </summary>
        /// <param name="position">New position.</param>
        protected virtual void UpdateSessions(Point position)
        {
            var logicalPoint = Overlay.MouseSelectionManager.ToLogicalPoint(position);

            // update move sessions
            if (this.MoveSessions != null)
            {
                foreach (var evaluator in this.MoveSessions)
                {
                    UpdateSessionsCurrentBounds(logicalPoint, evaluator);
                }
            }

            // update select session
            if (this.SelectSession != null)
            {
                UpdateSessionsCurrentBounds(logicalPoint, this.SelectSession);
            }
        }

        /// <summary>
        /// Helper for completing existing sessions.
        /// </summary>
        /// <param name="position">Position for completion.</param>
        protected virtual bool CompleteSessions(Point position)
        {
            // Move sessions take priority. When they exist, the select session is not completed.
            if (this.MoveSessions != null)
            {
                var logicalPoint = Overlay.MouseSelectionManager.ToLogicalPoint(position);

                foreach (var ses in this.MoveSessions)
                {
                    var deltaX = logicalPoint.X - ses.OriginalPosition.X;
                    var deltaY = logicalPoint.Y - ses.OriginalPosition.Y;

                    ses.Completed(deltaX, deltaY);
                    // The session is completed before its item is unlinked, so it can still reach
                    // its item while completing.
                    ses.DocumentOverlayItem.SizeOrMoveSession = null;
                }

                var host = Overlay.DocumentViewerHost;
                var context = AnnotationRefreshAndLayoutContext.Create(Overlay.DocumentViewerHost, AnnotationRefreshAndLayoutReason.MouseResizeCompleted);
                var groups = MoveSessions.Select(ses => ses.AnnotationGroup).ToArray();
                host.AnnotationBoundsChanged(context, groups);
                // Returns true when any session was completed, and false when the press never
                // passed the threshold or created no session.
                return true;
            }

            if (this.SelectSession != null)
            {
                var logicalPoint = Overlay.MouseSelectionManager.ToLogicalPoint(position);

                var deltaX = logicalPoint.X - this.SelectSession.OriginalPosition.X;
                var deltaY = logicalPoint.Y - this.SelectSession.OriginalPosition.Y;

                SelectSession.Completed(deltaX, deltaY);
                return true;
            }

            return false;
        }

        #endregion protected methods

        #region IMouseDiagnosticItem implmentation

        string IMouseDiagnosticItem.Description => StringExtensions.NlsNeutral("Mouse Operations Helper");

        List<MouseOperationDiagnosticProperty> IMouseDiagnosticItem.GetItems()
        {
            var items = new List<MouseOperationDiagnosticProperty>()
            {
                new MouseOperationDiagnosticProperty("Cursor", Cursor),
            };

            items.AddRange(MouseOperationDiagnosticProperty.MultipleItems("MouseDownGroups", MouseDownGroups));
            items.Add(new MouseOperationDiagnosticProperty("MouseDownPosition", MouseDownPosition));
            items.AddRange(MouseOperationDiagnosticProperty.MultipleItems("MoveSessions", MoveSessions));
            items.Add(new MouseOperationDiagnosticProperty("SelectSession", SelectSession));

            return items;
        }

        #endregion IMouseDiagnosticItem implmentation

        /// <summary>
        /// The default mouse drag threshold.
        /// </summary>
        public static readonly Size DefaultMouseDragThreshold = new Size(SystemParameters.MinimumHorizontalDragDistance, SystemParameters.MinimumVerticalDragDistance);
    }
}
