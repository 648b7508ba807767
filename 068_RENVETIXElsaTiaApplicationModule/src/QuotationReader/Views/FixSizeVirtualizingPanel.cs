/*
 * Lays out a vertical list of equal-height item containers and realizes only those in the current
 * viewport, acting as its own IScrollInfo for the owning ScrollViewer. Each measure pass refreshes
 * the extent and viewport, computes the visible index range from the vertical offset, generates
 * the missing containers in order, and removes containers outside the range. Arrange places each
 * realized child at its absolute position, item index times ChildHeight. The RenderTransform then
 * shifts the whole panel up by the offset so those children land in view. Scroll commands all end
 * in SetVerticalOffset, which clamps the offset, moves the transform and requests a new measure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

public class FixSizeVirtualizingPanel : VirtualizingPanel, IScrollInfo
{
    /// <summary>
    /// _extent and _viewport are written only by UpdateScrollInfo, and _offset.Y only by
    /// SetVerticalOffset; the offset drives both the visible range and the transform.
    /// </summary>
    private Size _extent = new Size(0, 0);
    private ScrollViewer _owner;
    private Size _viewport = new Size(0, 0);
    private bool _canHScroll;
    private bool _canVScroll;
    private Point _offset;

    public double ChildHeight { get => (double)GetValue(ChildHeightProperty); set => SetValue(ChildHeightProperty, value); }

    /// <summary>
    /// The default is 200, and every item is assumed to be exactly this tall. Because the property
    /// affects measure and arrange, changing it recomputes the visible range and the child
    /// positions.
    /// </summary>
    public static readonly DependencyProperty ChildHeightProperty =
        DependencyProperty.Register(nameof(ChildHeight), typeof(double), typeof(FixSizeVirtualizingPanel),
            new FrameworkPropertyMetadata(200d, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange));

    /// <summary>
    /// Translating by minus the offset is what scrolls the view: children stay arranged at absolute
    /// positions and the whole panel moves up.
    /// </summary>
    private readonly TranslateTransform VerticalTransform = new TranslateTransform();

    public FixSizeVirtualizingPanel()
    {
        RenderTransform = VerticalTransform;
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        // Scroll info is refreshed first so the visible range below uses the current viewport
        // height.
        UpdateScrollInfo(availableSize);

        GetVisibleRange(out var firstVisibleItemIndex, out var lastVisibleItemIndex);

        UIElementCollection internalChildren = this.InternalChildren;
        IItemContainerGenerator generator = base.ItemContainerGenerator;
        if (generator == null)
        {
            return availableSize;
        }

        // The generator position of the first visible item is either an already realized child
        // (Offset 0, at Index) or a gap just after realized child Index, in which case insertion
        // starts at Index + 1.
        GeneratorPosition posStartGenerating = generator.GeneratorPositionFromIndex(firstVisibleItemIndex);
        int childIndex = posStartGenerating.Offset == 0 ? posStartGenerating.Index : posStartGenerating.Index + 1;
        // Passing true for allowStartAtRealizedItem lets generation start on an item that already
        // has a container, so GenerateNext returns it with newlyRealized false instead of skipping
        // it.
        using (generator.StartAt(posStartGenerating, GeneratorDirection.Forward, true))
        {
            for (var itemIndex = firstVisibleItemIndex; itemIndex <= lastVisibleItemIndex; itemIndex++)
            {
                var childSize = new Size(availableSize.Width, ChildHeight);
                var newlyRealized = false;

                var child = generator.GenerateNext(out newlyRealized) as UIElement;
                // A new container goes into InternalChildren at the slot that keeps children in
                // item order, which ArrangeOverride and CleanUpItems rely on when they map child i
                // back to an item index.
                if (newlyRealized)
                {
                    // Figure out if we need to insert the child at the end or somewhere in the middle
                    if (childIndex >= internalChildren.Count)
                    {
                        child.Measure(childSize);
                        this.AddInternalChild((UIElement)child);
                    }
                    else
                    {
                        this.InsertInternalChild(childIndex, (UIElement)child);
                    }

                    generator.PrepareItemContainer((DependencyObject)child);
                }
                else
                {
                    // The child has already been created, let's be sure it's measured
                    child.Measure(childSize);
                }

                childIndex++;
            }
        }
        // Containers outside the range are discarded only after the visible range is realized.
        // With offset 450, viewport 300 and ChildHeight 200, items 2 and 3 stay and the rest are
        // removed.
        CleanUpItems(firstVisibleItemIndex, lastVisibleItemIndex);

        // Update the child extent
        var scrollOwner = ItemsControl.GetItemsOwner((DependencyObject)this);
        var itemCount = scrollOwner.HasItems ? ((System.Windows.Data.CollectionView)scrollOwner.Items).Count : 0;
        var extent = new Size(availableSize.Width, itemCount * ChildHeight);

        return availableSize;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        var generator = base.ItemContainerGenerator as IItemContainerGenerator;
        var childSize = new Size(finalSize.Width, ChildHeight);
        UpdateScrollInfo(finalSize);
        // Child i is the i-th realized container, so GeneratorPosition (i, 0) resolves it to its
        // item index.
        for (int i = 0; i < base.Children.Count; i++)
        {
            UIElement child = base.Children[i];
            GeneratorPosition position = new GeneratorPosition(i, 0);
            var itemIndex = generator.IndexFromGeneratorPosition(position);
            ArrangeChild(itemIndex, child, childSize);
        }

        var extent = new Size(finalSize.Width, childSize.Height * Children.Count);
        return finalSize;
    }

    private void ArrangeChild(int itemIndex, UIElement child, Size finalSize)
    {
        // This is the position within the full list: item 3 with height 200 sits at y 600, and the
        // panel's transform moves it into view.
        var actualChildPositionY = itemIndex * finalSize.Height;

        child.Arrange(new Rect(0, actualChildPositionY, finalSize.Width, finalSize.Height));
    }

    /// <summary>
    /// Worked example: offset 450, viewport 300 and height 200 give first = floor(2.25) = 2 and
    /// last = ceil(3.75) - 1 = 3. The last index is clamped to itemCount - 1, so with no items it
    /// becomes -1 and the measure loop generates nothing. Without an items owner no clamping
    /// happens.
    /// </summary>
    private void GetVisibleRange(out int firstVisibleItemIndex, out int lastVisibleItemIndex)
    {
        firstVisibleItemIndex = (int)Math.Floor(_offset.Y / ChildHeight);
        lastVisibleItemIndex = (int)Math.Ceiling((_offset.Y + _viewport.Height) / ChildHeight) - 1;

        var itemsOwner = ItemsControl.GetItemsOwner((DependencyObject)this);
        if (itemsOwner == null)
            return;

        var itemCount = itemsOwner.HasItems ? ((System.Windows.Data.CollectionView)itemsOwner.Items).Count : 0;
        if (lastVisibleItemIndex >= itemCount)
        {
            lastVisibleItemIndex = itemCount - 1;
        }
    }

    private void CleanUpItems(int minDesiredGenerated, int maxDesiredGenerated)
    {
        UIElementCollection children = this.InternalChildren;
        IItemContainerGenerator generator = base.ItemContainerGenerator;

        // Walks backwards so that removing child i does not shift the positions of children not
        // yet checked. Each out-of-range container is removed from both the generator and
        // InternalChildren.
        for (int i = children.Count - 1; i >= 0; i--)
        {
            GeneratorPosition childGeneratorPos = new GeneratorPosition(i, 0);
            int itemIndex = generator.IndexFromGeneratorPosition(childGeneratorPos);
            if (itemIndex < minDesiredGenerated || itemIndex > maxDesiredGenerated)
            {
                generator.Remove(childGeneratorPos, 1);
                this.RemoveInternalChildRange(i, 1);
            }
        }
    }

    /// <summary>
    /// Extent height is the item count times ChildHeight, and the viewport is the whole size given
    /// to the panel. The ScrollViewer is told to re-read scroll info only when one of them actually
    /// changes.
    /// </summary>
    private void UpdateScrollInfo(Size availableSize)
    {
        var itemsOwner = ItemsControl.GetItemsOwner((DependencyObject)this);
        if (itemsOwner == null)
            return;
        var itemCount = itemsOwner.HasItems ? ((System.Windows.Data.CollectionView)itemsOwner.Items).Count : 0;

        var extent = CalculateExtent(availableSize, itemCount);
        if (extent != _extent)
        {
            _extent = extent;
            if (_owner != null)
                _owner.InvalidateScrollInfo();
        }

        if (availableSize != _viewport)
        {
            _viewport = availableSize;
            if (_owner != null)
                _owner.InvalidateScrollInfo();
        }
    }

    private Size CalculateExtent(Size availableSize, int itemCount)
    {
        var extent = new Size(availableSize.Width, itemCount * ChildHeight);
        return extent;
    }

    #region IScrollInfo Members

    public bool CanVerticallyScroll
    {
        get => _canVScroll;
        set => _canVScroll = value;
    }

    public bool CanHorizontallyScroll
    {
        get => _canHScroll;
        set => _canHScroll = value;
    }

    public double ExtentWidth => _extent.Width;

    public double ExtentHeight => _extent.Height;

    public double ViewportWidth => _viewport.Width;

    public double ViewportHeight => _viewport.Height;

    public double HorizontalOffset => _offset.X;

    public double VerticalOffset => _offset.Y;

    public ScrollViewer ScrollOwner
    {
        get => _owner;
        set => _owner = value;
    }

    /// <summary>
    /// Line steps move 10 units and wheel steps move 16. All of them go through SetVerticalOffset,
    /// so they are clamped there.
    /// </summary>
    public void LineUp()
    {
        SetVerticalOffset(VerticalOffset - 10);
    }

    public void LineDown()
    {
        SetVerticalOffset(VerticalOffset + 10);
    }

    public void LineLeft()
    {
    }

    public void LineRight()
    {
    }

    public Rect MakeVisible(Visual visual, Rect rectangle)
    {
        return new Rect();
    }

    public void MouseWheelUp()
    {
        SetVerticalOffset(VerticalOffset - 16);
    }

    public void MouseWheelDown()
    {
        SetVerticalOffset(VerticalOffset + 16);
    }

    public void MouseWheelLeft()
    {
    }

    public void MouseWheelRight()
    {
    }

    /// <summary>
    /// Pages move by one viewport height.
    /// </summary>
    public void PageUp()
    {
        SetVerticalOffset(VerticalOffset - _viewport.Height);
    }

    public void PageDown()
    {
        SetVerticalOffset(VerticalOffset + _viewport.Height);
    }

    public void PageLeft()
    {
    }

    public void PageRight()
    {
    }

    public void SetHorizontalOffset(double offset)
    {
    }

    /// <summary>
    /// Clamps the offset to [0, extent - viewport]; a negative offset, or content that fits in the
    /// viewport, gives 0. Example: extent 1000, viewport 300 and a request of 800 give 700. After
    /// the transform has moved, the measure invalidation realizes the items for the new range.
    /// </summary>
    public void SetVerticalOffset(double offset)
    {
        if (offset < 0 || _viewport.Height >= _extent.Height)
        {
            offset = 0;
        }
        else
        {
            if (offset + _viewport.Height >= _extent.Height)
            {
                offset = _extent.Height - _viewport.Height;
            }
        }

        _offset.Y = offset;

        if (_owner != null)
            _owner.InvalidateScrollInfo();
        VerticalTransform.Y = -offset;
        InvalidateMeasure();
    }

    #endregion IScrollInfo Members
}
