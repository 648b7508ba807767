/*
 * Renders one print page into a frozen WPF DrawingVisual measured in pixels. The constructor
 * builds and freezes brushes and pens from the document builder's appearance settings and passes
 * its DPI to the icon provider. BuildPageVisual wraps a drawing context in a WpfPaintingContext
 * that carries those brushes, stores it as PaintingContext, and draws the page and then the
 * annotations. Subclasses supply the document image through RenderDocumentBitmap.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

namespace RENVETIX.ElsaTia.UI.Documents.Printing
{
  public abstract class VisualPageBuilder : PrintPageBuilder
  {
    public SolidColorBrush AnnotationBackground { get; }

    public SolidColorBrush QuotationAnnotationBackground { get; }

    public SolidColorBrush SubannotationBorderBrush { get; }

    public SolidColorBrush PageBackground { get; }

    public Pen SubannotationBorderPen { get; }

    public Pen DocumentBorderPen { get; }

    /// <summary>
    /// Fixes the layout unit to Pixel and uses an ImageSourceProvider for icons.
    /// </summary>
    public VisualPageBuilder(PrintDocumentBuilder documentBuilder, IReadOnlyCollection<AnnotationGroup> annotationGroups, PageLayout pageLayout, int pageNumber)
      : base(documentBuilder, annotationGroups, Unit.Pixel, pageLayout, documentBuilder.LayoutSettings, new ImageSourceProvider(), pageNumber)
    {
      QuotationAnnotationBackground = new SolidColorBrush(DocumentBuilder.Apperance.FullQuotationBackgroundColor);
      // Freezing makes each brush and pen unmodifiable, so the frozen drawing can hold on to them.
      QuotationAnnotationBackground.Freeze();
      AnnotationBackground = new SolidColorBrush(DocumentBuilder.Apperance.AnnotationBackgroundColor);
      AnnotationBackground.Freeze();
      SubannotationBorderBrush = new SolidColorBrush(DocumentBuilder.Apperance.SubannotationBorderColor);
      SubannotationBorderBrush.Freeze();
      SubannotationBorderPen = new Pen(brush: SubannotationBorderBrush, thickness: 0.5);
      SubannotationBorderPen.Freeze();
      DocumentBorderPen = new Pen(brush: Brushes.DarkGray, thickness: 1);
      DocumentBorderPen.Freeze();
      PageBackground = Brushes.White;
      IconProvider.Dpi = DocumentBuilder.DotsPerInch;
    }

    public Visual BuildPageVisual()
    {
      var drawingVisual = new DrawingVisual();
      using (var context = drawingVisual.RenderOpen())
      {
        var paintingContext = new WpfPaintingContext(context, unit: LayoutUnit, unitConverter: DocumentBuilder.DocumentUnitConverter)
        {
          AnnotationBackground = AnnotationBackground,
          QuotationAnnotationBackground = QuotationAnnotationBackground,
          BorderBrush = SubannotationBorderBrush,
          BorderPen = SubannotationBorderPen
        };
        // Must be set before both drawing calls; DrawAnnotations throws without it.
        PaintingContext = paintingContext;
        DrawPage();
        // Called after DrawPage, so annotations are painted over the page background and document
        // image.
        DrawAnnotations();
      }
      // Frozen after the using block has closed the drawing context.
      drawingVisual.Drawing.Freeze();

      return drawingVisual;
    }

    /// <summary>
    /// Fills the whole page with the background, places the document image in the document area,
    /// and draws the border on top when it is enabled.
    /// </summary>
    protected virtual void DrawPage()
    {
      var pageBounds = PageLayout.PageBounds;
      var pageArea = new Rect(0.0, 0.0, pageBounds.Width, pageBounds.Height);
      var documentArea = DocumentBounds.ToWpf();

      var paintingContext = PaintingContext as WpfPaintingContext;
      paintingContext.DrawRectangle(PageBackground, null, pageArea);
      var bitmap = RenderDocumentBitmap();
      paintingContext.DrawImage(bitmap, documentArea);
      if (IsDocumentBorderVisible)
      {
        paintingContext.DrawRectangle(null, DocumentBorderPen, documentArea);
      }
    }

    protected virtual BitmapSource RenderDocumentBitmap()
    {
      return default;
    }
  }
}
