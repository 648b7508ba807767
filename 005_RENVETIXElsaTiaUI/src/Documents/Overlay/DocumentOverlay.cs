using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.InputOperations;
using RENVETIX.ElsaTia.UI.Documents.KeyboardOperations;
using RENVETIX.ElsaTia.UI.Documents.MouseOperations;
using RENVETIX.ElsaTia.UI.Documents.Selection;
using RENVETIX.ElsaTia.UI.Documents.Viewer;

namespace RENVETIX.ElsaTia.UI.Documents.Overlay
{
    /// <summary>
    /// The layer above the document viewer that shows the annotation groups (quotations and the
    /// free selection) as <see cref="DocumentOverlayItem"/>s and turns mouse and keyboard input into
    /// select, move and resize sessions through its selection managers.
    /// </summary>
    public class DocumentOverlay : ItemsControl, INotifyPropertyChanged
    {
        private MouseSelectionManager _MouseSelectionManager;
        private KeyboardSelectionManager _KeyboardSelectionManager;
        private IMouseOperationTracker MouseOperationTracker;
        private IKeyboardOperationsTracker KeyboardOperationsTracker;
        private Panel ItemsHost;
        private readonly TranslateTransform ItemsHostTransform = new TranslateTransform();

        /// <summary>
        /// Cursor over a selected group that can be moved.
        /// </summary>
        public static Cursor Cursor_ArrowMove { get; private set; }

        /// <summary>
        /// Cursor while groups are moved.
        /// </summary>
        public static Cursor Cursor_Move { get; private set; }

        /// <summary>
        /// Loads the overlay cursors once.
        /// </summary>
        public static void InitializeCursors()
        {
            Cursor_ArrowMove ??= Cursors.SizeAll;
            Cursor_Move ??= Cursors.SizeAll;
        }

