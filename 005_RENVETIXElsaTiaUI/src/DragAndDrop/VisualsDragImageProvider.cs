/*
 * Builds the drag feedback from snapshots of existing framework elements. Every constructor ends
 * in the one taking (element, viewbox) pairs, which drops null elements; the size limits come from
 * the base provider unless an overload that takes them overwrites them. GetVisualFeedbackContent
 * stacks one rectangle per element, each painted by GetVisualForElement with a VisualBrush of that
 * element. When more than one item is counted, it lays a count badge over the stack.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.UI.DragAndDrop;

public class VisualsDragImageProvider : DragImageProvider
{
    /// <summary>
    /// Covers the whole element in relative units; elements given without a rectangle get this
    /// viewbox and are drawn at full size.
    /// </summary>
    public static readonly Rect DefaultViewbox = new(0, 0, 1, 1);
    
    private readonly (FrameworkElement element, Rect viewbox)[] Elements;

    public VisualsDragImageProvider(params FrameworkElement[] elements) : this(elements as IEnumerable<FrameworkElement>)
    {
    }

    public VisualsDragImageProvider(double maxWidth, double maxHeight, params FrameworkElement[] elements) :
        this(elements as IEnumerable<FrameworkElement>)
    {
        _MaxWidth  = maxWidth;
        _MaxHeight = maxHeight;
    }

    public VisualsDragImageProvider(IEnumerable<FrameworkElement>? elements) :
        this(elements?.Select(elem => (elem, DefaultViewbox)))
    {
    }

    public VisualsDragImageProvider(double maxWidth, double maxHeight, IEnumerable<FrameworkElement>? elements) :
        this(elements)
    {
        _MaxWidth  = maxWidth;
        _MaxHeight = maxHeight;
    }

    public VisualsDragImageProvider(params (FrameworkElement, Rect)[] elements) :
        this(elements as IEnumerable<(FrameworkElement, Rect)>)
    {
    }

    public VisualsDragImageProvider(double maxWidth, double maxHeight, params (FrameworkElement, Rect)[] elements) :
        this(elements as IEnumerable<(FrameworkElement, Rect)>)
    {
        _MaxWidth  = maxWidth;
        _MaxHeight = maxHeight;
    }

    public VisualsDragImageProvider(IEnumerable<(FrameworkElement, Rect)>? elements)
    {
        Elements = (elements ?? Array.Empty<(FrameworkElement, Rect)>()).Where(tuple => tuple.Item1 != null)
                                                                        .ToArray();

        // base. reads the base provider's limits, because the overrides would return these fields,
        // which are still zero at this point.
        _MaxWidth  = base.MaxWidth;
        _MaxHeight = base.MaxHeight;
    }

    public VisualsDragImageProvider(double maxWidth, double maxHeight, IEnumerable<(FrameworkElement, Rect)>? elements) :
        this(elements)
    {
        _MaxWidth  = maxWidth;
        _MaxHeight = maxHeight;
    }

    private readonly double _MaxWidth;

    public override double MaxWidth => _MaxWidth;

    private readonly double _MaxHeight;

    public override double MaxHeight => _MaxHeight;

    /// <summary>
    /// When 0, the badge shows the number of elements; any other value is shown instead, so 1 hides
    /// the badge even with several elements.
    /// </summary>
    public int ElementCountIndicator { get; set; }

    public override object? GetVisualFeedbackContent()
    {
        int elementCount = ElementCountIndicator == 0 ? Elements.Length : ElementCountIndicator;

        // Returns nothing only when there are no elements and no count. With no elements but an
        // indicator of 3, the grid holds just the badge.
        if (Elements.Length == 0 && elementCount == 0)
        {
            return null;
        }

        Grid grid = new Grid
        {
            MaxWidth  = MaxWidth,
            MaxHeight = MaxHeight
            ,
        };

        if (Elements.Length > 0)
        {
            var panel = new StackPanel
            {
                Margin      = new Thickness(0, 10, 0, 0),
                Orientation = Orientation.Vertical
            };

            for (int i = 0; i < Elements.Length; i++)
            {
                UIElement visual = GetVisualForElement(i);
                panel.Children.Add(visual);
            }
            
            SetDragEffects(panel);
            grid.Children.Add(panel);
        }
        
        // With 1 element and no indicator, no badge appears; with 3 elements it reads 3. The badge
        // shares the grid cell with the stack, centred, and takes its foreground from the default
        // background brush resource and its background from the default foreground one.
        if (elementCount > 1)
        {
            var dragIndicator = new TextBlock
            {
                Text                = elementCount.ToString(),
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment   = VerticalAlignment.Center,
                Padding             = new Thickness(5),
            };
            dragIndicator.SetResourceReference(TextBlock.ForegroundProperty, "DefaultBackgroundBrush".NlsNeutral());
            dragIndicator.SetResourceReference(TextBlock.BackgroundProperty, "DefaultForegroundBrush".NlsNeutral());
            dragIndicator.Margin = new Thickness(0, 10, 15, 0);
            grid.Children.Add(dragIndicator);
        }

        return grid;
    }

    protected virtual UIElement GetVisualForElement(int index)
    {
        (FrameworkElement fe, Rect viewbox) = Elements[index];

        // ActualWidth and ActualHeight are zero for an element that has not been laid out, which
        // gives an empty rectangle.
        double width  = fe.ActualWidth;
        double height = fe.ActualHeight;

        var visualBrush = new VisualBrush(fe)
        {
            Stretch    = Stretch.None,
            AlignmentY = AlignmentY.Center,
            AlignmentX = AlignmentX.Left,
        };

        // A non-default viewbox crops the brush to that part of the element and scales the size to
        // match. For example, a 200 by 100 element with viewbox (0, 0, 0.5, 1) becomes a 100 by
        // 100 rectangle showing its left half.
        if (viewbox != DefaultViewbox)
        {
            visualBrush.Viewbox     = viewbox;
            visualBrush.ViewboxUnits = BrushMappingMode.RelativeToBoundingBox;

            width  = (width * viewbox.Width).AtLeast(0);
            height = (height * viewbox.Height).AtLeast(0);
        }

        var rectangle = new Rectangle
        {
            Width = width,
            Height = height,
            Fill = visualBrush,
        };

        return rectangle;
    }
}
