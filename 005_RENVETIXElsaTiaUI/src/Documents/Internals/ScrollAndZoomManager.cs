/*
 * Keeps the scroll and zoom state of a document viewer and turns it into scroll-bar data. Sizes
 * bound from the host, namely the document extent, the annotation extent and the viewer padding,
 * flow through coercion callbacks into Extent and ViewportExtent. The read-only offsets are kept
 * in unzoomed document units and clamped against those two sizes. Any change to extent, viewport,
 * offsets or zoom raises ScrollInfoInvalidated, which is how listeners learn that scroll bars must
 * be refreshed. Mouse-wheel input is sent to scrolling or zooming by modifier key. A fit mode,
 * once chosen from the zoom menu, is reapplied every time the viewport size changes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Internals;
using RENVETIX.ElsaTia.UI.Resources;
using Size = System.Windows.Size;

namespace RENVETIX.ElsaTia.UI.Documents.Internals
{
    public class ScrollAndZoomManager : PrimaryZoomClientBase, IScrollInfoImplementation
    {
        #region Construction

        /// <summary>
        /// Uses the default limits of 0.1 to 4.0 and passes 1 as both the default factor and the
        /// starting zoom factor.
        /// </summary>
        public ScrollAndZoomManager(DocumentViewerHost host) : this(host, DefaultMinimum, DefaultMaximum, 1, 1, DefaultPredefinedFactors, DefaultZoomMenuFactors)
        {
        }

        protected ScrollAndZoomManager(DocumentViewerHost host,
            double minimum, double maximum, double? defaultFactor, double zoomFactor,
            IEnumerable<ZoomValue> predefinedFactors, IEnumerable<double> zoomMenuFactors) : base(minimum, maximum, defaultFactor, zoomFactor, predefinedFactors, zoomMenuFactors)
        {
            // The host must not be null, because the bindings below read its viewer and margin.
            Contract.RequiresNotNull(host, nameof(host));
            DocumentViewerHost = host;
            // These one-way bindings feed the changed callbacks, which re-coerce Extent or
            // ViewportExtent so the scroll data follows the host's layout.
            this.Bind(DocumentExtentProperty, host, source => source.DocumentViewer.DocumentExtent);
            this.Bind(DocumentMarginAnnotationsExtentProperty, host, source => source.DocumentMargin.AnnotationsExtent);
            this.Bind(DocumentViewerPaddingProperty, host, source => source.DocumentViewer.DocumentPadding);
        }

        public DocumentViewerHost DocumentViewerHost { get; }

        #region Dependency properties

        // DocumentExtent
        private static readonly DependencyProperty DocumentExtentProperty = DependencyProperty.Register(nameof(DocumentExtent), typeof(Size), typeof(ScrollAndZoomManager), new PropertyMetadata(default(Size), DocumentExtentChanged));
        /// <summary>
        /// Document size in unzoomed units, as bound from the host's viewer; an empty size counts
        /// as zero when Extent is coerced.
        /// </summary>
        public Size DocumentExtent => (Size)GetValue(DocumentExtentProperty);

        private static void DocumentExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            // Extent is computed in CoerceExtent from this value, so re-coercing it is what makes
            // the new document size take effect.
            manager.CoerceValue(ExtentProperty);
        }

        // DocumentMarginAnnotationsExtent
        private static readonly DependencyProperty DocumentMarginAnnotationsExtentProperty = DependencyProperty.Register(nameof(DocumentMarginAnnotationsExtent), typeof(double), typeof(ScrollAndZoomManager),
            new PropertyMetadata(0.0, DocumentMarginAnnotationsExtentChanged));
        /// <summary>
        /// Height the margin annotations need; with overscroll it sets a floor under the extent
        /// height.
        /// </summary>
        public double DocumentMarginAnnotationsExtent => (double)GetValue(DocumentMarginAnnotationsExtentProperty);

        private static void DocumentMarginAnnotationsExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            manager.CoerceValue(ExtentProperty);
        }

        // DocumentViewerExtent
        private static readonly DependencyProperty DocumentViewerExtentProperty = DependencyProperty.Register(nameof(DocumentViewerExtent), typeof(Size), typeof(ScrollAndZoomManager),
            new PropertyMetadata(default(Size), DocumentViewerExtentChanged));
        /// <summary>
        /// Outer size of the viewer on screen; padding is subtracted from it in
        /// CoerceViewportExtent.
        /// </summary>
        public Size DocumentViewerExtent => (Size)GetValue(DocumentViewerExtentProperty);

        private static void DocumentViewerExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            // Forces CoerceViewportExtent to run again; without it ViewportExtent would keep the
            // old size.
            manager.CoerceValue(ViewportExtentProperty);
        }

        // DocumentViewerPadding
        private static readonly DependencyProperty DocumentViewerPaddingProperty = DependencyProperty.Register(nameof(DocumentViewerPadding), typeof(Thickness), typeof(ScrollAndZoomManager),
            new PropertyMetadata(default(Thickness), DocumentViewerPaddingChanged));
        /// <summary>
        /// Padding of the document inside the viewer, bound from the host.
        /// </summary>
        public Thickness DocumentViewerPadding => (Thickness)GetValue(DocumentViewerPaddingProperty);

        private static void DocumentViewerPaddingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            manager.CoerceValue(ViewportExtentProperty);
        }

        // DocumentMarginExtent
        private static readonly DependencyProperty DocumentMarginExtentProperty = DependencyProperty.Register(nameof(DocumentMarginExtent), typeof(Size), typeof(ScrollAndZoomManager),
            new PropertyMetadata(default(Size), DocumentMarginExtentChanged));
        /// <summary>
        /// With overscroll, its height caps the viewport height.
        /// </summary>
        public Size DocumentMarginExtent => (Size)GetValue(DocumentMarginExtentProperty);

        private static void DocumentMarginExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            manager.CoerceValue(ViewportExtentProperty);
        }

        // ViewportExtent
        private static readonly DependencyProperty ViewportExtentProperty = DependencyProperty.Register(nameof(ViewportExtent), typeof(Size), typeof(ScrollAndZoomManager),
            new PropertyMetadata(default(Size), ViewportExtentChanged, CoerceViewportExtent));
        /// <summary>
        /// Visible area in screen pixels; ViewportWidth and ViewportHeight divide it by ZoomFactor
        /// to get document units.
        /// </summary>
        public Size ViewportExtent => (Size)GetValue(ViewportExtentProperty);

        private static void ViewportExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            // Invalidates first, then lets an active fit mode pick a new zoom for the new viewport
            // size.
            manager.InvalidateScrollInfo();
            manager.ZoomToFit();
        }

        private static object CoerceViewportExtent(DependencyObject d, object baseValue)
        {
            var manager = (ScrollAndZoomManager)d;
            // Padding is taken off both sides, so a 1000-pixel viewer with 20 pixels of padding on
            // the left and the right leaves a width of 960.
            var width = manager.DocumentViewerExtent.Width - manager.DocumentViewerPadding.Left - manager.DocumentViewerPadding.Right;
            var height = manager.DocumentViewerExtent.Height - manager.DocumentViewerPadding.Top - manager.DocumentViewerPadding.Bottom;
            width = width.AtLeast(0);
            // With overscroll the height cannot exceed the margin's height, and it is never
            // negative; without overscroll only the zero floor applies.
            if (manager.SupportsOverscroll)
            {
                height = height.AtMost(manager.DocumentMarginExtent.Height).AtLeast(0);
            }
            else
            {
                height = height.AtLeast(0);
            }
            return new Size(width, height);
        }

        #endregion

        /// <summary>
        /// Returns whether the wheel event was consumed; true also marks it handled. Ctrl zooms, no
        /// modifier scrolls, and any other combination is left to the caller untouched.
        /// </summary>
        protected internal virtual bool ForwardOnMouseWheel(MouseWheelEventArgs e)
        {
            if (ZoomsOnModifierKey(Keyboard.Modifiers))
            {
                MouseWheelZoom(e);
                e.Handled = true;
                return true;
            }
            if (Keyboard.Modifiers == ModifierKeys.None)
            {
                MouseWheelScroll(e);
                e.Handled = true;
                return true;
            }
            return false;
        }

        #region IScrollInfo Members

        // Vertical

        public virtual ScrollBarVisibility HorizontalScrollBarVisibility => ScrollBarVisibility.Auto;
        /// <summary>
        /// The vertical bar stays visible at all times, while the horizontal one appears only when
        /// needed.
        /// </summary>
        public virtual ScrollBarVisibility VerticalScrollBarVisibility => ScrollBarVisibility.Visible;

        public virtual bool CanContentScrollHorizontally => true;
        public virtual bool CanContentScrollVertically => true;

        /// <summary>
        /// Line and wheel steps use OneLineHeight, so on screen a step stays 16 pixels whatever the
        /// zoom; page steps move by one viewport height.
        /// </summary>
        public void LineUp() => SetVerticalOffset(VerticalOffset - OneLineHeight);
        public void LineDown() => SetVerticalOffset(VerticalOffset + OneLineHeight);
        public void PageUp() => SetVerticalOffset(VerticalOffset - ViewportHeight);
        public void PageDown() => SetVerticalOffset(VerticalOffset + ViewportHeight);
        public void MouseWheelUp() => SetVerticalOffset(VerticalOffset - 3 * OneLineHeight);
        public void MouseWheelDown() => SetVerticalOffset(VerticalOffset + 3 * OneLineHeight);

        /// <summary>
        /// Explicit members that forward to the public methods, so callers holding only the
        /// interface get the same coercion and invalidation.
        /// </summary>
        void IScrollInfoImplementation.SetVerticalOffset(double offset) => SetVerticalOffset(offset);
        double IScrollInfoImplementation.ExtentHeight => ExtentHeight;
        bool IScrollInfoImplementation.CanVerticallyScroll { get; set; }

        // Horizontal

        public void LineLeft() => SetHorizontalOffset(HorizontalOffset - OneLineHeight);
        /// <summary>
        /// Horizontal steps reuse the vertical line height as their unit.
        /// </summary>
        public void LineRight() => SetHorizontalOffset(HorizontalOffset + OneLineHeight);
        public void PageLeft() => SetHorizontalOffset(HorizontalOffset - ViewportWidth);
        public void PageRight() => SetHorizontalOffset(HorizontalOffset + ViewportWidth);
        public void MouseWheelLeft() => SetHorizontalOffset(HorizontalOffset - 3 * OneLineHeight);
        public void MouseWheelRight() => SetHorizontalOffset(HorizontalOffset + 3 * OneLineHeight);

        void IScrollInfoImplementation.SetHorizontalOffset(double offset) => SetHorizontalOffset(offset);
        double IScrollInfoImplementation.ExtentWidth => ExtentWidth;
        bool IScrollInfoImplementation.CanHorizontallyScroll { get; set; }

        // Make visible

        public virtual Rect MakeVisible(Visual visual, Rect rectangle) => rectangle;

        #endregion

        #region Vertical

        /// <summary>
        /// Clamped at zero so a negative extent cannot produce a negative scroll range.
        /// </summary>
        public double ExtentHeight => Extent.Height.AtLeast(0);

        // VerticalOffset (Read-Only)

        private static readonly DependencyPropertyKey VerticalOffsetPropertyKey = DependencyProperty.RegisterReadOnly(nameof(VerticalOffset), typeof(double), typeof(ScrollAndZoomManager), new PropertyMetadata(default(double)));
        public static readonly DependencyProperty VerticalOffsetProperty = VerticalOffsetPropertyKey.DependencyProperty;
        /// <summary>
        /// Offset of the viewport top in document units; only SetVerticalOffset writes it, through
        /// the private key.
        /// </summary>
        public double VerticalOffset => (double)GetValue(VerticalOffsetProperty);

        /// <summary>
        /// Maps any request into the range from 0 to ExtentHeight minus ViewportHeight. NaN and
        /// disabled scrolling give 0, and minus infinity gives 0. Plus infinity becomes
        /// ExtentHeight and is then clamped down to the bottom. With an extent of 1000 and a
        /// viewport of 400, a request of 700 returns 600; if the viewport is taller than the
        /// extent, the maximum is 0.
        /// </summary>
        internal double CoerceVerticalOffset(double offset)
        {
            if (offset.IsNaN())
            {
                return 0;
            }

            if (!CanContentScrollVertically)
            {
                return 0;
            }

            if (double.IsNegativeInfinity(offset))
            {
                offset = 0;
            }
            else if (double.IsPositiveInfinity(offset))
            {
                offset = ExtentHeight;
            }

            var scrollerExtentHeight = ExtentHeight;
            var viewportHeight = ViewportHeight;
            // AtLeast(0) keeps the upper bound from dropping below the lower bound when the whole
            // document fits.
            return offset.Clamp(0, (scrollerExtentHeight - viewportHeight).AtLeast(0));
        }

        public void SetVerticalOffset(double offset)
        {
            offset = CoerceVerticalOffset(offset);
            var prevValue = VerticalOffset;
            // The offset is always written, but listeners hear of it only when the stored value
            // really changed.
            SetValue(VerticalOffsetPropertyKey, offset);
            if (prevValue != VerticalOffset)
                InvalidateScrollInfo();
        }

        #endregion

        #region Horizontal

        // HorizontalOffset (Read-Only)

        private static readonly DependencyPropertyKey HorizontalOffsetPropertyKey = DependencyProperty.RegisterReadOnly(nameof(HorizontalOffset), typeof(double), typeof(ScrollAndZoomManager), new PropertyMetadata(default(double)));
        public static readonly DependencyProperty HorizontalOffsetProperty = HorizontalOffsetPropertyKey.DependencyProperty;
        public double HorizontalOffset => (double)GetValue(HorizontalOffsetProperty);

        /// <summary>
        /// Same rules as CoerceVerticalOffset, applied to ExtentWidth and ViewportWidth.
        /// </summary>
        internal double CoerceHorizontalOffset(double offset)
        {
            if (offset.IsNaN())
            {
                return 0;
            }

            if (!CanContentScrollHorizontally)
            {
                return 0;
            }

            if (double.IsNegativeInfinity(offset))
            {
                offset = 0;
            }
            else if (double.IsPositiveInfinity(offset))
            {
                offset = ExtentWidth;
            }

            var scrollerExtentWidth = ExtentWidth;
            var viewportWidth = ViewportWidth;
            return offset.Clamp(0, (scrollerExtentWidth - viewportWidth).AtLeast(0));
        }

        /// <summary>
        /// Raises ScrollInfoInvalidated only when the stored offset actually moves.
        /// </summary>
        public void SetHorizontalOffset(double offset)
        {
            offset = CoerceHorizontalOffset(offset);
            var prevValue = HorizontalOffset;
            SetValue(HorizontalOffsetPropertyKey, offset);
            if (prevValue != HorizontalOffset)
                InvalidateScrollInfo();
        }

        #endregion

        #region Extent

        /// <summary>
        /// Scroll range width in document units, never negative.
        /// </summary>
        public double ExtentWidth => Extent.Width.AtLeast(0);

        // Extent

        private static readonly DependencyProperty ExtentProperty = DependencyProperty.Register(nameof(Extent), typeof(Size), typeof(ScrollAndZoomManager), new PropertyMetadata(default(Size), ExtentChanged, CoerceExtent));
        /// <summary>
        /// Always produced by CoerceExtent; the value passed in is ignored.
        /// </summary>
        public Size Extent => (Size)GetValue(ExtentProperty);

        private static void ExtentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var manager = (ScrollAndZoomManager)d;
            // Only notifies listeners; the offsets are not re-clamped here, but will be on their
            // next set or zoom change.
            manager.InvalidateScrollInfo();
        }

        /// <summary>
        /// Starts from the document size, with an empty Size counted as 0 by 0. With overscroll the
        /// height is raised to at least the annotation extent, so a document 800 high with
        /// annotations 1200 high gives an extent height of 1200.
        /// </summary>
        private static object CoerceExtent(DependencyObject d, object baseValue)
        {
            var manager = (ScrollAndZoomManager)d;
            double documentWith = 0; double documentHeight = 0;
            if (!manager.DocumentExtent.IsEmpty)
            {
                documentWith = manager.DocumentExtent.Width;
                documentHeight = manager.DocumentExtent.Height;
            }

            if (manager.SupportsOverscroll)
            {
                return new Size(documentWith, documentHeight.AtLeast(manager.DocumentMarginAnnotationsExtent));
            }
            return new Size(documentWith, documentHeight);
        }

        /// <summary>
        /// Subclasses return false to drop both the annotation floor on the extent and the margin
        /// cap on the viewport.
        /// </summary>
        protected virtual bool SupportsOverscroll => true;

        #endregion

        #region Viewport

        /// <summary>
        /// Converts screen pixels to document units; an 800-pixel viewport at zoom 2 covers 400
        /// units.
        /// </summary>
        public double ViewportHeight => ViewportExtent.Height / ZoomFactor;
        public double ViewportWidth => ViewportExtent.Width / ZoomFactor;

        /// <summary>
        /// 16 screen pixels expressed in document units, so 8 units at zoom 2.
        /// </summary>
        protected double OneLineHeight => 16 / ZoomFactor;

        #endregion

        /// <summary>
        /// Sends the same notification for extent, viewport, offset and zoom changes; the sender is
        /// this manager.
        /// </summary>
        public void InvalidateScrollInfo() => ScrollInfoInvalidated?.Invoke(this, EventArgs.Empty);

        public event EventHandler ScrollInfoInvalidated;

        public virtual void MouseWheelScroll(MouseWheelEventArgs e)
        {
            Contract.RequiresNotNull(e, nameof(e));

            // Delta is divided by 120 using integer division, so one notch of 120 scrolls 3 lines
            // and any delta below 120 in size scrolls nothing. A positive delta moves the offset
            // up.
            SetVerticalOffset(VerticalOffset - e.Delta / 120 * 3 * OneLineHeight);
        }

        /// <summary>
        /// Flags telling which fit entries the zoom menu offers; BothDirections combines width and
        /// height.
        /// </summary>
        [Flags]
        protected enum SupportedZoomFitModes
        {
            None = 0,
            FitToWindow = 1,
            FitToWidth = 2,
            FitToHeight = 4,
            BothDirections = FitToWidth | FitToHeight,
        }

        /// <summary>
        /// The active fit mode; FitWidth and FitHeight are aliases of FitToWidth and FitToHeight.
        /// </summary>
        protected enum ZoomFitModeEnum
        {
            Normal = 0,
            FitToWindow,
            FitToWidth,
            FitToHeight,
            FitWidth = FitToWidth,
            FitHeight = FitToHeight,
        }

        /// <summary>
        /// Normal means no fit mode is active, so ZoomToFit leaves the zoom alone.
        /// </summary>
        protected ZoomFitModeEnum ZoomFitMode;

        /// <summary>
        /// Checks for an exact match, so Ctrl together with Shift does not zoom.
        /// </summary>
        public virtual bool ZoomsOnModifierKey(ModifierKeys key) => key == ModifierKeys.Control;

        /// <summary>
        /// Zooms by one small step per whole notch, with the step count taken from integer division
        /// by 120. With KeepMouseStaticOnWheelZoom and an overlay present, the offsets shift so the
        /// document point under the cursor stays put. With the mouse at y 200 and zoom going from 1
        /// to 2, the vertical offset grows by 200 minus 100, which is 100.
        /// </summary>
        public virtual void MouseWheelZoom(MouseWheelEventArgs e)
        {
            Contract.RequiresNotNull(e, nameof(e));

            var delta = e.Delta / 120;
            // A partial notch below 120 does nothing rather than zooming by zero steps.
            if (delta == 0)
                return;


            // The zoom is read before and after the step, because the cursor correction needs both
            // factors.
            var oldZoom = ZoomFactor;
            if (delta < 0)
            {
                ZoomOutSmall(-delta);
            }
            else
            {
                ZoomInSmall(delta);
            }

            var newZoom = ZoomFactor;

            if (DocumentViewerHost?.DocumentOverlay != null && KeepMouseStaticOnWheelZoom)
            {
                var mousePos = DocumentViewerHost.DocumentOverlay.GetMousePosition(e, true);
                SetVerticalOffset(VerticalOffset + mousePos.Y / oldZoom - mousePos.Y / newZoom);
                SetHorizontalOffset(HorizontalOffset + mousePos.X / oldZoom - mousePos.X / newZoom);
            }
        }

        /// <summary>
        /// Off by default, so wheel zoom keeps the top-left offsets unchanged.
        /// </summary>
        protected virtual bool KeepMouseStaticOnWheelZoom => false;

        /// <summary>
        /// Reapplies both offsets so they are clamped against the viewport size, which changes in
        /// document units with the zoom. Then it notifies listeners even if neither offset moved.
        /// </summary>
        protected override void OnZoomFactorChanged(double oldValue, double newValue)
        {
            base.OnZoomFactorChanged(oldValue, newValue);

            SetVerticalOffset(VerticalOffset);
            SetHorizontalOffset(HorizontalOffset);
            InvalidateScrollInfo();
        }

        /// <summary>
        /// No fit entries by default, so AppendToZoomMenu adds nothing of its own unless a subclass
        /// widens this.
        /// </summary>
        protected virtual SupportedZoomFitModes SupportedZoomFitMode => SupportedZoomFitModes.None;

        protected override void AppendToZoomMenu(ContextMenu menu)
        {
            Contract.RequiresNotNull(menu, nameof(menu));
            base.AppendToZoomMenu(menu);
            // A separator is added only when fit entries follow and the base class has already
            // added items.
            if (SupportedZoomFitMode != SupportedZoomFitModes.None)
            {
                if (menu.Items.Count > 0)
                {
                    menu.Items.Add(new Separator());
                }
                if ((SupportedZoomFitMode & SupportedZoomFitModes.FitToWindow) != 0)
                {
                    AddZoomFitMenuItem(menu, ZoomFitModeEnum.FitToWindow, UiStrings.Global__Fit_to_Window.UiString(), FitToWindowImage);
                }
                if ((SupportedZoomFitMode & SupportedZoomFitModes.FitToWidth) != 0)
                {
                    AddZoomFitMenuItem(menu, ZoomFitModeEnum.FitToWidth, UiStrings.ScrollAndZoomManager__Fit_to_Width.UiString(), FitToWidthImage);
                }
                if ((SupportedZoomFitMode & SupportedZoomFitModes.FitToHeight) != 0)
                {
                    AddZoomFitMenuItem(menu, ZoomFitModeEnum.FitToHeight, UiStrings.ScrollAndZoomManager__Fit_to_Height.UiString(), FitToHeightImage);
                }
            }
        }

        /// <summary>
        /// Each item is checkable and checked when its mode is the current one. Clicking it sets
        /// that mode and applies it at once.
        /// </summary>
        private void AddZoomFitMenuItem(ContextMenu menu, ZoomFitModeEnum mode, UiString title, BitmapSource icon)
        {
            var item = new MenuItem();
            item.Header = title;
            item.Click += (s, e) => SetZoomFitMode(mode);
            item.IsChecked = ZoomFitMode == mode;
            item.IsCheckable = true;
            item.SetIcon(icon);
            menu.Items.Add(item);
        }

        /// <summary>
        /// The mode is stored before ZoomToFit runs, so ZoomToFit applies the new mode.
        /// </summary>
        private void SetZoomFitMode(ZoomFitModeEnum mode)
        {
            ZoomFitMode = mode;
            ZoomToFit();
        }

        /// <summary>
        /// An explicit zoom request ends any fit mode, so later viewport changes no longer re-fit.
        /// </summary>
        public override void SetZoomFactor(double factor)
        {
            ZoomFitMode = ZoomFitModeEnum.Normal;
            base.SetZoomFactor(factor);
        }

        /// <summary>
        /// Assigns ZoomFactor directly instead of calling the SetZoomFactor override, which would
        /// reset the fit mode to Normal.
        /// </summary>
        protected virtual void ZoomToFit()
        {
            if (ZoomFitMode == ZoomFitModeEnum.Normal)
                return;

            var factor = GetZoomFitFactor(ZoomFitMode);
            if (factor != null)
            {
                ZoomFactor = factor.Value;
            }
        }

        /// <summary>
        /// Returns null unless overridden, and null leaves the zoom unchanged, so fit modes have no
        /// effect in this class alone.
        /// </summary>
        protected virtual double? GetZoomFitFactor(ZoomFitModeEnum mode) => null;

        #endregion

        protected static readonly double DefaultMinimum = 0.1;

        protected static readonly double DefaultMaximum = 4.0;

        /// <summary>
        /// Zoom steps from 0.1 to 4.0, matching the default limits.
        /// </summary>
        protected static readonly IReadOnlyList<ZoomValue> DefaultPredefinedFactors = new List<ZoomValue>
        {
            new (  0.1),
            new (0.25),
            new (  0.5, true),
            new (0.75),
            new (  1.0, true),
            new (1.25),
            new (1.50),
            new (  2.0, true),
            new (  3.0),
            new (  4.0)
        }.AsReadOnly();

        /// <summary>
        /// Factors listed in the zoom menu, a subset of the predefined steps.
        /// </summary>
        protected static readonly IReadOnlyList<double> DefaultZoomMenuFactors = new List<double> { 0.5, 0.75, 1.0, 1.25, 1.5, 2.0, 4.0 }.AsReadOnly();

        /// <summary>
        /// Menu icons are loaded once and shared by all instances.
        /// </summary>
        protected static readonly BitmapSource FitToWindowImage = IconLoader.GetImageSource(Resources.Size.Small, "UI.Controls/Viewing/FitToWindow".NlsNeutral());
        protected static readonly BitmapSource FitToWidthImage = IconLoader.GetImageSource(Resources.Size.Small, "UI.Controls/Viewing/FitToWidth".NlsNeutral());
        protected static readonly BitmapSource FitToHeightImage = IconLoader.GetImageSource(Resources.Size.Small, "UI.Controls/Viewing/FitToHeight".NlsNeutral());
    }
}