        static DocumentOverlay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentOverlay), new FrameworkPropertyMetadata(typeof(DocumentOverlay)));
        }

        public DocumentOverlay()
        {
            InitializeCursors();

            Focusable = true;
            FocusVisualStyle = null;
            // A transparent background makes the whole overlay hit-testable.
            Background = Brushes.Transparent;

            _MouseSelectionManager = new DummyMouseSelectionManager(this);
            _KeyboardSelectionManager = new DummyKeyboardSelectionManager(this);

            FrameworkElementFactory factory = new FrameworkElementFactory(typeof(Canvas));
            factory.AddHandler(LoadedEvent, new RoutedEventHandler(ItemsTemplate_Loaded));
            ItemsPanel = new ItemsPanelTemplate(factory);
        }

        #region properties

        public static readonly DependencyProperty UseAlternativeHostingProperty =
            DependencyProperty.Register(nameof(UseAlternativeHosting), typeof(bool), typeof(DocumentOverlay),
                new PropertyMetadata(false, (d, e) => ((DocumentOverlay)d).UpdateItemsHostTransform()));

        /// <summary>
        /// When set, the items are placed in unscrolled document coordinates (the viewer scrolls the
        /// overlay itself); otherwise the items panel follows the host's scroll offset.
        /// </summary>
        public bool UseAlternativeHosting
        {
            get { return (bool)GetValue(UseAlternativeHostingProperty); }
            set { SetValue(UseAlternativeHostingProperty, value); }
        }

        public DocumentViewerHost DocumentViewerHost { get; private set; }

        public AnnotationManager AnnotationManager { get; private set; }

        /// <summary>
        /// Decides what the mouse may do; a manager that refuses everything until a viewer sets
        /// its own.
        /// </summary>
        public MouseSelectionManager MouseSelectionManager
        {
            get { return _MouseSelectionManager; }
            set
            {
                if (_MouseSelectionManager == value)
                    return;
                _MouseSelectionManager = value ?? new DummyMouseSelectionManager(this);
                OnPropertyChanged(nameof(MouseSelectionManager));
            }
        }

        /// <summary>
        /// Decides what the keyboard may select; a manager that refuses everything until a viewer
        /// sets its own.
        /// </summary>
        public KeyboardSelectionManager KeyboardSelectionManager
        {
            get { return _KeyboardSelectionManager; }
            set
            {
                if (_KeyboardSelectionManager == value)
                    return;
                _KeyboardSelectionManager = value ?? new DummyKeyboardSelectionManager(this);
                OnPropertyChanged(nameof(KeyboardSelectionManager));
            }
        }

        /// <summary>
        /// The document position of the last mouse press.
        /// </summary>
        public Point LogicalMouseDownPosition { get; set; }

        /// <summary>
        /// Raised when Escape is pressed on the overlay.
        /// </summary>
        public event EventHandler EscapeKeyPressed;

        #endregion

        #region host

        /// <summary>
        /// Connects the overlay to its host: the items become the host's annotation groups and
        /// follow its scroll offset and zoom.
        /// </summary>
        public void SetDocumentViewerHost(DocumentViewerHost host)
        {
            if (DocumentViewerHost != null)
            {
                DocumentViewerHost.ScrollOffsetChanged -= Host_ScrollOffsetChanged;
                DocumentViewerHost.ZoomFactorChanged -= Host_ZoomFactorChanged;
            }

            DocumentViewerHost = host;
            AnnotationManager = host?.AnnotationManager;
            ItemsSource = AnnotationManager?._AnnotationGroups.OverlayContents;

            if (host != null)
            {
                host.ScrollOffsetChanged += Host_ScrollOffsetChanged;
                host.ZoomFactorChanged += Host_ZoomFactorChanged;
            }

            UpdateItemsHostTransform();
            OnPropertyChanged(nameof(DocumentViewerHost));
            OnPropertyChanged(nameof(AnnotationManager));
        }

        private void Host_ScrollOffsetChanged(object sender, ScrollOffsetChangedEventArgs e)
        {
            UpdateItemsHostTransform();
        }

        private void Host_ZoomFactorChanged(object sender, ZoomFactorChangedEventArgs e)
        {
            UpdateItemsHostTransform();
            UpdateItemLocations();
        }

        protected virtual void ItemsTemplate_Loaded(object sender, RoutedEventArgs e)
        {
            ItemsHost = sender as Panel;
            if (ItemsHost != null)
                ItemsHost.RenderTransform = ItemsHostTransform;
            UpdateItemsHostTransform();
        }

        private void UpdateItemsHostTransform()
        {
            DocumentViewerHost host = DocumentViewerHost;
            if (host == null || UseAlternativeHosting)
            {
                ItemsHostTransform.X = 0;
                ItemsHostTransform.Y = 0;
                return;
            }

            ItemsHostTransform.X = -host.HorizontalScrollOffset * host.ZoomFactor;
            ItemsHostTransform.Y = -host.VerticalScrollOffset * host.ZoomFactor;
        }

        private void UpdateItemLocations()
        {
            if (ItemsHost == null)
                return;
            foreach (DocumentOverlayItem item in ItemsHost.Children.OfType<DocumentOverlayItem>())
                item.UpdateLocation();
        }

        #endregion

        #region items

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DocumentOverlayItem(this);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is DocumentOverlayItem;
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is DocumentOverlayItem overlayItem)
                overlayItem.AttachAnnotationGroup(item as AnnotationGroup);
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item)
        {
            if (element is DocumentOverlayItem overlayItem)
                overlayItem.AttachAnnotationGroup(null);
            base.ClearContainerForItemOverride(element, item);
        }

        /// <summary>
        /// The groups whose bounds (or selection segments) contain the overlay position.
        /// </summary>
        public static HashSet<AnnotationGroup> GetAnnotationGroupsUnderMouse(DocumentOverlay overlay, Point mousePosition)
        {
            var result = new HashSet<AnnotationGroup>();
            AnnotationManager manager = overlay?.AnnotationManager;
            if (manager == null)
                return result;

            Point logicalPoint = overlay.MouseSelectionManager.ToLogicalPoint(mousePosition);
            foreach (AnnotationGroup group in manager.AnnotationGroups)
            {
                AnnotationBounds bounds = group.Bounds;
                if (!bounds.IsValid())
                    continue;

                if (bounds.SelectionSegments != null && bounds.SelectionSegments.Length > 0)
                {
                    if (bounds.SelectionSegments.Any(segment => segment.Contains(logicalPoint)))
                        result.Add(group);
                }
                else if (bounds.GetRect().Contains(logicalPoint))
                {
                    result.Add(group);
                }
            }
            return result;
        }

        /// <summary>
        /// The mouse position on the overlay; with <paramref name="deductPadding"/> the viewer's
        /// document padding is taken off, so 0,0 is the document's corner.
        /// </summary>
        public Point GetMousePosition(MouseEventArgs e, bool deductPadding)
        {
            Point position = e.GetPosition(this);
            if (deductPadding && DocumentViewerHost?.DocumentViewer is IDocumentViewer viewer)
            {
                Thickness padding = viewer.DocumentPadding;
                position.Offset(-padding.Left, -padding.Top);
            }
            return position;
        }

        #endregion

        #region mouse

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (AnnotationManager == null)
                return;

            Focus();
            MouseOperationTracker?.Dispose();

            var locationToBeExpanded = (Keyboard.Modifiers & ModifierKeys.Shift) != 0
                ? MouseSelectionManager.LocationToBeExpandedOnShift()
                : null;
            IMouseOperationTracker tracker = locationToBeExpanded != null
                ? MouseSelectionManager.CreateMouseOperationsTracker(e, locationToBeExpanded)
                : MouseSelectionManager.CreateMouseOperationsTracker(e);
            if (tracker == null)
                return;

            MouseOperationTracker = tracker;
            tracker.Disposed += () =>
            {
                if (MouseOperationTracker == tracker)
                    MouseOperationTracker = null;
                ClearValue(CursorProperty);
            };
            tracker.OnMouseDown(e);
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            IMouseOperationTracker tracker = MouseOperationTracker;
            if (tracker == null)
                return;

            tracker.OnMouseMove(e);
            if (tracker.Cursor != null)
                Cursor = tracker.Cursor;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            MouseOperationTracker?.OnMouseUp(e);
        }

        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            MouseOperationTracker?.OnLostMouseCapture(e);
        }

        #endregion

        #region keyboard

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (KeyboardOperationsTracker != null || AnnotationManager == null)
                return;

            IKeyboardOperationsTracker tracker =
                DocumentViewerHost?.InputOperationsManager?.CreateKeyboardOperationsTracker(this, e)
                ?? KeyboardSelectionManager.CreateKeyboardOperationsTracker(e);
            if (tracker == null)
                return;

            KeyboardOperationsTracker = tracker;
            tracker.CleanedUp += () =>
            {
                if (KeyboardOperationsTracker == tracker)
                    KeyboardOperationsTracker = null;
            };
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            KeyboardOperationsTracker?.OnLostKeyboardFocus(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Escape)
                EscapeKeyPressed?.Invoke(this, EventArgs.Empty);

            MouseOperationTracker?.OnKeyDown(e);
            KeyboardOperationsTracker?.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            KeyboardOperationsTracker?.OnKeyUp(e);
        }

        /// <summary>
        /// Cancels a running keyboard selection (for example when a mouse drag starts).
        /// </summary>
        public void CancelKeyboardSession()
        {
            KeyboardOperationsTracker?.CancelSession();
        }

        #endregion

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Dependency property changes (for example Opacity) are also raised as PropertyChanged.
        /// </summary>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            OnPropertyChanged(e.Property.Name);
        }

        #endregion
    }
}
