/*
 * Turns the quotations of a PDF source into exchange selections with rectangle coordinates. Each
 * quotation's location becomes one rectangle per page. Graphic locations are used as they are, and
 * text locations are measured through the document model's selection rectangles for their
 * character range. One quotation becomes a chain of selections linked through FollowingSelection,
 * with one link per page. After all chains exist, every link is converted from logical to page
 * coordinates using the PDF file, and the heads are returned sorted by quotation number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Selection;
using RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Source;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.PDF;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using GeometryRect = RENVETIX.ElsaTia.Common.Geometry.Rect;
using PdfPage = RENVETIX.ElsaTia.Common.Pdf.Model.PageModel.PdfModelPage;
using Point = RENVETIX.ElsaTia.Common.Geometry.Point;
using Rect = System.Windows.Rect;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export.Converter
{
    public class QuotationToPDFSelectionConverter : QuotationToSelectionConverter
    {
        /// <summary>
        /// Loads the document model once, outside any transaction; text locations are later
        /// measured against it page by page.
        /// </summary>
        public QuotationToPDFSelectionConverter(ProjectSession projectSession, QDPXPDFSource source)
            : base(projectSession, source)
        {
            var model = new LoadPDFDocumentModelAction(new MediaAccessor(projectSession, source.Medium), projectSession).Execute(WorkUnit.CreateTransactionless());
            DocumentModel = model;
        }

        public CompactPdfDocument DocumentModel { get; }

        /// <summary>
        /// Replaces the base flow, so the StartingConvertion and ConvertionFinished hooks are not
        /// called here. Quotations without a usable location produce no selection, and the hash set
        /// drops duplicate quotations.
        /// </summary>
        public override IEnumerable<QDPXSelection> GetSelections()
        {
            var quotations = new HashSet<Quotation>(Source.DocumentQuotations);
            var selections = new HashSet<QDPXPDFSelection>();
            foreach (var quotation in quotations)
            {
                var selection = GetPdfGraphicSelection(quotation);
                if (selection is not null)
                {
                    selections.Add(selection);
                }
            }

            // Coordinates are converted only after all chains exist, because the conversion walks
            // every following selection.
            TransformLocalToPage(selections);

            return selections.OrderBy((sel) => sel.Quotation.Number);
        }

        /// <summary>
        /// Fills the head selection from the first location, then moves to a newly prepared link
        /// for each further location, and returns the head. For example, a text quotation from page
        /// 4 to page 6 that yields three locations gives a head for page 4 with following
        /// selections for pages 5 and 6.
        /// </summary>
        private QDPXPDFSelection? GetPdfGraphicSelection(Quotation quotation)
        {
            var locations = GetPdfGraphicLocations(quotation)?.ToList();

            if (locations is null || !locations.Any())
            {
                return null;
            }

            var lastLocation = locations.Last();

            var fixedSelection = new QDPXPDFSelection(Source, quotation);
            var selection = fixedSelection;
            foreach (var location in locations)
            {
                // Location pages are one-based and selection pages zero-based: page 4 is stored as
                // 3 and becomes 4 again when the file page is opened.
                selection.Page = location.FirstPage - 1;
                selection.FirstX = Convert.ToInt32(MathExtensions.Round(location.X1));
                selection.FirstY = Convert.ToInt32(MathExtensions.Round(location.Y1));
                selection.SecondX = Convert.ToInt32(MathExtensions.Round(location.X2));
                selection.SecondY = Convert.ToInt32(MathExtensions.Round(location.Y2));

                // No following selection is prepared after the last location, so the chain does
                // not end in an empty link.
                if (location != lastLocation)
                {
                    selection = selection.PrepareFollowingSelection();
                }
            }

            return fixedSelection;
        }

        /// <summary>
        /// Flattens every chain into one list so that each link is converted, not only the heads.
        /// </summary>
        private void TransformLocalToPage(IEnumerable<QDPXPDFSelection> selections)
        {
            var allSelections = new List<QDPXPDFSelection>();
            foreach (var selection in selections)
            {
                allSelections.Add(selection);

                var currentSelection = selection.FollowingSelection;
                while (currentSelection is not null)
                {
                    allSelections.Add(currentSelection);
                    currentSelection = currentSelection.FollowingSelection;
                }
            }

            ProjectSession.GetContentReadAccess(Source.Medium.CurrentContentHandle).WithReadableFileDo((fi) =>
            {
                using (var document = PdfFactory.Current.LoadDocument(fi.FullName))
                {
                    // When the file cannot be loaded, the method returns and all selections keep
                    // their logical coordinates.
                    if (document is null)
                    {
                        return;
                    }

                    // Grouping by page means each PDF page is opened and loaded once for all the
                    // selections on it.
                    var groups = allSelections.GroupBy((s) => s.Page);

                    foreach (var group in groups)
                    {
                        using (var page = document.GetPage(group.Key + 1))
                        {
                            page.Load();
                            foreach (var selection in group)
                            {
                                TransformLocalToPage(selection, page);
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Converts the rectangle of a single selection in place; the page must already be loaded
        /// by the caller.
        /// </summary>
        private void TransformLocalToPage(QDPXPDFSelection selection, IPdfNativePage page)
        {
            var firstX = selection.FirstX;
            var firstY = selection.FirstY;
            var secondX = selection.SecondX;
            var secondY = selection.SecondY;

            var secondPoint = page.LogicalToPage(new Point(secondX, firstY));
            var firstPoint = page.LogicalToPage(new Point(firstX, secondY));

            // AtLeast and AtMost order the converted values on each axis, so First and Second
            // receive a fixed lower and upper bound whatever order the transform returns them in.
            var y2 = MathExtensions.AtLeast(secondPoint.Y, firstPoint.Y);
            var y1 = MathExtensions.AtMost(secondPoint.Y, firstPoint.Y);

            var x1 = MathExtensions.AtMost(firstPoint.X, secondPoint.X);
            var x2 = MathExtensions.AtLeast(firstPoint.X, secondPoint.X);

            selection.FirstX = Convert.ToInt32(MathExtensions.Round(x1));
            selection.FirstY = Convert.ToInt32(MathExtensions.Round(y1));
            selection.SecondX = Convert.ToInt32(MathExtensions.Round(x2));
            selection.SecondY = Convert.ToInt32(MathExtensions.Round(y2));
        }

        /// <summary>
        /// Returns null for any location that is neither a PDF graphic nor a PDF text location, and
        /// GetPdfGraphicSelection treats that as no selection.
        /// </summary>
        private IEnumerable<PDFGraphicLocation> GetPdfGraphicLocations(Quotation quotation)
        {
            if (quotation.Location is PDFGraphicLocation pdfGraphicLocation)
            {
                return new List<PDFGraphicLocation>
                {
                    pdfGraphicLocation,
                };
            }

            if (quotation.Location is PDFTextLocation pdfTextLocation)
            {
                return GetPdfGraphicLocations(pdfTextLocation);
            }

            return null;
        }

        /// <summary>
        /// Splits a text location into per-page rectangles. On the first and last page, a range
        /// that gives no finite rectangle is left out, while every page in between is always added.
        /// </summary>
        private IEnumerable<PDFGraphicLocation> GetPdfGraphicLocations(PDFTextLocation location)
        {
            var locations = new List<PDFGraphicLocation>();

            var firstPage = location.FirstPage;
            var lastPage = location.LastPage;

            PdfPage page = DocumentModel.GetPage(firstPage);
            Rect? rect;

            if (firstPage == lastPage)
            {
                rect = GetBoundingRectangle(page, location.FirstIndex, location.LastIndex);

                if (rect.HasValue)
                {
                    locations.Add(new PDFGraphicLocation(location.FirstPage, RectConverter.Convert(rect.Value)));
                }
            }
            else
            {
                // The first page runs from FirstIndex to the page's text length, and the last page
                // from index 1 to LastIndex.
                rect = GetBoundingRectangle(page, location.FirstIndex, page.TextLength);

                if (rect.HasValue)
                {
                    locations.Add(new PDFGraphicLocation(firstPage, RectConverter.Convert(rect.Value)));
                }

                for (var i = firstPage + 1; i < lastPage; i++)
                {
                    page = DocumentModel.GetPage(i);

                    // GetLocationRectangle never returns null, so Value is present for every page
                    // in between.
                    rect = GetLocationRectangle(page);

                    locations.Add(new PDFGraphicLocation(i, RectConverter.Convert(rect.Value)));
                }

                page = DocumentModel.GetPage(lastPage);
                rect = GetBoundingRectangle(page, 1, location.LastIndex);

                if (rect.HasValue)
                {
                    locations.Add(new PDFGraphicLocation(lastPage, RectConverter.Convert(rect.Value)));
                }
            }

            return locations;
        }

        /// <summary>
        /// Bounds all finite selection rectangles of a whole page and falls back to the page bounds
        /// when there are none.
        /// </summary>
        private Rect GetLocationRectangle(PdfPage page)
        {
            var rectangles = page.GetSelectionRectangles()
                .Where((rect) => rect.Width != Double.PositiveInfinity && rect.Height != Double.PositiveInfinity)
                .ToArray();

            if (!rectangles.Any())
            {
                return RectConverter.Convert(page.Bounds);
            }

            return GetBoundingRectangle(rectangles);
        }

        private Rect? GetBoundingRectangle(PdfPage page, int start, int end)
        {
            // Rectangles with infinite width or height are dropped before they can enter the
            // union, and an empty result gives null.
            var rectangles = page.GetSelectionRectangles(start, end)
                .Where((rect) => rect.Width != Double.PositiveInfinity && rect.Height != Double.PositiveInfinity)
                .ToArray();

            if (!rectangles.Any())
            {
                return null;
            }

            return GetBoundingRectangle(rectangles);
        }

        /// <summary>
        /// Aggregate without a seed throws on an empty sequence, which is why both callers check
        /// for rectangles first. Each step unions the running result into the next rectangle.
        /// </summary>
        private Rect GetBoundingRectangle(IEnumerable<GeometryRect> rectangles)
        {
            GeometryRect rect = rectangles.Aggregate(
                (a, b) =>
                {
                    b.Union(a);
                    return b;
                });

            return RectConverter.Convert(rect);
        }

        /// <summary>
        /// GetSelections above builds everything itself and never calls this method.
        /// </summary>
        protected override QDPXSelection GetSelection(Quotation quotation)
        {
            throw new NotSupportedException("PDF selections are created for the whole document by GetSelections.");
        }
    }
}
