/*
 * Prepares print and preview of one bitmap image, with its quotation annotations, as a single
 * page. PreparePreview and PreparePrint reset the drawing state and create a
 * GraphicDocumentPaginator sized to the current PaperSize. The paginator calls back into
 * CreatePageVisual when WPF asks for the page. CreatePageVisual lays the bitmap out on the paper,
 * rescales each annotation rectangle into the page's document area, and builds the visual through
 * a GraphicsPageBuilder. UpdatePageLayout only stores paper size, orientation, dpi and margin
 * ratio, and the page size is read from PaperSize only when a paginator is created.
 */
#region

using System;
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;

#endregion

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Graphics.Printing
{
    internal class GraphicsPrintDocumentBuilder : 
        PrintDocumentBuilder
    {
        #region Fields

        /// <summary>
        /// Null until PreparePreview or PreparePrint runs. Each of those calls replaces it, which
        /// also discards the previous paginator's cached page visual.
        /// </summary>
        private GraphicDocumentPaginator CurrentPaginator;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Uses a pixel-based unit converter, so page bounds, paper size and annotation rectangles
        /// share one unit. The margin ratio starts at 0.5 until UpdatePageLayout replaces it, and
        /// margin visibility follows the layout parameters.
        /// </summary>
        public GraphicsPrintDocumentBuilder(BitmapImage image, IDocumentPrintingLayoutParameters layoutParameters, PrintAppearance apperance, 
            UserColorManager colorManager, IReadOnlyList<AnnotationGroup> annotationGroups, IUiService uiService) :
            base(layoutParameters, apperance, colorManager, new DocumentUnitConverter(Unit.Pixel), annotationGroups, uiService) 
        {
            DocumentBitmap = image;
            PageCount = 1;
            PageLayoutSettings = new PageLayoutSettings(DocumentUnitValue.For(0, Unit.Pixel))
            {
                MarginRatio = .5d,
                IsMarginVisible = layoutParameters.ShowMargin,
            };
            LayoutSettings = new PrintLayoutSettings(DocumentUnitConverter, Unit.Pixel);
        }

        #endregion

        #region Properties

        public override DocumentPaginator DocumentPaginator => CurrentPaginator;
        public BitmapImage DocumentBitmap { get; }
        #endregion

        #region Methods

        public override void PreparePreview()
        {
            ResetDrawingState();
            CurrentPaginator = CreatePreviewPaginator();
        }

        public override void PreparePrint(int firstPageNumber, int lastPageNumber)
        {
            ResetDrawingState();
            CurrentPaginator = CreatePrintPaginator(firstPageNumber, lastPageNumber);
        }

        public override void UpdatePageLayout(PageMediaSizeName mediaSizeName, SizeInDocumentUnits paperSize, PageOrientation orientation, double marginRatio,
                                              int dpi, IWorkClient workClient = null, bool forceRelayoutOnChanges = false)
        {
            PaperSize = paperSize;
            IsLandscape = orientation == PageOrientation.Landscape;
            DotsPerInch = dpi;

            PageLayoutSettings.MarginRatio = marginRatio;
            ResetDrawingState();
        }

        public override Visual CreatePageVisual(int pageNumber)
        {
            // The bitmap's WPF Width and Height, which are in device-independent units, serve as
            // the page content bounds and are tagged as pixels.
            var pageBounds = new SizeInDocumentUnits(DocumentBitmap.Width, DocumentBitmap.Height, Unit.Pixel);

            var pageLayout = new PageLayout(PageLayoutSettings, 
                pageBounds, 
                PaperSize, IsLandscape, true, DocumentUnitConverter);
            // Annotation bounds are updated before the page builder is created because the builder
            // is handed these same groups.
            UpdateAnnotationGroupsForPage(AnnotationGroups, pageLayout, pageNumber);
            var pageBuilder = new GraphicsPageBuilder(this, AnnotationGroups, pageLayout);
            // Must be assigned before BuildPageVisual, because the page builder's
            // RenderDocumentBitmap returns this property.
            pageBuilder.PageBitmap = DocumentBitmap;
            var pageVisual = pageBuilder.BuildPageVisual();
            return pageVisual;
        }

        private GraphicDocumentPaginator CreatePreviewPaginator()
        {
            Size pageSize = new Size(PaperSize.Width.AsFloat(), PaperSize.Height.AsFloat());
            return new GraphicDocumentPaginator(this, pageSize);
        }

        /// <summary>
        /// Produces a paginator sized to the paper exactly as the preview does, and the paginator
        /// keeps its default range of page 1 to 1.
        /// </summary>
        private GraphicDocumentPaginator CreatePrintPaginator(int firstPageNumber, int lastPageNumber)
        {
            Size paperSize = new Size(PaperSize.Width.AsFloat(), PaperSize.Height.AsFloat());
            return new GraphicDocumentPaginator(this, paperSize);
        }

        private void UpdateAnnotationGroupsForPage(IEnumerable<AnnotationGroup> groups, PageLayout pageLayout, int pageNumber)
        {
            foreach (var group in groups)
            {
                UpdateAnnotationBounds(@group, pageLayout, pageNumber);
            }
        }

        private void UpdateAnnotationBounds(AnnotationGroup annoGroup, PageLayout pageLayout, int pageNumber)
        {
            var layoutItem = annoGroup.GetLayoutItem(pageNumber);

            var locationUnit = annoGroup.Annotation.Quotation.Location as GraphicLocation;
            // WPF reports bitmap Width and Height at 96 dpi. Multiplying by DpiX/96 gives the
            // height in pixels when the horizontal and vertical dpi match.
            double myDpiScale = this.DocumentBitmap.DpiX/96.0d;
            var availableDocumentArea = pageLayout.DocumentAreaBounds;
            var documentAreaHeight = DocumentBitmap.Height * myDpiScale;
            // Scale from the bitmap's pixel height to the height available on the page. Example:
            // DpiX 192 gives a dpi scale of 2, so a Height of 500 gives 1000 pixels. An 800-unit
            // document area then gives a scale of 0.8, and a rectangle Top of 100 becomes 80.
            var documentScalePrintToPage = availableDocumentArea.Height/documentAreaHeight;

            // Every edge is scaled by the same factor and rounded by Convert.ToInt32, which rounds
            // halves to the nearest even number, so 2.5 becomes 2.
            layoutItem.Top = Convert.ToInt32(locationUnit.Rectangle.Top * documentScalePrintToPage);
            layoutItem.Bottom = Convert.ToInt32(locationUnit.Rectangle.Bottom * documentScalePrintToPage);
            layoutItem.Left = Convert.ToInt32(locationUnit.Rectangle.Left * documentScalePrintToPage);
            layoutItem.Right = Convert.ToInt32(locationUnit.Rectangle.Right * documentScalePrintToPage);
            layoutItem.HasPosition = true;
            layoutItem.HasLayout = false;
        }
        #endregion
    }
}
