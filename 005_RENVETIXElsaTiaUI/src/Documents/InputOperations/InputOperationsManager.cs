/*
 * Keeps a document viewer's caret in step with the annotation selection and turns key presses into
 * keyboard select sessions. InputOperationsManager binds two dependency properties one-way to the
 * viewer host's first selected annotation group and to that group's location. The change callbacks
 * for those properties, scroll and zoom events, and primary-item activation all end in drawing or
 * hiding the caret. Caret positions are stored in unscaled document coordinates and mapped to
 * viewer coordinates on each redraw. KeyboardOperationTracker is created through
 * CreateKeyboardOperationsTracker and reads the caret location from the manager. For each key it
 * asks the IKeyboardNavigable viewer for the next bounds and feeds them into a
 * KeyboardSelectSession whose lifetime it manages.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;

using RENVETIX.ElsaTia.UI.Caret;
using RENVETIX.ElsaTia.UI.Documents.Viewer;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;


namespace RENVETIX.ElsaTia.UI.Documents.InputOperations
{
    //------------------------------------------------------
    //
    //  InputOperationsManager
    //
    //------------------------------------------------------
    public class InputOperationsManager : DependencyObject, IInputOperationsManager
    {
        //------------------------------------------------------
        //
        //  Private/Protected Fields
        //
        //------------------------------------------------------
        private CaretItem _Caret;

        //------------------------------------------------------
        //
        //  Public Properties
        //
        //------------------------------------------------------
        public CaretItem Caret
        {
            get
            {
                // Created lazily on first read and reused afterwards. ViewerHost must be set by
                // then, and its DocumentViewer must be a FrameworkElement, or the cast throws.
                return _Caret ??= new CaretItem((FrameworkElement)ViewerHost.DocumentViewer, true);
            }
        }


        /// <summary>
        /// The constructor sets this and subscribes to its scroll and zoom events, with this host
        /// as the binding source. Assigning another host later does not move those subscriptions or
        /// bindings.
        /// </summary>
        public DocumentViewerHost ViewerHost { get; set; }


        //------------------------------------------------------
        //
        //  Public Dependency Properties
        //
        //------------------------------------------------------
        private static readonly DependencyProperty SelectedAnnotationGroupProperty =
            DependencyProperty.Register("SelectedAnnotationGroup",
                                        typeof(LocationBasedAnnotationGroup),
                                        typeof(InputOperationsManager),
                                        new PropertyMetadata(null, OnSelectedAnnotationGroupChanged));
        /// <summary>
        /// Read-only to callers. Its value comes only from the one-way binding set in the
        /// constructor, and each change runs OnSelectedAnnotationGroupChanged.
        /// </summary>
        public LocationBasedAnnotationGroup SelectedAnnotationGroup
        {
            get { return (LocationBasedAnnotationGroup)GetValue(SelectedAnnotationGroupProperty); }
        }


        /// <summary>
        /// Bound one-way to the location of the first selected group. A change of that location,
        /// and not only a change of group, therefore reaches the caret through
        /// OnSelectedAnnotationGroupLocationChanged.
        /// </summary>
        public static readonly DependencyProperty SelectedAnnotationGroupLocationProperty =
            DependencyProperty.Register("SelectedAnnotationGroupLocation",
                                        typeof(ILocation),
                                        typeof(InputOperationsManager),
                                        new PropertyMetadata(null, OnSelectedAnnotationGroupLocationChanged));
        public ILocation SelectedAnnotationGroupLocation
        {
            get { return (ILocation)GetValue(SelectedAnnotationGroupLocationProperty); }
            // A local SetValue replaces the one-way binding set in the constructor. After that the
            // property no longer follows the annotation manager.
            set { SetValue(SelectedAnnotationGroupLocationProperty, value); }
        }


        /// <summary>
        /// Set only by SetCaret, and read by the keyboard tracker as the starting point for every
        /// navigation key.
        /// </summary>
        public ILocation CaretLocation { get; private set; }
        /// <summary>
        /// Stored in unscrolled, unzoomed document coordinates, one unit wide and as tall as the
        /// annotation bounds. Scroll and zoom redraws start from this rectangle.
        /// </summary>
        public Rect CaretRectangle { get; private set; }


        //------------------------------------------------------
        //
        //  Constructors
        //
        //------------------------------------------------------

        #region Constructors

        public InputOperationsManager(DocumentViewerHost documentViewerHost)
        {
            Contract.RequiresNotNull(documentViewerHost, "documentViewerHost");

            ViewerHost = documentViewerHost;

            // Scrolling and zooming change where the stored caret rectangle lands in the viewer.
            // Both events therefore re-run the visibility check and redraw the caret.
            documentViewerHost.ScrollOffsetChanged += DocumentScrollOffsetChanged;
            documentViewerHost.ZoomFactorChanged   += DocumentViewerHost_ZoomFactorChanged;

            // A binding, rather than a single read, keeps SelectedAnnotationGroup current as the
            // annotation manager's selection changes.
            Binding b = new Binding("AnnotationManager.FirstSelectedAnnotationGroup".NlsNeutral());
            b.Source = ViewerHost;
            b.Mode   = BindingMode.OneWay;
            BindingOperations.SetBinding(this, SelectedAnnotationGroupProperty, b);


            // A second binding is needed because a group can stay the same object while its
            // Location changes.
            b        = new Binding("AnnotationManager.FirstSelectedAnnotationGroup.Location".NlsNeutral());
            b.Source = ViewerHost;
            b.Mode   = BindingMode.OneWay;
            BindingOperations.SetBinding(this, SelectedAnnotationGroupLocationProperty, b);
        }

        #endregion Constructors


        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------

        #region Public Methods

        public void SetCaret(ILocation location, bool rememberPositionOnly)
        {
            // Takes the start of the annotation bounds with a width of 1 and the bounds' height.
            // It records both the location and the rectangle before deciding visibility, so later
            // redraws and the keyboard tracker use them even when the caret ends up hidden.
            var annoBounds = ViewerHost.GetAnnotationBounds(location, AnnotationRefreshAndLayoutContext.Create(ViewerHost, AnnotationRefreshAndLayoutReason.SetCaret));
            var leftTop    = annoBounds.StartLocation;

            CaretLocation = location;

            Size lineSize = new Size(1.0, annoBounds.Height);
            Rect r        = new Rect(leftTop, lineSize);
            CaretRectangle = r;

            // With rememberPositionOnly the position is stored but the caret is hidden. A later
            // scroll or zoom can still show it through ShowCaretIfVisible, because that reads the
            // stored rectangle.
            if (!rememberPositionOnly)
            {
                // transform into the viewer coordinates, taking scrolling and zooming into account
                r.Offset(-ViewerHost.HorizontalScrollOffset, -ViewerHost.VerticalScrollOffset);
                // Offsetting happens before scaling. Take a rectangle at (100, 200), scroll
                // offsets (40, 50) and zoom 2: the caret lands at (120, 300) with double height.
                // Scaling first would instead give (160, 350).
                r.Scale (ViewerHost.ZoomFactor, ViewerHost.ZoomFactor);

                // A caret only partly inside the viewport is hidden rather than clipped.
                if (WillCaretBeVisible(r))
                {
                    ShowCaret(r);
                }
                else
                {
                    HideCaret();
                }
            }
            else
            {
                HideCaret();
            }
        }


        /// <summary>
        /// Maps a document-space rectangle, by default the stored CaretRectangle, to viewer
        /// coordinates in the same offset-then-scale order as SetCaret. The static Rect.Offset
        /// returns a new value, so the stored rectangle itself is not changed.
        /// </summary>
        Rect CaretRectangleToBeShown(Rect? normalizedCaretRectangle = null)
        {
            // transform into the viewer coordinates, taking scrolling and zooming into account
            Rect r = Rect.Offset(normalizedCaretRectangle ?? CaretRectangle, -ViewerHost.HorizontalScrollOffset, -ViewerHost.VerticalScrollOffset);
            r.Scale(ViewerHost.ZoomFactor, ViewerHost.ZoomFactor);
            return r;
        }


        /// <summary>
        /// Shared redraw path for scroll, zoom and UpdateCaret. Called with no argument, it redraws
        /// from the stored CaretRectangle.
        /// </summary>
        void ShowCaretIfVisible(Rect? normalizedCaretRectangle = null)
        {
            var r = CaretRectangleToBeShown(normalizedCaretRectangle);

           if (WillCaretBeVisible(r))
                ShowCaret(r);
           else
                HideCaret();

        }


        /// <summary>
        /// Shows the caret only for ITextLocation or IPDFTextLocation values that are empty,
        /// meaning no characters are covered. A non-empty text location hides the caret. Any other
        /// kind of location returns without touching it. Both arguments must be non-null, although
        /// the group is only checked and never read.
        /// </summary>
        public virtual void UpdateCaret(LocationBasedAnnotationGroup selectionAnnotationGroup, ILocation selectedAnnotationGroupLocation)
        {
            Contract.RequiresNotNull(selectionAnnotationGroup, "selectionAnnotationGroup");
            Contract.RequiresNotNull(selectedAnnotationGroupLocation, "selectedAnnotationGroupLocation");

            if (!(selectedAnnotationGroupLocation is ITextLocation) && !(selectedAnnotationGroupLocation is IPDFTextLocation))
                return;


            if (selectedAnnotationGroupLocation.IsEmpty)
            {
                // Unlike SetCaret, this uses the full width of the bounds and updates neither
                // CaretLocation nor CaretRectangle. A later scroll or zoom therefore redraws from
                // the rectangle last stored by SetCaret.
                var annoBounds = ViewerHost.GetAnnotationBounds(selectedAnnotationGroupLocation, AnnotationRefreshAndLayoutContext.Create(ViewerHost, AnnotationRefreshAndLayoutReason.UpdateCaret));
                Point leftTop  = annoBounds.StartLocation;
                Size lineSize  = new Size(annoBounds.Width, annoBounds.Height);
                Rect r         = new Rect(leftTop, lineSize);
                ShowCaretIfVisible(r);
            }
            else
            {
                HideCaret();
            }
        }

        public void SetActivatedEvent()
        {
            // Does nothing when the host or its primary item is null. Otherwise each call adds one
            // more Activated subscription.
            if (ViewerHost != null && ViewerHost.PrimaryItem != null)
            {
                ViewerHost.PrimaryItem.Activated += PrimaryItem_Activated;
            }
        }


        public virtual IKeyboardOperationsTracker CreateKeyboardOperationsTracker(DocumentOverlay overlay, System.Windows.Input.KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            // Virtual so a derived manager can supply its own tracker. The tracker keeps this
            // manager to read CaretLocation and to call HideCaret.
            return new KeyboardOperationTracker(overlay, keyboardFocusChangedEventArgs, this);
        }
        #endregion Public Methods



        //------------------------------------------------------
        //
        //  Private Methods
        //
        //------------------------------------------------------

        #region private members

        private void DocumentScrollOffsetChanged(Object sender, ScrollOffsetChangedEventArgs e)
        {
            // Called with no argument, so the caret is redrawn from the stored CaretRectangle at
            // the new scroll offset.
            ShowCaretIfVisible();
        }


        private void DocumentViewerHost_ZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            ShowCaretIfVisible();
        }


        private void PrimaryItem_Activated(object sender, EventArgs e)
        {
            // Activation redraws the caret only when a free selection with a location exists.
            if (ViewerHost.AnnotationManager.FreeSelection == null) return;

            if (ViewerHost.AnnotationManager.FreeSelection.Location == null) return;

            var overlay = ViewerHost.DocumentOverlay;

            // The caret's layout is updated before UpdateCaret decides whether to show or hide it.
            Caret.UpdateLayout();
            UpdateCaret(ViewerHost.AnnotationManager.FreeSelection, ViewerHost.AnnotationManager.FreeSelection.Location);
        }

        #endregion private members

        //------------------------------------------------------
        //
        //  dependency properties
        //
        //------------------------------------------------------
        #region dependency properties

        private static void OnSelectedAnnotationGroupChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            InputOperationsManager inputOperationsManager = (InputOperationsManager)d;
            // The selection was cleared but a caret position is still remembered. The stored
            // rectangle is shown at the current scroll and zoom, without the viewport check that
            // ShowCaretIfVisible applies.
            if (inputOperationsManager.SelectedAnnotationGroup == null && !inputOperationsManager.CaretRectangle.IsNearlyEmpty())
            {
                inputOperationsManager.ShowCaret(inputOperationsManager.CaretRectangleToBeShown(inputOperationsManager.CaretRectangle));
            }
            else if (IsSelectedAnnotationGroupAvailable(inputOperationsManager))
            {
                // A group with a location goes through the same routine the location callback
                // uses.
                inputOperationsManager.OnSelectedAnnotationGroupLocationChanged(inputOperationsManager.SelectedAnnotationGroup, inputOperationsManager.SelectedAnnotationGroupLocation);
            }
            else
            {
                ((InputOperationsManager)d).HideCaret();
            }
                
        }


        private static void OnSelectedAnnotationGroupLocationChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            InputOperationsManager inputOperationsManager = (InputOperationsManager)d;
            // Both values are read back from the properties rather than from e, so the group and
            // location are taken together as they currently stand.
            inputOperationsManager.OnSelectedAnnotationGroupLocationChanged(inputOperationsManager.SelectedAnnotationGroup, inputOperationsManager.SelectedAnnotationGroupLocation);
        }


        /// <summary>
        /// Virtual hook shared by both callbacks. A null group falls back to the annotation
        /// manager's first selected group, when that is a LocationBasedAnnotationGroup, and to its
        /// location. If either value is still null, the caret is left as it is.
        /// </summary>
        protected virtual void OnSelectedAnnotationGroupLocationChanged(LocationBasedAnnotationGroup selectionAnnotationGroup, ILocation selectedAnnotationGroupLocation)
        {
            if (selectionAnnotationGroup == null)
            {
                selectionAnnotationGroup         = ViewerHost.AnnotationManager.FirstSelectedAnnotationGroup as LocationBasedAnnotationGroup;
                selectedAnnotationGroupLocation = selectionAnnotationGroup?.Location;
            }

            if (selectionAnnotationGroup != null && selectedAnnotationGroupLocation != null)
            {
                UpdateCaret(selectionAnnotationGroup, selectedAnnotationGroupLocation);
            }
        }


        private static bool IsSelectedAnnotationGroupAvailable(InputOperationsManager inputOperationsManager)
        {
            return inputOperationsManager.SelectedAnnotationGroup != null && inputOperationsManager.SelectedAnnotationGroupLocation != null;
        }


        #endregion dependency properties

        /// <summary>
        /// The visible area starts at the viewer padding and spans ViewportExtent, and Contains
        /// requires the whole caret to lie inside it. With padding (10, 10) and extent 800 by 600,
        /// a one-unit caret at x 805 fits. One at x 810 reaches 811, which is past the right edge
        /// at 810, so it is hidden.
        /// </summary>
        bool WillCaretBeVisible(Rect caretRectangle)
        {
            Point point = new Point(ViewerHost.ScrollAndZoomManager.DocumentViewerPadding.Left, ViewerHost.ScrollAndZoomManager.DocumentViewerPadding.Top);
            Size size   = ViewerHost.ScrollAndZoomManager.ViewportExtent;
            var visibleRectangle = new Rect(point, size);

            return visibleRectangle.Contains(caretRectangle);
        }


        private void ShowCaret(Rect caretRectangle)
        {
            Caret.Update(true, true, caretRectangle, Brushes.Transparent, 1.0, false);

        }

        public void HideCaret()
        {
            // CaretLocation and CaretRectangle are kept, so a later scroll, zoom or cleared
            // selection can show the caret again.
            Caret.Update(false, false, default(Rect), Brushes.Transparent, 1.0, false);
        }
    }


    //------------------------------------------------------
    //
    //  KeyboardOperationsTracker
    //
    //------------------------------------------------------
    public class KeyboardOperationTracker : IKeyboardOperationsTracker, IDisposable
    {
        public enum EnumCaretPositionToSelection
        {
            Left,
            Right,
            Between,
            Same
        }


        //------------------------------------------------------
        //
        //  Public Methods
        //
        //------------------------------------------------------
        #region public methods


        public IInputOperationsManager InputManager { get; }
        /// <summary>
        /// Supplies the annotation manager whose FreeSelection is cleared on cancel, the keyboard
        /// selection manager that creates sessions, and the viewer used for navigation.
        /// </summary>
        protected readonly DocumentOverlay Overlay;

        /// <summary>
        /// Null when no keyboard selection is running. OnKeyDown creates a session on Shift or
        /// Ctrl+A, and CancelSelectSession and CancelSession set it back to null.
        /// </summary>
        private KeyboardSelectSession _SelectSession;
        public  KeyboardSelectSession SelectSession
        {
            get { return _SelectSession; }
            set { _SelectSession = value; }
        }

        /// <summary>
        /// The caret location a session started from. It is assigned together with SelectSession
        /// whenever a session is created.
        /// </summary>
        public ILocation OriginalPosition { get; set; }

        public KeyboardOperationTracker(DocumentOverlay overlay, System.Windows.Input.KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs, IInputOperationsManager manager)
        {
            this.Overlay = overlay;
            this.InputManager = manager;
        }


        private void CancelSelectSession()
        {
            // Cancels the session, clears the free selection and drops the reference, so the next
            // Shift press starts a new session.
            if (SelectSession == null) return;

            SelectSession.Canceled();

            Overlay.AnnotationManager.FreeSelection = null;
            SelectSession                           = null;
        }


        void HandleSelect(System.Windows.Input.KeyEventArgs keyEventArgs, bool hasControl, ILocation selectionToBeExtended, Func<ILocation, ILocation, ILocation> ctrlAction, Func<ILocation, ILocation, ILocation> action)
        {
            // The chosen navigation function gets the caret location and the anchor to extend
            // from, which is null without Shift. A non-null result is applied only when a session
            // exists. A null result cancels the session, and the key counts as handled either way.
            var nextSelectionBounds = hasControl ? ctrlAction(InputManager.CaretLocation, selectionToBeExtended) : action(InputManager.CaretLocation, selectionToBeExtended);
            if (nextSelectionBounds != null)
                SelectSession?.UpdateCurrentBounds(nextSelectionBounds);
            else
                CancelSelectSession();

            keyEventArgs.Handled = true;
        }

        public virtual void OnKeyDown(System.Windows.Input.KeyEventArgs keyEventArgs)
        {
            // Keys are handled only once the manager has a caret location and the viewer
            // implements IKeyboardNavigable. Otherwise they pass on unhandled.
            if (InputManager.CaretLocation == null) return;

            var navigableDocumentPanel = Overlay.DocumentViewerHost.DocumentViewer as IKeyboardNavigable;
            if (navigableDocumentPanel == null) return;

            // modifier keys pressed on their own are swallowed here
            if (keyEventArgs.Key == System.Windows.Input.Key.LeftShift  ||
                keyEventArgs.Key == System.Windows.Input.Key.RightShift ||
                keyEventArgs.Key == System.Windows.Input.Key.LeftCtrl   ||
                keyEventArgs.Key == System.Windows.Input.Key.RightCtrl)
            {
                // A bare Shift or Ctrl press is marked handled, so no navigation runs until an
                // actual key arrives with the modifier.
                keyEventArgs.Handled = true;
                return;
            }

            bool hasControl = keyEventArgs.KeyboardDevice.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Control);
            bool hasShift   = keyEventArgs.KeyboardDevice.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift);

            // if the current selection has been removed - end the selectsession
            if (Overlay.AnnotationManager.FreeSelection == null && SelectSession != null)
                SelectSession = null;

            // CTRL + A ... select all
            if (hasControl && keyEventArgs.Key == System.Windows.Input.Key.A)
            {
                // Ctrl+A starts a session at the caret if none exists, then widens it to the
                // viewer's select-all location. When the viewer returns null for that location,
                // the session is canceled.
                if (SelectSession == null)
                    CreateSelectSession(InputManager.CaretLocation);

                var selectAll = navigableDocumentPanel.GetLocationToSelectAll();
                if (selectAll != null)
                    SelectSession.UpdateCurrentBounds(selectAll);
                else
                    CancelSelectSession();

                keyEventArgs.Handled = true;
                return;
            }

            // SHIFT ... start keyboard select session from mouse selection rect (only if there is none)
            if (hasShift && SelectSession == null)
            {
                // With a mouse selection, only arrow keys try to turn it into a keyboard session.
                // Other Shift keys fall through with no session, so HandleSelect computes bounds
                // that are not applied.
                if (Overlay.AnnotationManager.FreeSelection != null)
                {
                    bool caretPositionMatchesSelection          = false;
                    bool selectionDirectionDown                 = true;
                    // Left and Up collapse the caret onto the selection's start, Right and Down
                    // onto its end. Any other key leaves caretPositionMatchesSelection false and
                    // skips the conversion.
                    switch (keyEventArgs.Key)
                    {
                        case System.Windows.Input.Key.Left:
                        case System.Windows.Input.Key.Up:
                            caretPositionMatchesSelection = true;
                            selectionDirectionDown        = false;
                            break;
                        case System.Windows.Input.Key.Right:
                        case System.Windows.Input.Key.Down:
                            caretPositionMatchesSelection = true;
                            selectionDirectionDown        = true;
                            break;
                    }

                    // attempt backtracking from mouse select
                    if (caretPositionMatchesSelection && ConvertMouseSelection2KeyboardSelectSession(InputManager.CaretLocation, selectionDirectionDown))
                    {
                        // The key press that converts a mouse selection is used up by the
                        // conversion, so no navigation runs for it.
                        keyEventArgs.Handled = true;
                        return;
                    }
                    // don't create a select session if from a mouse select
                }
                // create a select session if there was no mouse select
                else
                {
                    // Shift with no existing selection anchors a new session at the caret.
                    CreateSelectSession(InputManager.CaretLocation);
                }
            }

            // process the operation
            bool hasSelection = SelectSession != null;
            // use the original selection position only if there is a selection session (and shift key is pressed for certain)
            ILocation selectionToBeExtended = hasShift && hasSelection ? SelectSession?.OriginalLocation : null;

            // Ctrl picks the coarser move. For example, Home and End go to the start or end of the
            // document instead of the line.
            switch (keyEventArgs.Key)
            {
                case System.Windows.Input.Key.Left:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlLeft,  navigableDocumentPanel.MoveCaretLeft);
                    break;

                case System.Windows.Input.Key.Right:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlRight, navigableDocumentPanel.MoveCaretRight);
                    break;

                case System.Windows.Input.Key.Up:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlUp,    navigableDocumentPanel.MoveCaretUp);
                    break;

                case System.Windows.Input.Key.Down:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlDown,  navigableDocumentPanel.MoveCaretDown);
                    break;

                case System.Windows.Input.Key.PageDown:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlPageDown, navigableDocumentPanel.MoveCaretPageDown);
                    break;

                case System.Windows.Input.Key.PageUp:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretCtrlPageUp, navigableDocumentPanel.MoveCaretPageUp);
                    break;

                case System.Windows.Input.Key.End:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretToEndOfDocument, navigableDocumentPanel.MoveCaretToEndOfLine);
                    break;

                case System.Windows.Input.Key.Home:
                    HandleSelect(keyEventArgs, hasControl, selectionToBeExtended, navigableDocumentPanel.MoveCaretToBeginOfDocument, navigableDocumentPanel.MoveCaretToBeginOfLine);
                    break;

                case System.Windows.Input.Key.Escape:
                    // Escape cancels the session and clears the free selection whether or not
                    // Shift is held.
                    CancelSelectSession();
                    keyEventArgs.Handled = true;
                    break;
            }
        }


        public virtual void OnKeyUp(System.Windows.Input.KeyEventArgs keyEventArgs)
        {
            if (!(Overlay.DocumentViewerHost.DocumentViewer is IKeyboardNavigable)) return;
            if (SelectSession == null)                                               return;

            // Completion happens on the first key release after Shift is no longer held. While
            // Shift stays down, the session stays open for further moves.
            if (!keyEventArgs.KeyboardDevice.Modifiers.HasFlag(System.Windows.Input.ModifierKeys.Shift))
                SelectSession.Completed();
        }


        protected virtual bool ConvertMouseSelection2KeyboardSelectSession(ILocation position, bool selectionDirectionDown)
        {
            // Only a free selection with a PDF text location is converted. The caret is collapsed
            // onto the end the key moves from, and the session starts there. Its bounds are then
            // set to the whole existing selection. For a selection from page 2 index 10 to page 3
            // index 5, Down or Right puts the caret at page 3 index 5, and Left or Up at page 2
            // index 10. Returns false otherwise, or when no session can be created.
            if (Overlay.AnnotationManager.FreeSelection != null)
            {
                if (Overlay.AnnotationManager.FreeSelection.Location is IPDFTextLocation pdfLocation)
                {
                    int firstIndex     = pdfLocation.FirstIndex;
                    int lastIndex      = pdfLocation.LastIndex;
                    int firstPage      = pdfLocation.FirstPage;
                    int lastPage       = pdfLocation.LastPage;

                    var savedLocation  = new PDFTextLocation(firstPage, firstIndex, lastPage, lastIndex);
                    IPDFTextLocation caretLocation;
                    if (selectionDirectionDown)
                        caretLocation  = new PDFTextLocation(lastPage,  lastIndex,  lastPage, lastIndex);
                    else
                        caretLocation  = new PDFTextLocation(firstPage, firstIndex, firstPage, firstIndex);

                    
                    // create a keyboard select session
                    var selectSession = Overlay.KeyboardSelectionManager.CreateKeyboardSelectSession(caretLocation);
                    if (selectSession != null)
                    {
                        SelectSession = selectSession;
                        OriginalPosition = caretLocation;
                        SelectSession.UpdateCurrentBounds(savedLocation);
                        return true;
                    }
                }
            }

            return false;
        }


        protected virtual void CreateSelectSession(ILocation position)
        {
            // When the selection manager returns null, SelectSession and OriginalPosition keep
            // their previous values.
            var selectSession = Overlay.KeyboardSelectionManager.CreateKeyboardSelectSession(position);
            if (selectSession != null)
            {
                SelectSession    = selectSession;
                OriginalPosition = position;
            }
        }


        public void CancelSession()
        {
            // Public counterpart of CancelSelectSession that performs the same three steps.
            if (SelectSession != null)
            {
                SelectSession.Canceled();

                Overlay.AnnotationManager.FreeSelection = null;
                SelectSession                           = null;
            }
        }
        
        public void OnLostKeyboardCapture(System.Windows.Input.KeyboardEventArgs keyEventArgs)
        {
            // Losing capture leaves the session and the caret as they are.
            return;
        }

        public virtual void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            // Focus loss hides the caret and runs CleanUp without canceling. The session and free
            // selection remain, and only CleanedUp subscribers are notified.
            InputManager.HideCaret();
            CleanUp(canceled: false);
        }
        #endregion public methods



        //------------------------------------------------------
        //
        //  IDisposable
        //
        //------------------------------------------------------
        #region IDisposable

        public void Dispose()
        {
            // Disposal always takes the canceling path.
            Dispose(canceled: true);
        }

        /// <summary>
        /// Re-entry guard: a nested Dispose during DisposeWorker returns at once. The finally block
        /// resets the flag even if the worker throws, so a later call runs again.
        /// </summary>
        private bool Disposing;
        private void Dispose(bool canceled)
        {
            if (Disposing) return;
            Disposing = true;
            try       { DisposeWorker(canceled); }
            finally   { Disposing = false; }
        }


        protected virtual void DisposeWorker(bool canceled)
        {
            // Cancels the session and clears the free selection, but keeps the SelectSession
            // reference.
            if (canceled && SelectSession != null)
            {
                SelectSession.Canceled();
                Overlay.AnnotationManager.FreeSelection = null;
            }
        }
        #endregion IDisposable




        //------------------------------------------------------
        //
        //  ICleanUp
        //
        //------------------------------------------------------
        #region ICleanUp
        public event Action CleanedUp;


        /// <summary>
        /// Same re-entry guard as Disposing, so a CleanedUp handler that leads back into CleanUp
        /// returns at once instead of recursing.
        /// </summary>
        private bool CleaningUp;
        protected virtual void CleanUp(bool canceled)
        {
            if (CleaningUp) return;
            CleaningUp = true; try {
                if (canceled && SelectSession != null)
                {
                    SelectSession.Canceled();

                    Overlay.AnnotationManager.FreeSelection = null;
                }

                // The delegate is copied to a local first, so removing a handler between the null
                // check and the call cannot cause a null invocation.
                var cleanedUp = CleanedUp;
                if (cleanedUp == null) return;

                cleanedUp();
            }
            finally   { CleaningUp = false; }
        }


        protected virtual bool CompleteSessions(IPDFTextLocation location)
        {
            // Completes the open session with an explicit location and reports whether one
            // existed. SelectSession is not cleared afterwards.
            if (SelectSession != null)
            {
                SelectSession.Completed(location);
                return true;
            }

            return false;
        }
        #endregion ICleanUp
    }
}
