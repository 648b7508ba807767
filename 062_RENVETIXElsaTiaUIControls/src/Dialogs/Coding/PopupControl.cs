/*
 * A Popup whose only child is a ContentPresenter bound back to this control. Content assigned in
 * XAML goes to RootVisual, which the presenter shows through ContentTemplate and which is also
 * registered as a logical child. The control also acts on its DataContext, which is expected to be
 * a PopupControlViewModel. When keyboard focus leaves the popup, it closes the popup through the
 * view model and stores the popup-to-child offset there. When the mouse leaves, it clears
 * PopupOpen.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;

namespace RENVETIX.ElsaTia.UI.Controls.Dialogs.Coding
{
    /// <summary>
    /// Makes XAML element content set RootVisual, not the Popup's Child, which the constructor has
    /// already taken.
    /// </summary>
    [ContentProperty("RootVisual")]
    [DefaultProperty(nameof(RootVisual))]
    public class PopupControl : Popup
    {
        public static readonly DependencyProperty OwnerElementProperty =
            DependencyProperty.Register(nameof(OwnerElement), typeof(FrameworkElement), typeof(PopupControl),
                new PropertyMetadata(null));
        public static readonly DependencyProperty RootVisualProperty = DependencyProperty.Register(
            nameof(RootVisual), typeof(UIElement), typeof(PopupControl), new PropertyMetadata(null, RootVisualChanged));

        public static readonly DependencyProperty ContentTemplateProperty =
            DependencyProperty.Register(nameof(ContentTemplate), typeof(DataTemplate),
                typeof(PopupControl), new PropertyMetadata(null));

        /// <summary>
        /// Points the default style lookup at a style keyed by this type, not at the Popup style.
        /// </summary>
        static PopupControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(PopupControl),
                new FrameworkPropertyMetadata(typeof(PopupControl)));
        }

        /// <summary>
        /// The bindings use this control as their source, so changes to RootVisual or
        /// ContentTemplate reach the presenter without any DataContext. Replacing Child afterwards
        /// would break that link.
        /// </summary>
        public PopupControl()
        {
            var presenter = new ContentPresenter();
            var binding = new Binding(nameof(RootVisual)) { Mode = BindingMode.OneWay, Source = this };
            BindingOperations.SetBinding(presenter, ContentPresenter.ContentProperty, binding);
            binding = new Binding(nameof(ContentTemplate)) { Mode = BindingMode.OneWay, Source = this };
            BindingOperations.SetBinding(presenter, ContentPresenter.ContentTemplateProperty, binding);
            Child = presenter;
        }

        public FrameworkElement OwnerElement
        {
            get => (FrameworkElement)GetValue(OwnerElementProperty);
            set => SetValue(OwnerElementProperty, value);
        }

        public UIElement RootVisual
        {
            get => (UIElement)GetValue(RootVisualProperty);
            set => SetValue(RootVisualProperty, value);
        }
        

        static void RootVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
            => ((PopupControl)d).RootVisualChanged((UIElement)e.OldValue, (UIElement)e.NewValue);

        /// <summary>
        /// Keeps the logical tree in step with RootVisual: the old element is detached before the
        /// new one is attached, so an element is never left registered as a logical child after it
        /// has been replaced.
        /// </summary>
        void RootVisualChanged(UIElement oldValue, UIElement newValue)
        {
            if (oldValue != null)
                RemoveLogicalChild(oldValue);
            if (newValue != null)
                AddLogicalChild(newValue);
        }

        /// <summary>
        /// When RootVisual is set, the enumeration yields two items, the presenter and RootVisual,
        /// matching the AddLogicalChild call above. Otherwise the base children are used.
        /// </summary>
        protected override IEnumerator LogicalChildren
        {
            get
            {
                var item = RootVisual;
                if (item == null)
                    return base.LogicalChildren;
                return new object[2] { Child, RootVisual }.GetEnumerator();
            }
        }

        public DataTemplate ContentTemplate
        {
            get => (DataTemplate)GetValue(ContentTemplateProperty);
            set => SetValue(ContentTemplateProperty, value);
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Reacts only when focus has just left the popup, not when it arrives.
            if (e.Property == IsKeyboardFocusWithinProperty && !IsKeyboardFocusWithin)
            {
                var viewModel = DataContext as PopupControlViewModel;
                // Both must be on screen for the translation; otherwise the last offset is kept.
                var onScreen = PresentationSource.FromVisual(this) != null && PresentationSource.FromVisual(Child) != null;
                // Maps the popup's origin into the child's coordinates. For example, a popup
                // origin at screen point (100,50) and a child origin at (110,60) give (-10,-10).
                var keyboardFocusPoint = onScreen ? Child.PointFromScreen(PointToScreen(new Point(0, 0))) : default;
                // The popup is closed before the offsets are stored, so the stored values are the
                // ones measured just before closing.
                viewModel.PopupKeybordWithinChanged();
                if (onScreen)
                {
                    viewModel.XDiffBetweenChildAndPopup = keyboardFocusPoint.X;
                    viewModel.YDiffBetweenChildAndPopup = keyboardFocusPoint.Y;
                }
            }

            // Fires only on a true to false change of IsMouseOver, that is, when the pointer
            // leaves. It closes the popup without going through PopupKeybordWithinChanged.
            if (e.Property == IsMouseOverProperty && (bool)e.OldValue && !(bool)e.NewValue)
            {
                var viewModel = DataContext as PopupControlViewModel;
                viewModel.PopupOpen = false;
            }
        }
    }
}
