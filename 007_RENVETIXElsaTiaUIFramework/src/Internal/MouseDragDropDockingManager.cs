/*
 * Lets the user drag a tab out of its tab control so that it becomes a floating window. The parent
 * control's mouse, capture and key events drive the drag. The TabItem_* handlers have to be
 * attached to each tab for a drag to start. A press on a tab records where the press happened.
 * Moving past the system drag distance calls BeginDrag, which captures the mouse on the parent and
 * snapshots the item's placement. Drag then floats the item and moves it with the cursor. EndDrag
 * resets all state, and when cancelling (Escape or a new BeginDrag) it puts the item back where it
 * was.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    internal class MouseDragDropDockingManager
    {
        #region Properties

        private readonly FrameworkElement ParentControl;
        /// <summary>
        /// Negative infinity marks that no mouse-down is recorded; WasMousedDown tests this, and
        /// EndDrag restores it.
        /// </summary>
        private Point MouseDownPosition = new Point(double.NegativeInfinity, double.NegativeInfinity);
        /// <summary>
        /// Cursor offset inside the tab header at press time; PositionFloatWindow subtracts it so
        /// the grabbed point of the window stays under the cursor.
        /// </summary>
        private Point PositionWithinHeader;
        private AuxiliaryAreaItemImplementation DraggedItem;
        /// <summary>
        /// Together with the next three fields, this snapshots the item's placement when the drag
        /// begins, so that a cancelled drag can restore it.
        /// </summary>
        private ContentArea OriginalArea;
        private ContentLocation OriginalLocation;
        private bool OriginalWasFloating;
        private FloatingPosition OriginalFloatingPosition;
        private FrameworkElement LastDockArea;

        public static Cursor Cursor_ArrowMove { get; private set; }
        public static Cursor Cursor_Move { get; private set; }

        /// <summary>
        /// ??= only assigns while the property is null, so repeated calls keep the first cursors;
        /// both are currently SizeAll.
        /// </summary>
        public static void InitializeCursors()
        {
            Cursor_ArrowMove ??= Cursors.SizeAll;
            Cursor_Move ??= Cursors.SizeAll;
        }
        #endregion

        #region Constructors

        static MouseDragDropDockingManager()
        {
            // An IOException during cursor setup is swallowed so the type still initializes; a
            // cursor left null just shows the default cursor while dragging.
            try
            {
                MouseDragDropDockingManager.InitializeCursors();
            }
            catch (System.IO.IOException)
            {
            }
        }

        public MouseDragDropDockingManager(FrameworkElement parentControl)
        {
            Contract.RequiresNotNull(parentControl, nameof(parentControl));
            
            this.ParentControl = parentControl;

            parentControl.MouseUp += this.ParentControl_MouseUp;
            parentControl.MouseMove += this.ParentControl_MouseMove;
            parentControl.LostMouseCapture += this.ParentControl_LostMouseCapture;
            parentControl.KeyDown += this.ParentControl_KeyDown;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Only records the press positions; no drag starts until TabItem_MouseMove sees enough
        /// movement with the left button still down.
        /// </summary>
        internal void TabItem_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (!(sender is TabItem tabItem))
                return;

            this.MouseDownPosition = e.GetPosition(this.ParentControl);
            this.PositionWithinHeader = e.GetPosition(tabItem);
        }

        internal void TabItem_MouseMove(object sender, MouseEventArgs e)
        {
            // A move without the left button held, or without a recorded press, cancels any drag
            // and resets the press point.
            if (!(sender is TabItem tabItem) || e.LeftButton != MouseButtonState.Pressed || !this.WasMousedDown)
            {
                this.EndDrag(true, "TabItem_MouseMove nothing to drag".NlsNeutral());
                return;
            }

            // Both axes must be under the system distances to ignore the move; for example, moving
            // 1 px sideways and 10 px down starts a drag if the vertical distance is smaller than
            // 10.
            if (IsWithinThreshold(e.GetPosition(this.ParentControl), this.MouseDownPosition))
                return;

            // ItemFromContainer maps the tab container back to its data item; if that item is not
            // an AuxiliaryAreaItemImplementation, the cast gives null and BeginDrag stops with
            // "item is null".
            TabControl tabControl = ItemsControl.ItemsControlFromItemContainer(tabItem) as TabControl;
            this.BeginDrag(tabControl.ItemContainerGenerator.ItemFromContainer(tabItem) as AuxiliaryAreaItemImplementation, e);
        }

        internal void TabItem_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.EndDrag(true, "TabItem_PreviewKeyDown ESC".NlsNeutral());
        }

        private void ParentControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.DraggedItem == null)
                return;

            this.Drag(e);
        }

        private void ParentControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            this.EndDrag(false, "ParentControl_MouseUp".NlsNeutral());
        }

        private void ParentControl_LostMouseCapture(object sender, MouseEventArgs e)
        {
            this.EndDrag(false, "ParentControl_LostMouseCapture".NlsNeutral());
        }

        private void ParentControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.EndDrag(true, "ParentControl_KeyDown ESC".NlsNeutral());
        }
        #endregion

        #region Implementation

        private void BeginDrag(AuxiliaryAreaItemImplementation item, MouseEventArgs e)
        {
            // A null reason means the drag started; only then is the move marked handled.
            if (this.BeginDrag(item, () => e.LeftButton == MouseButtonState.Pressed) == null)
                e.Handled = true;
        }

        /// <summary>
        /// Returns null on success or a short reason string. It first cancels any drag in progress,
        /// which also clears the recorded press point. It checks the button before capturing and
        /// again after, so that a release in between does not leave the parent holding capture with
        /// no drag.
        /// </summary>
        private string BeginDrag(AuxiliaryAreaItemImplementation item, Func<bool> mouseButtonDownTest)
        {
            this.EndDrag(true, "BeginDrag".NlsNeutral());

            if (item == null)
                return "item is null".NlsNeutral();

            // Focus lets ParentControl_KeyDown receive Escape during the drag.
            this.ParentControl.Focus();

            if (!mouseButtonDownTest())
                return "mouse button up".NlsNeutral();

            this.ParentControl.CaptureMouse();

            if (!this.ParentControl.IsMouseCaptured)
                return "mouse not captured".NlsNeutral();

            if (!mouseButtonDownTest())
            {
                this.ParentControl.ReleaseMouseCapture();
                return "mouse button up".NlsNeutral();
            }

            this.DraggedItem = item;
            this.OriginalArea = item.Area;
            this.OriginalLocation = item.Location;
            this.OriginalWasFloating = item.IsFloating;
            this.OriginalFloatingPosition = item.FloatingPosition;

            this.ParentControl.Cursor = Cursor_Move;
            return null;
        }

        /// <summary>
        /// A docked item that can float is floated at the cursor on the first drag move. A floating
        /// item follows the cursor while the dock area under it is unchanged. A docked item that
        /// cannot float stays where it is.
        /// </summary>
        private void Drag(MouseEventArgs e)
        {
            AuxiliaryAreaItemImplementation draggedItem = this.DraggedItem;
            if (draggedItem == null)
                return;

            FrameworkElement dockArea = GetDockArea(Window.GetWindow(this.ParentControl), e);

            if (dockArea == null && draggedItem.IsFloating)
                this.PositionFloatWindow(e.GetPosition(this.ParentControl));

            if (dockArea == this.LastDockArea && draggedItem.IsFloating)
            {
                this.PositionFloatWindow(e.GetPosition(this.ParentControl));
                draggedItem.EnsureVisible();
                return;
            }

            this.LastDockArea = dockArea;

            if (dockArea == null && (draggedItem.IsFloating || !draggedItem.CanFloat()))
                return;

            if (!draggedItem.IsFloating && draggedItem.CanFloat())
            {
                this.PositionFloatWindow(e.GetPosition(this.ParentControl));
                draggedItem.Float();
                draggedItem.EnsureVisible();
            }
        }

        internal static FrameworkElement GetDockArea(Window window, MouseEventArgs e)
        {
            return GetDockArea(window, e.GetPosition(window));
        }

        /// <summary>
        /// Returns null for every window and point, so Drag never sees a dock area under the
        /// cursor.
        /// </summary>
        internal static FrameworkElement GetDockArea(Window window, Point pos)
        {
            return null;
        }

        /// <summary>
        /// State is cleared before ReleaseMouseCapture because releasing capture raises
        /// LostMouseCapture, which calls EndDrag again. By then DraggedItem is null, so that nested
        /// call only resets fields. Mouse up and lost capture commit (cancel false), leaving the
        /// item where the drag put it.
        /// </summary>
        private void EndDrag(bool cancel, string reason)
        {
            AuxiliaryAreaItemImplementation draggedItem = this.DraggedItem;
            
            this.MouseDownPosition = new Point(double.NegativeInfinity, double.NegativeInfinity);
            this.DraggedItem = null;
            this.LastDockArea = null;

            this.ParentControl.ReleaseMouseCapture();
            this.ParentControl.Cursor = null;

            if (draggedItem != null && cancel)
            {
                if (this.OriginalWasFloating)
                {
                    draggedItem.SetFloatingPosition(this.OriginalFloatingPosition);
                    draggedItem.Float();
                }
                else
                {
                    draggedItem.Dock(this.OriginalArea, this.OriginalLocation);
                }
            }
        }

        /// <summary>
        /// Example: a cursor at (400,150) in the parent, with the header grabbed at (30,10), places
        /// the window's corner at (370,140).
        /// </summary>
        private void PositionFloatWindow(Point mousePosRelativeToParentControl)
        {
            AuxiliaryAreaItemImplementation draggedItem = this.DraggedItem;
            if (draggedItem == null)
                return;

            mousePosRelativeToParentControl.Offset(-this.PositionWithinHeader.X, -this.PositionWithinHeader.Y);

            FloatingPosition pos = FloatingPosition.GetPositionRelativeToElement(this.ParentControl, mousePosRelativeToParentControl, new Size(0, 0));

            draggedItem.SetFloatingPosition(pos);
        }

        bool WasMousedDown
        {
            get { return !double.IsNegativeInfinity(this.MouseDownPosition.X) && !double.IsNegativeInfinity(this.MouseDownPosition.Y); }
        }

        private static bool IsWithinThreshold(Point a, Point b)
        {
            return Math.Abs(a.X - b.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(a.Y - b.Y) < SystemParameters.MinimumVerticalDragDistance;
        }
        #endregion
    }
}
