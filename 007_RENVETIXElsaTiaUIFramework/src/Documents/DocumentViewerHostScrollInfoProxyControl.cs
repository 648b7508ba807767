/*
 * Stands between a ScrollViewer and a separate IScrollInfoImplementation object. The ScrollViewer
 * drives this control through IScrollInfo, and each member is forwarded to the current
 * IScrollInfoImplementor, with fixed defaults while none is set. Replacing the implementor moves
 * the ScrollInfoInvalidated subscription to the new object and asks ScrollOwner to re-query; each
 * later invalidation is relayed the same way. The control also exposes a Content element with a
 * read-only HasContent flag, and it stores its arranged size in ViewportExtent after every arrange
 * pass.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
    [DefaultProperty("Content"), ContentProperty("Content")]
    internal class DocumentViewerHostScrollInfoProxyControl : Control, IScrollInfo
    {
        #region Public Dependency Properties

        /// <summary>
        /// Content is typed as FrameworkElement rather than object; its change callback keeps
        /// HasContent in step.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(FrameworkElement), typeof(DocumentViewerHostScrollInfoProxyControl), new FrameworkPropertyMetadata(null, OnContentChanged));

        /// <summary>
        /// Registered read-only, so only code holding this key can set HasContent; other code reads
        /// it through HasContentProperty.
        /// </summary>
        private static readonly DependencyPropertyKey HasContentPropertyKey = DependencyProperty.RegisterReadOnly("HasContent", typeof(bool), typeof(DocumentViewerHostScrollInfoProxyControl), new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty HasContentProperty = HasContentPropertyKey.DependencyProperty;

        /// <summary>
        /// Holds the size from the last arrange pass; it stays 0×0 until the first arrange.
        /// </summary>
        public static readonly DependencyProperty ViewportExtentProperty = DependencyProperty.Register("ViewportExtent", typeof(Size), typeof(DocumentViewerHostScrollInfoProxyControl), new PropertyMetadata(new Size(0, 0)));

        /// <summary>
        /// Kept as a dependency property so it can be bound; its change callback rewires events and
        /// refreshes the scroll owner.
        /// </summary>
        internal static readonly DependencyProperty IScrollInfoImplementorProperty = DependencyProperty.Register("IScrollInfoImplementor", typeof(IScrollInfoImplementation), typeof(DocumentViewerHostScrollInfoProxyControl), new PropertyMetadata(null, OnIScrollInfoImplementorChanged));

        #endregion Public Dependency Properties

        #region Static constructor

        static DocumentViewerHostScrollInfoProxyControl()
        {
            // Makes the control look up a theme style keyed by its own type, which is where its
            // template comes from.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(DocumentViewerHostScrollInfoProxyControl), new FrameworkPropertyMetadata(typeof(DocumentViewerHostScrollInfoProxyControl)));
        }

        #endregion Static constructor

        #region Public Properties

        [Bindable(true)]
        public FrameworkElement Content
        {
            get { return (FrameworkElement)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DocumentViewerHostScrollInfoProxyControl thisNum = (DocumentViewerHostScrollInfoProxyControl)d;
            // True for any non-null new Content, false once Content is cleared.
            thisNum.SetValue(HasContentPropertyKey, e.NewValue != null);
        }

        [Browsable(false), ReadOnly(true)]
        public bool HasContent
        {
            get { return (bool)GetValue(HasContentProperty); }
        }

        public Size ViewportExtent
        {
            get { return (Size)GetValue(ViewportExtentProperty); }
            set { SetValue(ViewportExtentProperty, value); }
        }

        /// <summary>
        /// Control's base arrange lays out the template root. Its result is returned unchanged and
        /// is also stored, possibly rounded, as ViewportExtent.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            Size arrangeSize = base.ArrangeOverride(arrangeBounds);
            var size = arrangeSize;
            // With UseLayoutRounding on, the stored extent goes through UiUtils.RoundLayoutSize
            // while the returned size stays unrounded, so the stored and returned sizes may
            // differ.
            if (UseLayoutRounding)
            {
                size = UiUtils.RoundLayoutSize(this, size);
            }
            ViewportExtent = size;
            return arrangeSize;
        }

        #endregion Public Properties

        #region IScrollInfo Properties

        internal IScrollInfoImplementation IScrollInfoImplementor
        {
            get
            {
                return (IScrollInfoImplementation)GetValue(IScrollInfoImplementorProperty);
            }
            set
            {
                SetValue(IScrollInfoImplementorProperty, value);
            }
        }

        /// <summary>
        /// When this callback runs, the property already holds the new implementor. When the owner
        /// re-reads through this proxy after InvalidateScrollInfo, it therefore gets the new
        /// object's values.
        /// </summary>
        private static void OnIScrollInfoImplementorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((d as IScrollInfo)?.ScrollOwner)?.InvalidateScrollInfo();
            DocumentViewerHostScrollInfoProxyControl thisNum = (DocumentViewerHostScrollInfoProxyControl)d;
            var oldvalue = (IScrollInfoImplementation)e.OldValue;
            // Unsubscribing the old implementor keeps a replaced object from refreshing this owner
            // through later invalidations.
            if (oldvalue != null)
            {
                oldvalue.ScrollInfoInvalidated -= thisNum.OnScrollInfoInvalidated;
            }
            var newvalue = (IScrollInfoImplementation)e.NewValue;
            // A null new value leaves the proxy with no implementor, so every IScrollInfo member
            // falls back to its default.
            if (newvalue != null)
            {
                newvalue.ScrollInfoInvalidated += thisNum.OnScrollInfoInvalidated;
            }
        }

        /// <summary>
        /// Relays an implementor's invalidation to the ScrollViewer so that it re-reads extent,
        /// viewport and offsets; the call is skipped while no ScrollOwner is set.
        /// </summary>
        private void OnScrollInfoInvalidated(object sender, System.EventArgs e)
        {
            if (ScrollOwner != null)
            {
                ScrollOwner.InvalidateScrollInfo();
            }
        }

        #endregion IScrollInfo Properties

        #region IScrollInfo Members

        /// <summary>
        /// The interface members are implemented explicitly, so they are reachable only through an
        /// IScrollInfo reference. Each setter forwards to the implementor. With none set, the value
        /// is not stored, so it is not applied to an implementor attached later.
        /// </summary>
        bool IScrollInfo.CanHorizontallyScroll
        {
            get
            {
                return IScrollInfoImplementor != null && IScrollInfoImplementor.CanHorizontallyScroll;
            }
            set
            {
                if (IScrollInfoImplementor != null)
                {
                    IScrollInfoImplementor.CanHorizontallyScroll = value;
                }
            }
        }


        bool IScrollInfo.CanVerticallyScroll
        {
            get
            {
                return IScrollInfoImplementor != null && IScrollInfoImplementor.CanVerticallyScroll;
            }
            set
            {
                if (IScrollInfoImplementor != null)
                {
                    IScrollInfoImplementor.CanVerticallyScroll = value;
                }
            }
        }


        /// <summary>
        /// Sizes and offsets read as 0 while no implementor is set, so the owner sees nothing to
        /// scroll.
        /// </summary>
        double IScrollInfo.ExtentHeight
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.ExtentHeight;
                }
                
                return 0;
            }
        }


        double IScrollInfo.ExtentWidth
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.ExtentWidth;
                }
                
                return 0;
            }
        }


        double IScrollInfo.HorizontalOffset
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.HorizontalOffset;
                }
                
                return 0;
            }
        }


        /// <summary>
        /// Line, page and mouse-wheel commands do nothing without an implementor.
        /// </summary>
        void IScrollInfo.LineDown()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.LineDown();
            }
        }


        void IScrollInfo.LineLeft()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.LineLeft();
            }
        }


        void IScrollInfo.LineRight()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.LineRight();
            }
        }


        void IScrollInfo.LineUp()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.LineUp();
            }
        }


        /// <summary>
        /// Without an implementor, no rectangle can be brought into view and Rect.Empty is
        /// returned.
        /// </summary>
        Rect IScrollInfo.MakeVisible(Visual visual, Rect rectangle)
        {
            if (IScrollInfoImplementor != null)
            {
                return IScrollInfoImplementor.MakeVisible(visual, rectangle);
            }
            
            return Rect.Empty;
        }


        void IScrollInfo.MouseWheelDown()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.MouseWheelDown();
            }
        }


        void IScrollInfo.MouseWheelLeft()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.MouseWheelLeft();
            }
        }


        void IScrollInfo.MouseWheelRight()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.MouseWheelRight();
            }
        }


        void IScrollInfo.MouseWheelUp()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.MouseWheelUp();
            }
        }


        void IScrollInfo.PageDown()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.PageDown();
            }
        }


        void IScrollInfo.PageLeft()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.PageLeft();
            }
        }


        void IScrollInfo.PageRight()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.PageRight();
            }
        }


        void IScrollInfo.PageUp()
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.PageUp();
            }
        }

        /// <summary>
        /// A plain auto-property that the scrolling host assigns. Both invalidation paths above
        /// check it for null before use.
        /// </summary>
        public ScrollViewer ScrollOwner { get; set; }

        /// <summary>
        /// Offsets are passed through here as given, without clamping.
        /// </summary>
        void IScrollInfo.SetHorizontalOffset(double offset)
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.SetHorizontalOffset(offset);
            }
        }


        void IScrollInfo.SetVerticalOffset(double offset)
        {
            if (IScrollInfoImplementor != null)
            {
                IScrollInfoImplementor.SetVerticalOffset(offset);
            }
        }


        double IScrollInfo.VerticalOffset
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.VerticalOffset;
                }
                
                return 0;
            }
        }


        double IScrollInfo.ViewportHeight
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.ViewportHeight;
                }
                
                return 0;
            }
        }


        double IScrollInfo.ViewportWidth
        {
            get
            {
                if (IScrollInfoImplementor != null)
                {
                    return IScrollInfoImplementor.ViewportWidth;
                }
                
                return 0;
            }
        }


        #endregion IScrollInfo Members

        #region Protected overridden methods

        /// <summary>
        /// Called before the KeyDown event occurs. 
        /// </summary>
        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Called before the KeyUp event occurs.
        /// </summary>
        protected override void OnKeyUp(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }


        #endregion Protected overridden methods

        #region Public overridden methods

        /// <summary>
        /// Identifies this item
        /// </summary>
        /// <returns>A string with this item's type, its hash code and its name.</returns>
        public override string ToString()
        {
            // The hash code is formatted as eight hex digits: a hash of 255 gives "<base ToString>
            // - #000000FF - <Name>".
            return string.Format("{0} - #{1:X8} - {2}".NlsNeutral(), base.ToString(), GetHashCode(), Name);
        }
        #endregion Public overridden methods
    }
}
