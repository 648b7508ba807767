using System.Diagnostics.CodeAnalysis;
using System.Windows;

using RENVETIX.ElsaTia.UI.Documents.Internals;
using RENVETIX.ElsaTia.UI.Utilities;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
  /// <summary>
  /// Canvas that publishes its arranged size as ViewportExtent, rounded to layout pixels when
  /// layout rounding is on.
  /// </summary>
  internal class DocumentMarginPanel : ZoomableCanvasBase
  {
    public static readonly DependencyProperty ViewportExtentProperty =
      DependencyProperty.Register(nameof(ViewportExtent), typeof(Size), typeof(DocumentMarginPanel),
                                  new PropertyMetadata(new Size(0, 0)));

    /// <summary>
    /// Left empty so that arranging this panel never updates a scroll owner.
    /// </summary>
    protected override void InvalidateScrollOwnerScrollInfo()
    {
    }

    public Size ViewportExtent
    {
      get => (Size) GetValue(ViewportExtentProperty);
      private set => SetValue(ViewportExtentProperty, value);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
      // The arranged size returned to WPF stays unrounded; only the published extent is rounded.
      var size = base.ArrangeOverride(finalSize);

      // for some reason the GDI+ get the Image size rounded down, and it looks like the shifted ZA-Canvas needs the same
      // type of rounding.
      var extent = size;
      if (UseLayoutRounding)
      {
        extent = UiUtils.RoundLayoutSize(this, extent);
      }
      ViewportExtent = extent;
      return size;
    }
  }
}
