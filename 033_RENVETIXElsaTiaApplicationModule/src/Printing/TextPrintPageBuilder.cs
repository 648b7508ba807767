/*
 * Draws paragraph numbers and decides annotation visibility for one printed rich-text page, on top
 * of the generic PrintPageBuilder. The painter creates it with the page's paragraph infos, whose
 * positions are filled in while the page's rows are painted. RemoveOverlappingParagrahNumbers then
 * thins the set so numbers keep a minimum vertical distance, and DrawParagraphNumbers paints the
 * rest into the number area. The two overrides test text annotation groups against the page's main
 * content range.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing;
using RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;
using RENVETIX.ElsaTia.UI.Documents.Printing.Layout;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using DevExpress.XtraRichEdit.API.Layout;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Printing {
    internal class TextPrintPageBuilder 
        : PrintPageBuilder
    {
        /// <summary>
        /// The base builder gets the one-based page number.
        /// </summary>
        internal TextPrintPageBuilder (
            PrintDocumentBuilder documentBuilder, 
            IReadOnlyCollection<AnnotationGroup> annotationGroups, 
            Unit unit, 
            PageLayout pageLayout, 
            PrintLayoutSettings layoutSettings,
            RichTextPaintingContext context,
            IReadOnlyCollection<ParagraphInfo> paragraphInfos,
            LayoutPage page
            ) : base (
                documentBuilder, 
                annotationGroups, 
                unit, 
                pageLayout, 
                layoutSettings, 
                new DrawingImageProvider (), 
                page.Index+1
                ) 
            {

            PaintingContext=context;
            RelevantParagraphInfos=paragraphInfos;
            Page=page;
            }


        private IReadOnlyCollection<ParagraphInfo> RelevantParagraphInfos { get; set; }
        public LayoutPage Page { get; }


        public void DrawParagraphNumbers () {
            // numbers ~ start in the left side "number area", are limited right by inner area left border, so:
            var numberRect=PageLayout.NumberAreaBounds.ToWpf ();

            // Paragraphs that no row on this page touched have no positions and get no number.
            foreach (var paragraphInfo in RelevantParagraphInfos)
                if (paragraphInfo.CurrentPageLayoutPositionRange.HasPositions)
                    DrawParagraphNumber (paragraphInfo, numberRect);
            }


        private void DrawParagraphNumber (ParagraphInfo paragraphInfo, System.Windows.Rect numberRect) {
            const int numberMargin=50; // right margin that forces paragraph numbers not to lean against the right inner area border 
            
            var relativeNumber=PaintingContext.GetMeasuredText (paragraphInfo.Number.ToString ());     
            var size=relativeNumber.GetSize (LayoutUnit);
            int width=size.Width;

            // Numbers are right-aligned 50 units short of the number area's right edge: left 0,
            // width 600 and text width 120 give x 430. Each number sits 30 units below its
            // paragraph's top.
            double x=numberRect.Left+(numberRect.Width-width-numberMargin);
            double y=paragraphInfo.CurrentPageLayoutPositionRange.Top+30;
            var point=new System.Windows.Point (x, y);
            PaintingContext.DrawText (relativeNumber, new System.Windows.Rect (point.X, point.Y, size.Width, size.Height));
            }


        internal void RemoveOverlappingParagrahNumbers () {
            if (!RelevantParagraphInfos.Any ())
                return;

            List<ParagraphInfo> work=new List<ParagraphInfo> (RelevantParagraphInfos);
            // Orders by Top ascending, and ties by Number ascending.
            work.Sort (
                (p1, p2) => p1.CurrentPageLayoutPositionRange.Top>=p2.CurrentPageLayoutPositionRange.Top? 
                    p1.CurrentPageLayoutPositionRange.Top<=p2.CurrentPageLayoutPositionRange.Top? 
                        p1.Number>=p2.Number? p1.Number<=p2.Number? 0 : 1 : -1 : 1 : -1
                );


            List<ParagraphInfo> result=new List<ParagraphInfo> ();
            int lastPosition=int.MinValue;
            // A greedy pass keeps a number only if it starts at least ParagraphNumberMinimumHeight
            // below the last kept one. With height 200 and tops 100, 250, 300 and 320, only 100
            // and 300 stay.
            foreach (var item in work) {
                if (item.CurrentPageLayoutPositionRange.Top>=lastPosition) {
                    result.Add (item);
                    lastPosition=item.CurrentPageLayoutPositionRange.Top+LayoutSettings.ParagraphNumberMinimumHeight;
                    }
                }

            // Only this builder's list is replaced; the shared ParagraphInfo objects are
            // untouched.
            RelevantParagraphInfos=result.ToArray ();
            }

        /// <summary>
        /// Groups that are not text annotation groups are never visible.
        /// </summary>
        protected override bool IsSerpentVisible (FullQuotationAnnotation annotation) {
            var atag=annotation.Group as TextAnnotationGroup;
            return atag!=null && Page.MainContentRange.Intersect (atag.DocumentRange);
            }


        /// <summary>
        /// True when the group's range ends after the page's main content. A group starting at 900
        /// with length 200 ends at 1100, which is past a page ending at 1000.
        /// </summary>
        protected override bool ExceedsPage (FullQuotationAnnotation annotation) {
            var tag=annotation.Group as TextAnnotationGroup;
            return tag!=null && (tag.DocumentRange.Start+tag.DocumentRange.Length > Page.MainContentRange.Start+Page.MainContentRange.Length);
            }
        }
    }
