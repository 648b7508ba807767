/*
 * Builds preview and print output for a PDF. It holds the native document and its location model,
 * keeps the paper size, orientation, DPI and margin ratio that UpdatePageLayout sets, and creates
 * a paginator over a page range on PreparePreview or PreparePrint. CreatePageVisual works one page
 * at a time: it loads the native page, lays it out on the paper, positions the annotation groups
 * quoted on that page and hands them to a PdfPrintPageBuilder. Each layout change or prepare call
 * resets the drawing state first.
 */
using RENVETIX.ElsaTia.BusinessFramework.PDF;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using PART = RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;
using Size = System.Windows.Size;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Printing;

public class PdfPrintDocumentBuilder : PrintDocumentBuilder, IDocumentPaginatorSource
{
    public CompactPdfDocumentWithLocations Model { get; }
    public IPdfNativeDocument Source { get; }
    /// <summary>
    /// Set only by PreparePreview and PreparePrint, so DocumentPaginator is null until one of them
    /// has run.
    /// </summary>
    private PdfDocumentPaginator CurrentPaginator;
    public double DocumentMarginRelation { get; set; }

    public override DocumentPaginator DocumentPaginator
    {
        get
        {
            return CurrentPaginator;
        }
    }

    public IWorkClient WorkClient { get; private set; }
    /// <summary>
    /// Units are points, matching the native page width and height. The page count comes from the
    /// source and is marked valid from the start.
    /// </summary>
    internal PdfPrintDocumentBuilder(IPdfNativeDocument sourceDocument, CompactPdfDocumentWithLocations model, IDocumentPrintingLayoutParameters layoutParameters, PrintAppearance apperance, UserColorManager colorManager, IReadOnlyList<AnnotationGroup> annotationGroups, IUiService uiService) : base(layoutParameters, apperance, colorManager, new DocumentUnitConverter(Unit.Point), annotationGroups, uiService)
    {
        Model = model;
        Source = sourceDocument;
        PageCount = Source.PageCount;
        IsPageCountValid = true;

        // Borders are fixed at 5 mm on every side, and the margin ratio starts at 0.5 until
        // UpdatePageLayout supplies one. Margin visibility follows the layout parameters.
        PageLayoutSettings = new(
            DocumentUnitValue.For(0, Unit.Point))
         {
             LeftBorder = DocumentUnitValue.For(5, Unit.Millimeter),
             RightBorder = DocumentUnitValue.For(5, Unit.Millimeter),
             TopBorder = DocumentUnitValue.For(5, Unit.Millimeter),
             BottomBorder = DocumentUnitValue.For(5, Unit.Millimeter),
             IsMarginVisible = LayoutParameters.ShowMargin,
             MarginRatio = 0.5
         };

        LayoutSettings = new(DocumentUnitConverter, Unit.Point);
    }

    public override void PreparePreview()
    {
        // reset the drawing state, because a subsequent calls may not be aware of that they configure a preview
        ResetDrawingState();
        CurrentPaginator = CreatePreviewPaginator();
    }

    public override void PreparePrint(int firstPageNumber, int lastPageNumber)
    {
        // reset the drawing state, because a subsequent calls may not be aware of that they configure printing
        ResetDrawingState();
        CurrentPaginator = CreatePrintPaginator(firstPageNumber, lastPageNumber);
    }

    public override void UpdatePageLayout(PageMediaSizeName mediaSizeName, SizeInDocumentUnits paperSize, PageOrientation orientation, double marginRatio, int dpi, IWorkClient workClient = null, bool forceRelayoutOnChanges = false)
    {
        // Only stores the values and resets the drawing state. A new paginator is created only by
        // the next PreparePreview or PreparePrint.
        PaperSize = paperSize;
        IsLandscape = orientation == PageOrientation.Landscape;
        DotsPerInch = dpi;
        PageLayoutSettings.MarginRatio = marginRatio;
        WorkClient = workClient;

        // next time, the page layout has to be recalculated
        ResetDrawingState();
    }

    public PdfDocumentPaginator CreatePreviewPaginator()
    {
        // The preview covers pages 1 to PageCount at the current paper size, while the print
        // paginator covers only the requested range.
        Size size = new Size(PaperSize.Width.AsFloat(), PaperSize.Height.AsFloat());
        return new PdfDocumentPaginator(this, 1, Source.PageCount, size, WorkClient);
    }

