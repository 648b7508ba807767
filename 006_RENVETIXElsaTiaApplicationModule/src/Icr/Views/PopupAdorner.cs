/*
 * Overlays an adorned element with a semi-transparent grey panel that holds a child element inside
 * 30 pixels of padding. A mouse press on the panel itself, not on the child, raises RequestHide,
 * and hosts handle that event. HideAdorner detaches the child and the panel. UI service and
 * session lookups are passed through to the adorned element when it provides them.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Analysis.Icr.Views
{
    public class PopupAdorner : Adorner, IProjectUiSessionAwareItem, IUiServiceHost
    {
        /// <summary>
        /// The single visual and logical child, created in the constructor.
        /// </summary>
        private Border ChildBorder;

        public PopupAdorner(UIElement adornedElement, FrameworkElement childElement)
            : base(adornedElement)
        {
            RENVETIX.ElsaTia.Common.Contract.RequiresNotNull(childElement, nameof(childElement));

            Border border = new Border();
            // Alpha 64 of 255 makes the grey backdrop mostly transparent, so the adorned content
            // shows through.
            border.Background = new SolidColorBrush(Color.FromArgb(64, 128, 128, 128));
            border.Padding = new Thickness(30);
            border.Child = childElement;
            border.MouseDown += new MouseButtonEventHandler(Border_MouseDown);
            ChildBorder = border;

            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;

            AddLogicalChild(ChildBorder);
            AddVisualChild(ChildBorder);
        }

        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Presses that start inside the child bubble up with another OriginalSource and are
            // ignored, so only clicks on the padding or backdrop ask to hide.
            if (e.OriginalSource != ChildBorder)
                return;

            RequestHide?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler RequestHide;


        /// <summary>
        /// Lets code outside the class raise RequestHide, just as a backdrop click does.
        /// </summary>
        public void OnRequestHide()
        {
            RequestHide?.Invoke(this, EventArgs.Empty);
        }

        public void HideAdorner()
        {
            // A null Child marks the adorner as already hidden, so repeated calls do nothing.
            if (ChildBorder.Child is null)
            {
                return;
            }

            ChildBorder.Child = null;
            RemoveLogicalChild(ChildBorder);
            RemoveVisualChild(ChildBorder);
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override IEnumerator LogicalChildren
        {
            get { return new FrameworkElement[] { ChildBorder }.GetEnumerator(); }
        }

        IUiService IUiServiceHost.UiService
        {
            get
            {
                // Null when the adorned element is not an IUiServiceHost.
                return (AdornedElement as IUiServiceHost)?.UiService;
            }
        }

        ProjectUiSession IProjectUiSessionAwareItem.Session
        {
            get
            {
                // Null when the adorned element does not carry a session.
                return (AdornedElement as IProjectUiSessionAwareItem)?.Session;
            }
        }

        protected override Visual GetVisualChild(int index)
        {
            // Every index maps to the one border.
            return ChildBorder;
        }

        protected override Size MeasureOverride(Size constraint)
        {
            ChildBorder.Measure(constraint);
            base.MeasureOverride(constraint);
            // Returns the full constraint, so the adorner claims all the space offered, not the
            // border's desired size.
            return constraint;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // The border is stretched over the full arranged area, so the backdrop covers the
            // whole adorned element.
            ChildBorder.Arrange(new Rect(new Point(0, 0), finalSize));
            return base.ArrangeOverride(finalSize);
        }
    }
}
