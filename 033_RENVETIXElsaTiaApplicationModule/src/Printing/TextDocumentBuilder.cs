/*
 * Prepares a rich-text document for preview and printing by wrapping its DevExpress document
 * server in a printable link. The page layout is mapped onto the first section's paper kind,
 * orientation and margins, and it is rebuilt when those settings or the margin ratio change.
 * Paragraph numbers are collected once at construction; they are filtered per page together with
 * annotation groups and handed to a custom page painter installed through BeforePagePaint. Preview
 * uses a paginator spanning page 1 to PageCount, while printing removes pages outside the
 * requested range from the printing system and prints straight to a named printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Printing;
using DevExpress.Drawing.Printing;
using DevExpress.Office;
using DevExpress.Xpf.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using Document = DevExpress.XtraRichEdit.API.Native.Document;
using LayoutPage = DevExpress.XtraRichEdit.API.Layout.LayoutPage;
using PageOrientation = System.Printing.PageOrientation;
using Unit = RENVETIX.ElsaTia.UI.Documents.Printing.Units.Unit;


namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing
{
    internal class TextDocumentBuilder : PrintDocumentBuilder
    {
        /// <summary>
        /// Created by the constructor; its printing system supplies the page count and the pages
        /// that are trimmed and printed.
        /// </summary>
        internal LegacyPrintableComponentLink Link;
        /// <summary>
        /// Set by PreparePreview and stays null before it.
        /// </summary>
        private TextDocumentPaginator PreviewPaginator;
        /// <summary>
        /// Maps DevExpress document units to the printing unit enum; any unmatched value becomes
        /// device-independent pixels.
        /// </summary>
        private static Unit GetLegacyUnit(DocumentUnit unit)
        {
            switch (unit)
            {
                case DocumentUnit.Document:
                    return Unit.Document;
                case DocumentUnit.Inch:
                    return Unit.Inch;
                case DocumentUnit.Millimeter:
                    return Unit.Millimeter;
                case DocumentUnit.Centimeter:
                    return Unit.Centimeter;
                case DocumentUnit.Point:
                    return Unit.Point;
                default:
                    return Unit.DeviceIndependentPixel;
            }
        }

        /// <summary>
        /// Set by PrintOn and UpdatePageLayout; its status text is cleared after each drawn page.
        /// </summary>
        public IWorkClient WorkClient { get; private set; }
        public RichEditDocumentServer DocumentServer { get; }
        public Document Document { get; }
        public PageLayout DocumentPageLayout { get; protected set; }
        public Font DefaultTextFont { get; }

        public IReadOnlyCollection<ParagraphInfo> ParagraphInfos { get; private set; }

        public override System.Windows.Documents.DocumentPaginator DocumentPaginator => PreviewPaginator;

        /// <summary>
        /// Only the first section gets paper and margin settings; this is null when the server,
        /// document or sections are missing.
        /// </summary>
        private DevExpress.XtraRichEdit.API.Native.Section PrintableDocumentSection => DocumentServer?.Document?.Sections.FirstOrDefault();

        /// <summary>
        /// The unit converter is built from server.Unit as it stands when the base constructor
        /// runs, before the document unit is changed below.
        /// </summary>
        public TextDocumentBuilder(
            RichEditDocumentServer server,
            IDocumentPrintingLayoutParameters documentLayoutSettings,
            PrintAppearance apperance,
            UserColorManager userColorManager,
            IReadOnlyList<AnnotationGroup> annotationGroups,
            IUiService uiService) : base(documentLayoutSettings, apperance, userColorManager, new DocumentUnitConverter(GetLegacyUnit(server.Unit)), annotationGroups, uiService)
        {
            DocumentServer = server;
            Document = server.Document;
            Document.Unit = DocumentUnit.Document;

            DefaultTextFont = new Font(PrintLayoutSettings.DefaultFontFamily, 8);

            var documentRange = DocumentServer.Document.Sections.First().Range;

            // Paragraphs are collected before the layout settings because those settings reserve
            // width for the largest paragraph number; the link exists before page painting is
            // hooked.
            UpdateParagraphs();
            UpdatePageLayoutSettings();

            CreateLink();
            DocumentServer.BeforePagePaint += DocumentServer_BeforePagePaint;
        }

        /// <summary>
        /// Each painted page gets a painter that sees only the paragraphs and annotation groups
        /// intersecting that page's main content range.
        /// </summary>
        private void DocumentServer_BeforePagePaint(object sender, BeforePagePaintEventArgs e)
        {
            e.Painter = new TextDocumentPagePainter(this, e.Page, GetAnnotationGroups(e.Page), GetParagraphInfos(e.Page));
        }

        private void UpdateParagraphs()
        {
            // When numbers are hidden the collection is empty, and the layout still measures one
            // digit because the maximum stays 0.
            ParagraphInfos = LayoutParameters.ShowParagraphNumbers ? GetParagraphInfos(Document) : Array.Empty<ParagraphInfo>();
        }

        private void UpdatePageLayoutSettings()
        {
            // With 12 paragraphs the maximum is 12, so the width of "00" is reserved. The margin
            // ratio starts at 0.5 and is replaced by UpdatePageLayout.
            var maxParagraphNumber = ParagraphInfos.Aggregate(0, (max, pi) => Math.Max(max, pi.Number));
            var numberSize = RichTextPaintingContext.MeasureNumberStringSize(maxParagraphNumber.ToString().Length, Unit.DeviceIndependentPixel);
            var paragraphNumberSize = numberSize?.Width;
            PageLayoutSettings = new PageLayoutSettings(paragraphNumberSize)
            {
                IsMarginVisible = LayoutParameters.ShowMargin,
                MarginRatio = 0.5,
            };
        }
        public void OnFinishedToDrawPage(int pageNumber)
        {
            if (WorkClient == null) return;
            WorkClient.StatusText = UiString.Empty;
        }
        public override void PreparePreview()
        {
            PreviewPaginator = CreatePreviewPaginator();
        }

        /// <summary>
        /// Page numbers are 1-based and inclusive. Pages are gathered first and removed afterwards
        /// so indexes do not shift during the scan. With 5 pages and a range of 2 to 3, indexes 0,
        /// 3 and 4 are removed.
        /// </summary>
        public override void PreparePrint(int firstPageNumber, int lastPageNumber)
        {
            var pageList = Link.PrintingSystem.PrintingDocument.Pages;
            List<Page> pageListItemsToBeRemoved = new List<Page>();
            for (int pageIndex = 0; pageIndex < PageCount; pageIndex++)
            {
                if (pageIndex < firstPageNumber - 1 || pageIndex > lastPageNumber - 1)
                {
                    pageListItemsToBeRemoved.Add(pageList[pageIndex]);
                }
            }
            foreach (var page in pageListItemsToBeRemoved)
            {
                pageList.Remove(page);
            }
        }

        /// <summary>
        /// The page (1-based) as the preview paginator renders it.
        /// </summary>
        public override System.Windows.Media.Visual CreatePageVisual(int pageNumber)
        {
            // Falls back to a fresh paginator without storing it, and converts the page number to
            // an offset from the paginator's start page.
            var paginator = PreviewPaginator ?? CreatePreviewPaginator();
            return paginator.GetPage(pageNumber - paginator.StartPageNumber).Visual;
        }

        private TextDocumentPaginator CreatePreviewPaginator()
        {
            // The paginator gets the paper size and a resolution of 96.
            var size = new System.Windows.Size(PaperSize.Width.AsFloat(), PaperSize.Height.AsFloat());
            return new TextDocumentPaginator(this, 1, this.PageCount, size, 96);
        }

        /// <summary>
        /// Keeps the work client for per-page status updates, then prints directly by printer name;
        /// the print status dialog is turned off in CreateLink.
        /// </summary>
        internal void PrintOn(Printer printer, IWorkClient workClient = null)
        {
            WorkClient = workClient;
            Link.PrintDirect(printer.FullName);
        }

        /// <summary>
        /// A relayout happens when no layout exists yet, when the margin ratio changes, or when the
        /// first section's paper kind or orientation differs. Without a section the method returns
        /// before margins and page count are touched.
        /// </summary>
        public override void UpdatePageLayout(PageMediaSizeName mediaSizeName, SizeInDocumentUnits paperSize, PageOrientation orientation, double marginRatio, int dpi, IWorkClient workClient, bool forceRelayoutOnChanges = false)
        {
            IsLandscape = orientation == PageOrientation.Landscape;
            PaperSize = paperSize;
            WorkClient = workClient;

            var relayoutNeeded = DocumentPageLayout == null;
            if (PageLayoutSettings.MarginRatio != marginRatio)
            {
                PageLayoutSettings.MarginRatio = marginRatio;
                relayoutNeeded = true;
            }

            var section = PrintableDocumentSection;
            if (section == null) return;

            var paperKind = mediaSizeName.ToDXPaperKind();
            if (section.Page.PaperKind != paperKind)
            {
                section.Page.PaperKind = paperKind;
                relayoutNeeded = true;
            }

            if (section.Page.Landscape != IsLandscape)
            {
                section.Page.Landscape = IsLandscape;
                relayoutNeeded = true;
            }

            if (relayoutNeeded)
            {
                // The page layout is built when missing and rebuilt on a change in margin ratio,
                // paper kind or orientation, and drawing state is reset to match.
                DocumentPageLayout = new PageLayout(PageLayoutSettings, PaperSize, IsLandscape, DocumentUnitConverter);
                ResetDrawingState();
            }

            var documentPageLayout = DocumentPageLayout;
            // Each margin is the gap between the page bounds and the document area on that side,
            // and it is written on every call even without a relayout.
            var left = documentPageLayout.DocumentAreaBounds.Left - documentPageLayout.PageBounds.Left;
            section.Margins.Left = left;
            var top = documentPageLayout.DocumentAreaBounds.Top - documentPageLayout.PageBounds.Top;
            section.Margins.Top = top;
            var right = documentPageLayout.PageBounds.Right - documentPageLayout.DocumentAreaBounds.Right;
            section.Margins.Right = right;
            var bottom = documentPageLayout.PageBounds.Bottom - documentPageLayout.DocumentAreaBounds.Bottom;
            section.Margins.Bottom = bottom;

            // if paper / orientation have changed recreate/relayout document:
            if (relayoutNeeded)
            {
                // Link pages are regenerated only after a relayout.
                Link?.CreateDocument(false);
            }

            if (Link != null)
            {
                // The page count comes from the printing system, and an existing preview paginator
                // is stretched or shrunk to end at it.
                PageCount = Link.PrintingSystem.PageCount;

                // update preview paginator:
                if (PreviewPaginator != null)
                {
                    PreviewPaginator.EndPageNumber = PageCount;
                }

                IsPageCountValid = true;
            }



        }

        public void CreateLink()
        {
            // we suppress the margin overlap warning:
            Link = new LegacyPrintableComponentLink(DocumentServer);
            Link.PrintingSystem.ShowMarginsWarning = false;
            Link.PrintingSystem.ShowPrintStatusDialog = false;
        }

        /// <summary>
        /// Paragraphs are numbered from 1 in document order, each keeping its start position and
        /// length for the per-page intersection.
        /// </summary>
        private static IReadOnlyCollection<ParagraphInfo> GetParagraphInfos(Document document)
        {
            var paragraphRanges = document.GetParagraphRanges();
            var paragraphInfos = new ParagraphInfo[paragraphRanges.Count];
            for (var i = 0; i < paragraphInfos.Length; i++)
            {
                var documentRange = paragraphRanges[i];
                paragraphInfos[i] = new ParagraphInfo(i + 1, new FixedRange(documentRange.Start.ToInt(), documentRange.Length));
            }

            return paragraphInfos;
        }

        private IReadOnlyCollection<ParagraphInfo> GetParagraphInfos(LayoutPage page)
        {
            if (ParagraphInfos == null || !ParagraphInfos.Any() || page == null) return Array.Empty<ParagraphInfo>();
            var pageRange = page.MainContentRange;
            return ParagraphInfos.Where(pi => pi.DocumentRange.Intersect(pageRange)).ToArray();
        }

        private IReadOnlyCollection<AnnotationGroup> GetAnnotationGroups(LayoutPage page)
        {
            if (AnnotationGroups == null || !AnnotationGroups.Any() || page == null) return Array.Empty<AnnotationGroup>();
            var pageRange = page.MainContentRange;
            // Text annotation groups are kept when their range meets the page; any other group is
            // kept only if it has already been partly drawn.
            return AnnotationGroups.Where(ag => (ag as TextAnnotationGroup)?.DocumentRange.Intersect(pageRange) ?? ag.HasBeenPartiallyDrawn).ToArray();
        }
    }
}
