/*
 * Maps points between the viewer's logical canvas space and PDF page coordinates, using one cached
 * logical rectangle per page. The base class picks the page nearest a point by vertical position
 * and clamps the point onto that page. It then lets a subclass convert the point. The subclass
 * answers these queries through a PDF document control.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF
{
    /// <summary>
    /// Contains logic for converting location between the logic coordinate system of the Pdf file and the internal system working with an UI Element.
    /// It is accessed from the viewer that host the original PdfDocumentControl.
    /// </summary>
    abstract internal class PDFDocumentViewLayoutModel
    {
        public CompactPdfDocumentWithLocations DocumentModel { get; }
        protected PDFDocumentViewLayoutModel(CompactPdfDocument documentModel)
        {
            // The cast yields null when the document passed in is not a
            // CompactPdfDocumentWithLocations.
            this.DocumentModel = documentModel as CompactPdfDocumentWithLocations;
        }

        /// <summary>
        /// Rectangles containing coordinates for each page
        /// </summary>
        private Rect[] _PageLogicalRectangles;
        /// <summary>
        /// Built lazily on first access if a subclass has not filled it yet; only another call to
        /// InitializePageLogicalRectangles refreshes it.
        /// </summary>
        private Rect[] PageLogicalRectangles
        {
            get
            {
                if (this._PageLogicalRectangles == null)
                {
                    this.InitializePageLogicalRectangles();
                }
                return this._PageLogicalRectangles;
            }
        }

        protected void InitializePageLogicalRectangles()
        {
            int numOfPages = DocumentModel.Pages.Count;
            this._PageLogicalRectangles = new Rect[numOfPages];

            // Page numbers are 1-based and the array is 0-based, so page i is stored at index i -
            // 1.
            for (int i = 1; i <= numOfPages; i++)
            {
                this._PageLogicalRectangles[i - 1] = this.GetLogicalRectangleForPage(i);
            }
        }

        public PdfModelPage GetPage(int pageNumber)
        {
            return this.DocumentModel.GetPage(pageNumber);
        }

        public Rect GetLastLogicalRectangle()
        {
            return PageLogicalRectangles.Last();
        }

        public Rect LogicalRectangleForPage(int pn)
        {
            // pn is a 1-based page number, and values outside 1 to the page count throw from the
            // array access.
            return PageLogicalRectangles[pn - 1];
        }

        public IPDFLocation GetGraphicLocationClippedToPageFromLogicalPoint(int? pageNumberToRestrictTo, Point point)
        {
            Rect logicalPageRect;
            int pageNum = 1;
            if (pageNumberToRestrictTo.HasValue)
            {
                logicalPageRect = LogicalRectangleForPage(pageNumberToRestrictTo.Value);
                pageNum = pageNumberToRestrictTo.Value;
            }
            else
            {
                // With no page restriction, pages are compared by vertical position only and X is
                // ignored. A page whose span contains Y wins. Otherwise the last page seen ending
                // above the point is compared with the first page starting below it.
                Rect? above = null;
                Rect? match = null;
                Rect? below = null;
                var smallestDistanceAbove = double.MaxValue;
                double topRectDistance = double.MaxValue;
                var aboveIndex = 1;
                var belowIndex = 1;
                // The scan stops at the first containing page or at the first page whose top lies
                // below the point.
                for (var i = 0; i < PageLogicalRectangles.Count() && !match.HasValue && !below.HasValue; i++)
                {
                    var page = PageLogicalRectangles[i];
                    topRectDistance = page.Top - point.Y;
                    var bottomRectDistance = point.Y - page.Bottom;
                    if (topRectDistance <= 0)
                    {
                        if (bottomRectDistance <= 0)
                        {
                            match = page;
                            pageNum = i + 1;
                            continue;
                        }

                        above = page;
                        // Each later page that ends above the point overwrites these values, so
                        // the last such page in the scan is kept.
                        smallestDistanceAbove = bottomRectDistance;
                        aboveIndex = i + 1;
                        continue;
                    }

                    below = page;
                    belowIndex = i + 1;
                }

                if (match.HasValue)
                {
                    logicalPageRect = match.Value;
                }
                else
                {
                    // The loop ends right after setting below, so topRectDistance here is that
                    // page's gap. Example: pages spanning Y 0–100 and 120–220 with the point at Y
                    // 112 give a gap above of 12 and a gap below of 8. Page 2 is chosen and Y is
                    // clamped to 120. With no page above, smallestDistanceAbove stays at MaxValue
                    // and the lower page wins.
                    if (below.HasValue && topRectDistance < smallestDistanceAbove)
                    {
                        logicalPageRect = below.Value;
                        pageNum = belowIndex; 
                    }
                    else
                    {
                        logicalPageRect = above.Value;
                        pageNum = aboveIndex;
                    }
                }
            }

            // The point is clamped into the chosen page rectangle, so the resulting location lies
            // on that page.
            point.X = System.Math.Min(System.Math.Max(logicalPageRect.Left, point.X), logicalPageRect.Right);
            point.Y = System.Math.Min(System.Math.Max(logicalPageRect.Top, point.Y), logicalPageRect.Bottom);
            Point winPDFPoint = ConvertLogicalToWinPDF(point, pageNum);
            return new PDFGraphicLocation(pageNum, winPDFPoint);
        }
        abstract protected Rect GetLogicalRectangleForPage(int pn);

        abstract public Point ConvertLogicalToWinPDF(Point point, int pageNumber);

        internal bool HasPageAtLogicalPosition(Point originalPosition)
        {
            // Returns false for points in gaps between pages, while
            // GetGraphicLocationClippedToPageFromLogicalPoint snaps such points onto the nearest
            // page.
            return this.PageLogicalRectangles.Any(logicalPageRect => logicalPageRect.Contains(originalPosition));
        }
    }

    internal class FoxitPDFLayoutModel : PDFDocumentViewLayoutModel
    {
        readonly BusinessFramework.PdfControls.PdfDocumentControl PDFControl;
        public FoxitPDFLayoutModel(CompactPdfDocumentWithLocations documentModel, BusinessFramework.PdfControls.PdfDocumentControl pdfControl)
            : base(documentModel)
        {
            this.PDFControl = pdfControl;
            // Called here rather than in the base constructor because GetLogicalRectangleForPage
            // needs PDFControl, which is only assigned in this constructor.
            InitializePageLogicalRectangles();
        }

        protected override Rect GetLogicalRectangleForPage(int pn)
        {
            PdfModelPage page = GetPage(pn);
            // Every control call in this class passes 1d as the last argument, so the page
            // rectangles and the point conversions use the same setting.
            return this.PDFControl.GetLogicalPageRectangle(page.Number, 1d);
        }

        public override Point ConvertLogicalToWinPDF(Point point, int pageNumber)
        {
            return this.PDFControl.CanvasToPage(point, pageNumber, 1d);
        }

        public Rect[] ConvertWinPDFToLogical(Rect[] rectangles, int pageNumber)
        {
            return rectangles.Select(r => this.PDFControl.PageToCanvas(r, pageNumber, 1d)).ToArray();
        }

        public Point ConvertWinPDFToLogical(Point point, int pageNumber)
        {
            return this.PDFControl.PageToCanvas(point, pageNumber, 1d);
        }
    }

}
