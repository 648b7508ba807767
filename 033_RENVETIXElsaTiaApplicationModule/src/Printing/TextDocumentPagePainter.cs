/*
 * Paints one laid-out rich-text page for printing and records where paragraphs and annotation
 * groups fall on it, so numbers and annotations can be drawn afterwards. DrawPage first detects
 * the canvas unit, then builds the converter, settings, painting context and page layout. It then
 * creates a TextPrintPageBuilder over the same ParagraphInfo objects and annotation groups. While
 * base.DrawPage paints the rows, each row passes through DrawRow, which widens the vertical ranges
 * of intersecting paragraphs and the bounds of intersecting text annotation groups. Only then does
 * the builder thin out crowded numbers and draw numbers and annotations, after which the document
 * builder is told the page is finished.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Layout;
using DXRichText=DevExpress.XtraRichEdit;
using System.Windows.Controls;



namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing {
    internal class TextDocumentPagePainter 
        : PagePainter
    {
        /// <summary>
        /// The brushes and the pen are created once from the builder's appearance colours and
        /// handed to every painting context built in DrawPage.
        /// </summary>
        private readonly RichEditBrush AnnotationBackground;
        private readonly RichEditBrush QuotationAnnotationBackground;
        private readonly RichEditBrush BorderBrush;
        private readonly RichEditPen BorderPen;
        private readonly IReadOnlyCollection<AnnotationGroup> AnnotationGroups;
        /// <summary>
        /// Copied into an array once. The same ParagraphInfo instances go to each page's builder,
        /// so positions adjusted in DrawRow are visible there.
        /// </summary>
        private ParagraphInfo [] LocalParagraphInfos;


        public TextDocumentPagePainter (
            TextDocumentBuilder printer, 
            LayoutPage page, 
            IReadOnlyCollection<AnnotationGroup> annotationGroups, 
            IReadOnlyCollection<ParagraphInfo> paragraphs, 
            IWorkClient workClient=null
        ) {
            Printer=printer;
            CurrentPage=page;
            WorkClient=workClient;
            IconProvider=new DrawingImageProvider ();
            AnnotationBackground=new RichEditBrush (Printer.Apperance.AnnotationBackgroundColor);
            QuotationAnnotationBackground=new RichEditBrush (Printer.Apperance.FullQuotationBackgroundColor);
            BorderBrush=new RichEditBrush (Printer.Apperance.SubannotationBorderColor);
            BorderPen=new RichEditPen (Printer.Apperance.SubannotationBorderColor, 1);
            AnnotationGroups=annotationGroups;
            LocalParagraphInfos=paragraphs.ToArray ();
            }


        public TextDocumentBuilder Printer { get; }
        public LayoutPage CurrentPage { get; }
        public IWorkClient WorkClient { get; }
        public DocumentUnitConverter UnitConverter { get; private set; }
        public DrawingImageProvider IconProvider { get; }
        public PageLayout PageLayout { get; private set; }
        /// <summary>
        /// Yields int.MinValue when no page is set.
        /// </summary>
        public int CurrentPageIndex => CurrentPage?.Index ?? int.MinValue;

        /// <summary>
        /// Gets the bounding rectangle of the area within the page margins. (Equivalenet to
        /// <see cref="Layout.PageLayout.MarginAreaBounds"/> if <see cref="PageLayout"/> is set.
        /// Elsewise the empty rectangle is returned.
        /// </summary>
        private System.Drawing.Rectangle MarginBounds => PageLayout?.MarginAreaBounds??default;
        /// <summary>
        /// LayoutSettings, LayoutUnit, UnitConverter and PageLayout stay unset until DrawPage runs,
        /// and each call to DrawPage replaces them.
        /// </summary>
        public PrintLayoutSettings LayoutSettings { get; private set; }
        public Unit LayoutUnit { get; private set; }


        /// <summary>
        /// Records the row's positions before the row is painted. This needs LayoutSettings and
        /// MarginBounds, which DrawPage sets before calling base.DrawPage.
        /// </summary>
        public override void DrawRow (LayoutRow row) {
            AdjustPositionsOfParagraphInfos (row);
            AdjustPositionsOfAnnoGroups (row);
            base.DrawRow (row);
            }


        public override void DrawPage (LayoutPage page) {
            // Page indices are zero-based, while progress and the finish callback use a one-based
            // number, so index 0 is reported as page 1.
            int pageNumber = page.Index + 1;
            ReportProgress (pageNumber);

            // The unit must be known first, because the converter, the settings, the painting
            // context and the converted page layout are all built from it.
            LayoutUnit=DetectLayoutUnit ();
            UnitConverter=new DocumentUnitConverter (LayoutUnit);
            LayoutSettings=new PrintLayoutSettings (UnitConverter, LayoutUnit);

            var paintingContext=new RichTextPaintingContext (Canvas, LayoutUnit, UnitConverter, Printer.DefaultTextFont) {
                AnnotationBackground=this.AnnotationBackground,
                QuotationAnnotationBackground=this.QuotationAnnotationBackground,
                BorderBrush=this.BorderBrush,
                BorderPen=this.BorderPen,
                };

            var area=page.PageAreas.FirstOrDefault ();
            var bounds=area.Bounds;

            PageLayout=Printer.DocumentPageLayout.ConvertedTo (LayoutUnit, UnitConverter);
            // The builder gets the shared paragraph infos and groups before painting, but reads
            // their positions only in the calls after base.DrawPage.
            var builder=new TextPrintPageBuilder (
                Printer, 
                AnnotationGroups, 
                LayoutUnit, 
                PageLayout, 
                new PrintLayoutSettings (UnitConverter, LayoutUnit), 
                paintingContext, 
                LocalParagraphInfos, 
                page
                );
            base.DrawPage (page);
            // Order matters: overlapping numbers are removed before numbers are drawn, and both
            // steps run after every row has adjusted the positions.
            builder.RemoveOverlappingParagrahNumbers ();
            builder.DrawParagraphNumbers ();
            builder.DrawAnnotations ();
            Printer.OnFinishedToDrawPage (pageNumber);
            }


            private void ReportProgress (int pageNumber) {
                // Without a work client no status is reported.
                if (WorkClient==null) {
                    return;
                    }
                WorkClient.StatusText=string.Format (UiStrings.Global__Rendering_page_〳0〵, pageNumber).UiString();
                }


        /// <summary>
        /// Finds the unit the canvas draws in by converting 100 units of each candidate and
        /// checking whether the value comes back unchanged. On a canvas in twips, 100 twips convert
        /// to 100, so Twip is returned. If no candidate matches, WPF units are assumed.
        /// </summary>
        private Unit DetectLayoutUnit () {
            const int DPI100=100;

            if (DPI100==Canvas.ConvertToDrawingLayoutUnits (DPI100, DXRichText.DocumentLayoutUnit.Twip))
                return Unit.Twip;
            if (DPI100==Canvas.ConvertToDrawingLayoutUnits (DPI100, DXRichText.DocumentLayoutUnit.Document))
                return Unit.Document;
            if (DPI100==Canvas.ConvertToDrawingLayoutUnits (DPI100, DXRichText.DocumentLayoutUnit.Pixel))
                return Unit.Pixel;

            return Unit.WPF;
            }


        /// <summary>
        /// Makes sure the fragment has a registered size in LayoutUnit. An existing size is kept.
        /// Otherwise a size in any unit the converter can turn into LayoutUnit is converted and
        /// registered. If neither exists, the fragment is left as it is.
        /// </summary>
        public void EnsureLayoutUnitToBePresent (PaintableFragment fragment) {
            var modelSize=fragment.GetSizeInDocumentUnits (LayoutUnit);
            if (modelSize!=null)
                return;

            // Okay; the element doesn't have a size in our model LayoutUnit; let's request the size in one of the convertible units ...
            var convertibleUnits=UnitConverter.GetUnitsConvertibleTo (LayoutUnit);
            modelSize=fragment.GetSizeInDocumentUnits (convertibleUnits);

            if (modelSize==null)
                // we're unable to obtain the size in a convertible unit
                return;

            modelSize=UnitConverter.ConvertSize (modelSize, LayoutUnit);
            if (modelSize!=null)
                fragment.RegisterSize (modelSize);
            }


        /// <summary>
        /// Adjusts the vertical positions of the <see cref="LocalParagraphInfos"/>
        /// </summary>
        private bool AdjustPositionsOfParagraphInfos (RangedLayoutElement element) {
            // Each paragraph whose document range intersects the element's range is adjusted with
            // the element's top and bottom, so a paragraph spanning several rows ends up covering
            // all of them. Returns false when no paragraph intersects.
            var elementRange=element.Range;
            var relevantInfos=LocalParagraphInfos.Where (pi => pi.DocumentRange.Intersect (elementRange)).ToArray ();
            if (!relevantInfos.Any ())
                return false;
            
            var rowTop=element.Bounds.Top;
            var rowBottom=element.Bounds.Bottom;

            foreach (var paragraphInfo in relevantInfos) 
                paragraphInfo.CurrentPageLayoutPositionRange?.Adjust (rowTop, rowBottom);
            return true;
            }


        private bool AdjustPositionsOfAnnoGroups (LayoutRow row) {
            var rowRange=row.Range;
            // Only TextAnnotationGroup instances are considered; any other group yields false
            // through the null-conditional and is skipped.
            var relevantAnnoGroups=AnnotationGroups.Where (
                ag => (ag as TextAnnotationGroup)?.DocumentRange.Intersect (rowRange)??false
                );

            // Vertical bounds are made relative to the top margin and pulled in by the border
            // thickness on both sides. A row from 1500 to 1700, with margin top 1440 and thickness
            // 10, gives 70 to 250. Horizontal bounds stay in page coordinates.
            var rowTop=row.Bounds.Top-MarginBounds.Top+LayoutSettings.AnnotationBorderThickness;
            var rowBottom=row.Bounds.Bottom-MarginBounds.Top-LayoutSettings.AnnotationBorderThickness;
            var rowLeft=row.Bounds.Left;
            var rowRight=row.Bounds.Right;
            foreach (var annoGroup in relevantAnnoGroups) {
                // Layout items are kept per one-based page number, so a group spanning pages gets
                // separate bounds on each page.
                var layoutItem=annoGroup.GetLayoutItem (CurrentPage.Index+1);
                // The first intersecting row sets the bounds, and later rows enlarge them to the
                // union of all intersecting rows.
                if (!layoutItem.HasPosition) {
                    layoutItem.Top=rowTop;
                    layoutItem.Bottom=rowBottom;
                    layoutItem.Left=rowLeft;
                    layoutItem.Right=rowRight;
                    }
                else {
                    layoutItem.Top=System.Math.Min (layoutItem.Top, rowTop);
                    layoutItem.Bottom=System.Math.Max (layoutItem.Bottom, rowBottom);
                    layoutItem.Left=System.Math.Min (layoutItem.Left, rowLeft);
                    layoutItem.Right=System.Math.Max (layoutItem.Right, rowRight);
                    }
                layoutItem.HasPosition=true;
                }
            // Always returns true; DrawRow ignores the result.
            return true;
            }
        }
    }
