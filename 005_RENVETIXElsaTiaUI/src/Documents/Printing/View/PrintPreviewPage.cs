/*
 * Presents a page's ContainerVisual as the single visual child of a framework element, sized to
 * that visual's content bounds so that layout containers can measure and place it.
 */
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.View
{
  public class PrintPreviewPage:FrameworkElement
  {
    private readonly ContainerVisual PageVisual;

    public PrintPreviewPage(Visual visual)
    {
      if (visual is ContainerVisual)
      {
        PageVisual = visual as ContainerVisual;
      }
    }

    protected override int VisualChildrenCount
    {
      get { return 1; }
    }

    protected override Visual GetVisualChild(int index)
    {
      return PageVisual;
    }

    protected override Size MeasureOverride(Size availableSize)
    {
      return PageVisual.ContentBounds.Size;
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
      // Arrangement ignores finalSize and uses the content bounds, so the reported size stays the
      // page's own extent.
      var bounds = PageVisual.ContentBounds;
      return base.ArrangeOverride(bounds.Size);
    }
  }
}