    public PdfDocumentPaginator CreatePrintPaginator(int firstPageNumber, int lastPageNumber)
    {
        Size size = new Size(PaperSize.Width.AsFloat(), PaperSize.Height.AsFloat());
        return new PdfDocumentPaginator(this, firstPageNumber, lastPageNumber, size, WorkClient);
    }

    public override Visual CreatePageVisual(int pageNumber)
    {
        IPdfNativePage page = Source.GetPage(pageNumber);
        page.Load();

        SizeInDocumentUnits pageSizeInDocumentUnits = new SizeInDocumentUnits(page.Width, page.Height, Unit.Point);

        // It's important to generate a new page layout instance for every page as the page size can differ between pages, so we cannot just use a cached page layout instance for all pages!
        PART.PageLayout pageLayout = new(PageLayoutSettings, pageSizeInDocumentUnits, PaperSize, IsLandscape, true, DocumentUnitConverter);

        // The groups are materialised once, so the filter runs a single time and the same list is
        // updated and then passed on. Bounds must be set before BuildPageVisual uses them.
        var annotationGroupsOnPage = FindAllAnnotationGroupsOnPage(page).ToList();

        UpdateAnnotationGroupsForPage(annotationGroupsOnPage, pageLayout, page);

        return new PdfPrintPageBuilder(this, annotationGroupsOnPage.ToList(), pageLayout, page).BuildPageVisual();
    }

    private IEnumerable<AnnotationGroup> FindAllAnnotationGroupsOnPage(IPdfNativePage page)
    {
        return AnnotationGroups.Where(each => IsOnPage(each.Annotation.Quotation.Location));

        // Graphic locations count only on their first page, text locations count on every page
        // their range covers, and other location types are never on a page.
        bool IsOnPage(Location location)
        {
            if (location is IPDFGraphicLocation graphicLocation)
            {
                return page.Number == graphicLocation.FirstPage;
            }

            return location is IPDFTextLocation textLocation && page.Number.IsBetween(textLocation.FirstPage, textLocation.LastPage);
        }
    }

    private void UpdateAnnotationGroupsForPage(IEnumerable<AnnotationGroup> groups, PART.PageLayout pageLayout, IPdfNativePage page)
    {
        foreach (var each in groups)
        {
            UpdateAnnotationBounds(each, pageLayout, page);
        }
    }

    private void UpdateAnnotationBounds(AnnotationGroup annoGroup, PART.PageLayout pageLayout, IPdfNativePage page)
    {
        // Start and end come from the location model in page coordinates. They are mapped with
        // PageToDevice into a rectangle the size of the document area at origin (0, 0), so the
        // layout item is relative to the document area.
        PDFLocation pdfLocation = annoGroup.Annotation.Quotation.Location as PDFLocation;

        Point start = Model.GetStartPoint(pdfLocation, page.Number);
        Point end = Model.GetEndPoint(pdfLocation, page.Number);

        var docBounds = pageLayout.DocumentAreaBounds;

        Size pageSize = new Size(docBounds.Width, docBounds.Height);
        var pa = new Rect(pageSize);

        Point topLeft = PointConverter.Convert(page.PageToDevice(RectConverter.Convert(pa), PointConverter.Convert(start)));
        Point bottomRight = PointConverter.Convert(page.PageToDevice(RectConverter.Convert(pa), PointConverter.Convert(end)));

        var top = topLeft.Y;
        var bottom = bottomRight.Y;

        // An annotation that continues past this page runs to the bottom of the document area, and
        // one that began on an earlier page starts at 0. For a quotation on pages 2 to 4, page 3
        // gets top 0 and a bottom equal to the area height.
        if (pdfLocation.LastPage != page.Number)
        {
            bottom = docBounds.Height;
        }

        if (pdfLocation.FirstPage != page.Number)
        {
            top = 0;
        }

        var item = annoGroup.GetLayoutItem(page.Number);
        // Convert.ToInt32 rounds to the nearest integer with halves going to even, so 12.5 becomes
        // 12 and 13.5 becomes 14. HasPosition marks the item as placed.
        item.Top = Convert.ToInt32(top);
        item.Bottom = Convert.ToInt32(bottom);
        item.Left = Convert.ToInt32(topLeft.X);
        item.Right = Convert.ToInt32(bottomRight.X);
        item.HasPosition = true;

    }
}
