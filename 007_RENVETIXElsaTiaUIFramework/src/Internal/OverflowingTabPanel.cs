/*
 * Tab panel that lays out visible children in one row and tracks which of them fall outside the
 * width. MeasureOverride sums natural widths, finds the first visible child that overflows and
 * sets HasOverflowingItems. ArrangeOverride then shifts the row left so the selected tab stays in
 * view. It places each child, stores each child's rectangle for the next pass, and publishes the
 * clipped items through OverflowingItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    /// <summary>
    /// Arranges its children horizontally until the available width is exhausted. 
    /// Then, every element that would be outside the available space is made visible
    /// via an element that is temporarily placed in the Overflowing area.
    /// </summary>
    internal class OverflowingTabPanel : Panel
    {
        /// <summary>
        /// Backing list behind the read-only OverflowingItems wrapper; it is only changed in place
        /// so the wrapper stays the same instance.
        /// </summary>
        private readonly ObservableCollection<object> _OverflowingItems;
        private static readonly DependencyPropertyKey OverflowingItemsPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(OverflowingItems), typeof(ReadOnlyObservableCollection<object>), typeof(OverflowingTabPanel), new PropertyMetadata(null));
        public static readonly DependencyProperty OverflowingItemsProperty = OverflowingItemsPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey HasOverflowingItemsPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(HasOverflowingItems), typeof(bool), typeof(OverflowingTabPanel), new PropertyMetadata(false));
        public static readonly DependencyProperty HasOverflowingItemsProperty = HasOverflowingItemsPropertyKey.DependencyProperty;

        private double RowHeight;

        /// <summary>
        /// Attached per child and registered with owner UIElement; it remembers each child's last
        /// arranged rectangle so the next arrange can keep the selected tab where it was.
        /// </summary>
        public static readonly DependencyProperty LastArrangeRectangleProperty =
            DependencyProperty.RegisterAttached("LastArrangeRectangle".NlsNeutral(), typeof(Rect), typeof(UIElement), new PropertyMetadata(Rect.Empty));
        
        static OverflowingTabPanel()
        {
            // Tab moves focus into the panel once, and arrow keys cycle between the tabs inside
            // it.
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(OverflowingTabPanel), new FrameworkPropertyMetadata(KeyboardNavigationMode.Once));
            KeyboardNavigation.DirectionalNavigationProperty.OverrideMetadata(typeof(OverflowingTabPanel), new FrameworkPropertyMetadata(KeyboardNavigationMode.Cycle));
        }

        private int OverflowingChildIndex = -1; //-1 for no overflowing children (i.e. if there's no overflowing space)

        public OverflowingTabPanel()
        {
            _OverflowingItems = new ObservableCollection<object>();
            this.SetValue(OverflowingItemsPropertyKey, new ReadOnlyObservableCollection<object>(_OverflowingItems));
        }

        public ReadOnlyObservableCollection<object> OverflowingItems
        {
            get { return (ReadOnlyObservableCollection<object>)this.GetValue(OverflowingItemsProperty); }
        }

        public bool HasOverflowingItems
        {
            get { return (bool)this.GetValue(HasOverflowingItemsProperty); }
        }

        #region base overrides
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            this.ArrangeHorizontal(arrangeSize);
            return arrangeSize;
        }

        private void ArrangeHorizontal(Size arrangeSize)
        {
            double startOffset = 0; //this is where the next child will begin (x-coordinate)
            UIElementCollection children = this.InternalChildren;

            // Only when measuring found an overflow does the row get shifted; otherwise children
            // start at 0.
            if (this.OverflowingChildIndex != -1)
            {
                //arrange up till the active tab
                Rect nextRect = Rect.Empty;
                int lastVisibleIndex = -1;
                for (int i = 0; i < children.Count; i++)
                {
                    UIElement child = children[i];
                    if ((child.Visibility != Visibility.Collapsed) && child is TabItem && ((TabItem)child).IsSelected)
                    {
                        lastVisibleIndex = i;
                        nextRect = OverflowingTabPanel.GetLastArrangeRectangle(child);
                        break;
                    }
                }

                if (lastVisibleIndex != -1)
                {
                    // If the selected tab was last arranged fully inside the panel (Left strictly
                    // above 0), it keeps that position so the row doesn't jump.
                    if (nextRect != Rect.Empty && nextRect.Right < arrangeSize.Width && nextRect.Left > 0)
                    {
                        startOffset = nextRect.Left;
                    }
                    else
                    {
                        // Otherwise the selected tab is right-aligned. Example: width 300,
                        // selected tab 80 gives start 220. Three preceding tabs of 100 each bring
                        // it to -80, so the first tab is cut off and the selected tab ends at 300.
                        double activeTabWidth = Math.Max(children[lastVisibleIndex].DesiredSize.Width, 0);
                        if (activeTabWidth <= arrangeSize.Width)
                        {
                            startOffset = arrangeSize.Width - activeTabWidth;
                        }
                        else
                        {
                            startOffset = 0;
                        }
                    }


                    for (int i = 0; i < lastVisibleIndex; i++)
                    {
                        UIElement child = children[i];
                        if (child.Visibility != Visibility.Collapsed)
                        {
                            startOffset -= Math.Max(child.DesiredSize.Width, 0);
                        }
                    }

                    // Capping at 0 prevents a gap on the left when the preceding tabs are narrower
                    // than the space before the selected tab.
                    startOffset = Math.Min(startOffset, 0);
                }
            }

            List<UIElement> overflowingElements = new List<UIElement>();
            //arrange the children within the margin
            for (int i = 0; i < children.Count; i++)
            {
                UIElement child = children[i];

                if (child.Visibility != Visibility.Collapsed)
                {
                    startOffset = this.ArrangeChild(child, startOffset, arrangeSize.Width, arrangeSize.Height, overflowingElements);
                }
            }

            this.SetOverflowingElements(overflowingElements);
        }

        protected virtual void SetOverflowingElements(IEnumerable<UIElement> elements)
        {
            ItemsControl owner = ItemsControl.GetItemsOwner(this);
            List<object> elementItems;
            if (owner == null)
            {
                elementItems = new List<object>(elements);
            }
            else
            {
                // When the panel hosts an ItemsControl's items, containers are mapped to their
                // data items; otherwise the elements themselves are listed.
                elementItems = new List<object>(elements.Select(elem => owner.ItemContainerGenerator.ItemFromContainer(elem)));
            }

            // Cleared and refilled in place so views bound to the wrapper receive change
            // notifications.
            this._OverflowingItems.Clear();
            foreach (object element in elementItems)
            {
                this._OverflowingItems.Add(element);
            }
        }

        private double ArrangeChild(UIElement child, double startOffset, double maxWidth, double maxHeight, List<UIElement> overflowingElements)
        {
            double width = Math.Max(child.DesiredSize.Width, 0);
            // Stretch controls get the full height; other children get the tallest child height
            // found in MeasureOverride.
            double height = child is Control && ((Control)child).VerticalAlignment == VerticalAlignment.Stretch ? maxHeight : RowHeight;
            Rect finalRect = new Rect(startOffset, 0, width, height);
            child.Arrange(finalRect);
            SetLastArrangeRectangle(child, finalRect);

            // A child overflows if it starts left of 0 or ends more than half a pixel past the
            // width. Example: width 300, start 250, width 50.4 ends at 300.4, so it still counts
            // as fitting.
            if (startOffset < 0 || startOffset + width - 0.5 > maxWidth)
            {
                overflowingElements.Add(child);
            }

            return startOffset + width;
        }

        public static Rect GetLastArrangeRectangle(UIElement obj)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            return (Rect)obj.GetValue(OverflowingTabPanel.LastArrangeRectangleProperty);
        }

        public static void SetLastArrangeRectangle(UIElement obj, Rect value)
        {
            Contract.RequiresNotNull(obj, nameof(obj));
            obj.SetValue(OverflowingTabPanel.LastArrangeRectangleProperty, value);
        }

        /// <summary>
        /// Counts only visible children; OverflowingChildIndex is the index, among them, of the
        /// first child where the running width exceeds the constraint.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            Size desiredSize = new Size();

            OverflowingChildIndex = -1;
            RowHeight = 0;
            double totalDesiredWidth = 0;
            //measure all the children
            int index = 0;
            foreach (UIElement child in this.InternalChildren)
            {
                if (child.Visibility != Visibility.Collapsed)
                {
                    // Infinite width lets each child report its natural width, so the sum reveals
                    // overflow.
                    Size constraintClone = new Size(double.PositiveInfinity, constraint.Height);
                    child.Measure(constraintClone);

                    var childDesiredSize = child.DesiredSize;
                    if (RowHeight < childDesiredSize.Height)
                        RowHeight = childDesiredSize.Height;

                    totalDesiredWidth += childDesiredSize.Width;

                    if (totalDesiredWidth > constraint.Width && OverflowingChildIndex == -1)
                    {
                        OverflowingChildIndex = index;
                    }

                    index++;
                }
            }

            desiredSize.Height = RowHeight;
            // The desired width is the total when it fits, and otherwise is capped at the
            // available width.
            if (double.IsInfinity(desiredSize.Width) || OverflowingTabPanel.IsNaN(desiredSize.Width) || totalDesiredWidth < constraint.Width)
                desiredSize.Width = totalDesiredWidth;
            else
                desiredSize.Width = constraint.Width;

            this.SetHasOverflowingItems(OverflowingChildIndex != -1);

            return desiredSize;
        }

        protected virtual void SetHasOverflowingItems(bool hasOverflowingItems)
        {
            this.SetValue(OverflowingTabPanel.HasOverflowingItemsPropertyKey, hasOverflowingItems);
        }

        public bool ReturnNullLayoutClip { get; set; }
        /// <summary>
        /// The result is always the full render rectangle unless ReturnNullLayoutClip is set, in
        /// which case there is no clip.
        /// </summary>
        protected override Geometry GetLayoutClip(Size layoutSlotSize)
        {
            if (this.ReturnNullLayoutClip)
                return null;

            var result = base.GetLayoutClip(layoutSlotSize);
            // PRISM has a problem that removes the close button, so just return a default layout

            return new RectangleGeometry(new Rect(RenderSize));

        }
        #endregion
        #region helper methods
        /// <summary>
        /// Reads the raw bits of the double: per IEEE 754, a value is NaN when all exponent bits
        /// are set and the mantissa is nonzero. The exponent mask includes the sign bit, so both
        /// signs are compared.
        /// </summary>
        private static bool IsNaN(double value)
        {
            NanUnion t = new NanUnion();
            t.DoubleValue = value;

            ulong exp = t.UintValue & 0xfff0000000000000;
            ulong man = t.UintValue & 0x000fffffffffffff;

            return (exp == 0x7ff0000000000000 || exp == 0xfff0000000000000) && (man != 0);
        }

        /// <summary>
        /// Both fields share offset 0, so writing the double and reading the ulong gives its bit
        /// pattern.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct NanUnion
        {
            [FieldOffset(0)]
            internal double DoubleValue;
            [FieldOffset(0)]
            internal UInt64 UintValue;
        }
        #endregion
    }
}
