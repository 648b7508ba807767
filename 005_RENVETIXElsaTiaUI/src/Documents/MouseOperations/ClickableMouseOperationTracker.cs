using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using RENVETIX.ElsaTia.Native;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Overlay;

namespace RENVETIX.ElsaTia.UI.Documents.MouseOperations
{
    /// <summary>
    /// Default tracker of one left-button press on the overlay: a drag beyond the threshold moves
    /// the selected groups under the press or selects a new range; a press released without a drag
    /// is a click, which selects the smallest group under the mouse or, over free space, clears the
    /// selection and places the caret.
    /// </summary>
    public class ClickableMouseOperationTracker : MouseOperationTracker
    {
        public ClickableMouseOperationTracker(DocumentOverlay overlay, MouseButtonEventArgs e)
            : base(overlay, e)
        {
        }

        public ClickableMouseOperationTracker(DocumentOverlay overlay, Point? mouseDownPosition)
            : base(overlay, mouseDownPosition)
        {
        }

        /// <summary>
        /// The system's double-click time: a second press within it makes a double click.
        /// </summary>
        public static TimeSpan DoubleClickInterval
        {
            get { return TimeSpan.FromMilliseconds(NativeApi.GetDoubleClickTime()); }
        }

        /// <summary>
        /// Captures the mouse, so the release is seen even outside the overlay.
        /// </summary>
        public override void Initialize()
        {
            if (!Overlay.IsMouseCaptured)
                Overlay.CaptureMouse();
        }

        public override void OnMouseDown(MouseButtonEventArgs e)
        {
            OnMouseDown(e.ChangedButton == MouseButton.Left, Overlay.GetMousePosition(e, true));
        }

        /// <summary>
        /// Only the left button is tracked; another button ends the tracking as canceled.
        /// </summary>
        public override void OnMouseDown(bool isLeftMouseButtonDown, Point mousePosition)
        {
            if (!isLeftMouseButtonDown)
                Dispose(true);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            Point position = Overlay.GetMousePosition(e, true);
            CreateSessions(position);
            UpdateSessions(position);
        }

        public override void OnMouseUp(MouseButtonEventArgs e)
        {
            if (e.ChangedButton != MouseButton.Left)
                return;

            Point position = Overlay.GetMousePosition(e, true);
            if (!CompleteSessions(position))
                Click(position);

            Dispose(false);
        }

        /// <summary>
        /// A click selects the smallest group under the press (with Ctrl added to the selection
        /// when several may be selected); over free space it clears the selection and places the
        /// caret.
        /// </summary>
        protected virtual void Click(Point position)
        {
            AnnotationManager manager = Overlay.AnnotationManager;
            if (manager == null)
                return;

            AnnotationGroup group = MouseDownGroups
                .OrderBy(g => g.Bounds.Width * g.Bounds.Height)
                .FirstOrDefault();

            if (group != null)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == 0)
                    manager.SelectedAnnotationGroups.RemoveRange(manager.SelectedAnnotationGroups.Where(g => g != group));
                group.IsSelected = true;
                return;
            }

            manager.SelectedAnnotationGroups.Clear();
            manager.FreeSelection = null;
            Overlay.MouseSelectionManager.SetCaret(position);
        }
    }
}
