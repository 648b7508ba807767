/*
 * Computes, in page coordinates, where a quoted PDF location starts and ends on one page, for
 * placing print annotations. Graphic locations use their rectangle. Text locations use their
 * selection rectangles on the page where the selection begins or ends, and other pages in range
 * fall back to the extent of all character rectangles or to the page bounds. A page outside the
 * location's range gives (0, 0).
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.PDF;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using System.Linq;
using System.Text;
using System.Windows;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using PointConverter = RENVETIX.ElsaTia.Common.Geometry.PointConverter;
using RectConverter = RENVETIX.ElsaTia.Common.Geometry.RectConverter;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.PDF.Printing;

internal static class ModelExtensions
{
    internal static Point GetStartPoint(this CompactPdfDocumentWithLocations model, PDFLocation location, int pageNumber)
    {
        var result = new Point(0, 0);

        // A page for which IsBetween fails returns the origin (0, 0).
        if (!pageNumber.IsBetween(location.FirstPage, location.LastPage))
            return result;

        // A graphic location gives the rectangle's top-left corner on any page in range.
        var pdfGraphicLocation = location as IPDFGraphicLocation;
        if (pdfGraphicLocation != null)
        {
            var rect = pdfGraphicLocation.ToRect();
            return rect.Location;
        }

        var pdfTextLocation = location as IPDFTextLocation;
        PdfModelPage page = model.GetPage(pageNumber);
        // On the first page the selection runs from FirstIndex to LastIndex when it also ends
        // here, and otherwise to the end of the page text (TextLength).
        if (pdfTextLocation.FirstPage == pageNumber)
        {
            Rect[] rects;
            if (pdfTextLocation.LastPage == pageNumber)
                rects = RectConverter.Convert(page.GetSelectionRectangles(pdfTextLocation.FirstIndex, pdfTextLocation.LastIndex));
            else
                rects = RectConverter.Convert(page.GetSelectionRectangles(pdfTextLocation.FirstIndex, page.TextLength));

            var rect = rects.First();
            Point point = rect.Location;

            // X and Y are folded separately with AtMost, so rectangles starting at (40, 100) and
            // (20, 112) give (20, 100), a corner that no single rectangle needs to have.
            foreach (var eachRect in rects)
            {
                point.X = point.X.AtMost(eachRect.Location.X);
                point.Y = point.Y.AtMost(eachRect.Location.Y);
            }

            return point;
        }

        // On a later page of a multi-page text location, the start is taken from all character
        // rectangles, or from the page bounds' origin when the page has no characters.
        if (!page.CharacterRectangles.Any())
            return PointConverter.Convert(page.Bounds.Location);

        Point characterPoint = PointConverter.Convert(page.CharacterRectangles.First().Location);

        foreach (var eachCharacterRect in page.CharacterRectangles)
        {
            characterPoint.X = characterPoint.X.AtMost(eachCharacterRect.Location.X);
            characterPoint.Y = characterPoint.Y.AtMost(eachCharacterRect.Location.Y);
        }

        return characterPoint;
    }

    /// <summary>
    /// Mirrors GetStartPoint but takes the largest X and Y, which gives the bottom-right extent.
    /// For graphics it returns BottomRight, the bottom-right corner of the rectangle.
    /// </summary>
    internal static Point GetEndPoint(this CompactPdfDocumentWithLocations model, PDFLocation location, int pageIndex)
    {
        var result = new Point(0, 0);
        if (!pageIndex.IsBetween(location.FirstPage, location.LastPage))
            return result;

        var pdfGraphicLocation = location as IPDFGraphicLocation;
        if (pdfGraphicLocation != null)
        {
            var rect = pdfGraphicLocation.ToRect();
            return rect.BottomRight;
        }

        var pdfTextLocation = location as IPDFTextLocation;
        PdfModelPage page = model.GetPage(pageIndex);

        // On the last page the selection ends at LastIndex. It starts from FirstIndex if it also
        // began here, and otherwise from index 1.
        if (pdfTextLocation.LastPage == pageIndex)
        {
            Rect[] rects;
            if (pdfTextLocation.FirstPage == pageIndex)
                rects = RectConverter.Convert(page.GetSelectionRectangles(pdfTextLocation.FirstIndex, pdfTextLocation.LastIndex));
            else
                rects = RectConverter.Convert(page.GetSelectionRectangles(1, pdfTextLocation.LastIndex));

            var rect = rects.First();
            Point point = rect.Location;

            foreach (var eachRect in rects)
            {
                point.X = point.X.AtLeast(eachRect.Location.X);
                point.Y = point.Y.AtLeast(eachRect.Location.Y);
            }

            return point;
        }

        // Pages before the last use the page bounds' bottom-right when there are no character
        // rectangles; otherwise the character origins are folded with AtLeast.
        if (!page.CharacterRectangles.Any())
            return PointConverter.Convert(page.Bounds.BottomRight);

        Point characterPoint = PointConverter.Convert(page.CharacterRectangles.First().Location);

        foreach (var eachCharacterRect in page.CharacterRectangles)
        {
            characterPoint.X = characterPoint.X.AtLeast(eachCharacterRect.Location.X);
            characterPoint.Y = characterPoint.Y.AtLeast(eachCharacterRect.Location.Y);
        }

        return characterPoint;
    }
}
