using System;
using System.Windows;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Multimedia.Controls {
  /// <summary>
  /// Places up to three indicators along a stretch from <see cref="Start"/> to <see cref="End"/>:
  /// the start indicator at the start, the end indicator ending at the end and the center indicator
  /// in the middle. Along <see cref="Orientation"/> the indicators can be kept from overlapping and
  /// clamped to the panel (or to the visible part of <see cref="ClippingParent"/>).
  /// </summary>
  public class PositionIndicatorPanel : Panel {
    public static readonly DependencyProperty StartProperty =
      DependencyProperty.Register(nameof(Start), typeof(double), typeof(PositionIndicatorPanel),
        new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange));

    public static readonly DependencyProperty EndProperty =
      DependencyProperty.Register(nameof(End), typeof(double), typeof(PositionIndicatorPanel),
        new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsArrange));

    public static readonly DependencyProperty OrientationProperty =
      DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(PositionIndicatorPanel),
        new FrameworkPropertyMetadata(Orientation.Vertical, FrameworkPropertyMetadataOptions.AffectsMeasure));

    private UIElement startIndicator;
    private UIElement endIndicator;
    private UIElement centerIndicator;

    /// <summary>Where the stretch starts, along the orientation.</summary>
    public double Start {
      get => (double)GetValue(StartProperty);
      set => SetValue(StartProperty, value);
    }

    /// <summary>Where the stretch ends, along the orientation.</summary>
    public double End {
      get => (double)GetValue(EndProperty);
      set => SetValue(EndProperty, value);
    }

    /// <summary>The direction of the stretch.</summary>
    public Orientation Orientation {
      get => (Orientation)GetValue(OrientationProperty);
      set => SetValue(OrientationProperty, value);
    }

    /// <summary>Whether indicators are moved apart so that none covers another.</summary>
    public bool ProhibitOverlap { get; set; }

    /// <summary>Whether indicators are kept inside the panel (and the visible part of <see cref="ClippingParent"/>).</summary>
    public bool ClampToBounds { get; set; }

    /// <summary>The element whose visible bounds the indicators are clamped to, or null for the panel alone.</summary>
    public FrameworkElement ClippingParent { get; set; }

    /// <summary>The indicator placed at the start.</summary>
    public UIElement StartIndicator {
      get => startIndicator;
      set => Replace(ref startIndicator, value);
    }

    /// <summary>The indicator that ends at the end.</summary>
    public UIElement EndIndicator {
      get => endIndicator;
      set => Replace(ref endIndicator, value);
    }

    /// <summary>The indicator placed in the middle.</summary>
    public UIElement CenterIndicator {
      get => centerIndicator;
      set => Replace(ref centerIndicator, value);
    }

    private void Replace(ref UIElement field, UIElement value) {
      if (field != null) Children.Remove(field);
      field = value;
      if (value != null) Children.Add(value);
      InvalidateMeasure();
    }

    protected override Size MeasureOverride(Size availableSize) {
      var infinite = new Size(double.PositiveInfinity, double.PositiveInfinity);
      foreach (UIElement child in Children) child.Measure(infinite);
      return new Size();
    }

    private double Along(Size size) => Orientation == Orientation.Vertical ? size.Height : size.Width;

    protected override Size ArrangeOverride(Size finalSize) {
      double lower = 0.0;
      double upper = Along(finalSize);
      if (ClippingParent != null && ClippingParent.IsAncestorOf(this)) {
        // The visible part of the clipping parent, in the panel's coordinates.
        var bounds = ClippingParent.TransformToDescendant(this).TransformBounds(new Rect(ClippingParent.RenderSize));
        lower = Math.Max(lower, Orientation == Orientation.Vertical ? bounds.Top : bounds.Left);
        upper = Math.Min(upper, Orientation == Orientation.Vertical ? bounds.Bottom : bounds.Right);
      }

      double startSize = startIndicator != null ? Along(startIndicator.DesiredSize) : 0.0;
      double endSize = endIndicator != null ? Along(endIndicator.DesiredSize) : 0.0;
      double centerSize = centerIndicator != null ? Along(centerIndicator.DesiredSize) : 0.0;

      double start = Start;
      double end = End - endSize;
      double center = (Start + End - centerSize) / 2.0;

      if (ClampToBounds) {
        start = Clamp(start, lower, upper - startSize);
        end = Clamp(end, lower, upper - endSize);
        center = Clamp(center, lower, upper - centerSize);
      }

      if (ProhibitOverlap) {
        // Start stays, the end is pushed behind it and the center is put between the two; what
        // doesn't fit between them goes behind the end.
        if (startIndicator != null && endIndicator != null && end < start + startSize) end = start + startSize;
        if (centerIndicator != null) {
          double from = startIndicator != null ? start + startSize : double.NegativeInfinity;
          double to = endIndicator != null ? end : double.PositiveInfinity;
          if (to - from < centerSize) center = endIndicator != null ? end + endSize : from;
          else center = Clamp(center, from, to - centerSize);
        }
      }

      Place(startIndicator, start, finalSize);
      Place(endIndicator, end, finalSize);
      Place(centerIndicator, center, finalSize);
      return finalSize;
    }

    private static double Clamp(double value, double lower, double upper) => Math.Max(lower, Math.Min(value, upper));

    private void Place(UIElement indicator, double offset, Size finalSize) {
      if (indicator == null) return;
      var size = indicator.DesiredSize;
      if (Orientation == Orientation.Vertical) {
        double x = indicator is FrameworkElement { HorizontalAlignment: HorizontalAlignment.Right } ? finalSize.Width - size.Width : 0.0;
        indicator.Arrange(new Rect(new Point(x, offset), size));
      } else {
        double y = indicator is FrameworkElement { VerticalAlignment: VerticalAlignment.Bottom } ? finalSize.Height - size.Height : 0.0;
        indicator.Arrange(new Rect(new Point(offset, y), size));
      }
    }
  }
}
