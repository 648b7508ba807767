/*
 * Extension methods for PdfModelPage that turn visible-index queries, a point or a rectangle into
 * text carets, text ranges or a bounding graphic location. Every caret is built by
 * CreateTextCaretLocation as an empty PDFTextSelection on one page. The index-based methods return
 * null when the page yields no index.
 */
using System;
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel;

public static class PdfModelPageExtensions
{
    public static IPDFTextSelection GetCaretLocationForStart(this PdfModelPage modelPage)
    {
        var visibleFirstIndex = modelPage.Layout.GetFirstVisibleIndex();
        if (visibleFirstIndex is null)
        {
            return null;
        }

        // The caret sits in front of the first visible character.
        var result = modelPage.CreateTextCaretLocation(modelPage.Number, visibleFirstIndex.Value, false);

        return result;
    }

    public static IPDFTextSelection GetCaretLocationForEnd(this PdfModelPage modelPage)
    {
        var visibleLastIndex = modelPage.Layout.GetLastVisibleIndex();
        if (visibleLastIndex is null)
        {
            return null;
        }

        // With isBehind true the caret sits behind the last visible character, so a selection
        // extended to it includes that character.
        var result = modelPage.CreateTextCaretLocation(modelPage.Number, visibleLastIndex.Value, true);

        return result;
    }

    public static IPDFTextSelection CreateTextCaretLocation(this PdfModelPage modelPage, int pageNumber, int index, bool isBehind)
    {
        // An end index one below the start makes the selection empty, which is a caret; isBehind
        // becomes IsHotspotAtEnd.
        return new PDFTextSelection(pageNumber, index, pageNumber, index - 1, isBehind);
    }

    public static PDFGraphicLocation GetBoundingGraphicLocationFor(this PdfModelPage modelPage, IPDFGraphicLocation firstLocation, IPDFGraphicLocation secondLocation)
    {
        double left;
        double right;
        double bottom;
        double top;

        // Only the X1/Y1 point of each location is used, and the larger Y becomes top. Example:
        // (10, 50) and (4, 20) give left 4, right 10, bottom 20, top 50.
        if (firstLocation.X1 < secondLocation.X1)
        {
            left = firstLocation.X1;
            right = secondLocation.X1;
        }
        else
        {
            left = secondLocation.X1;
            right = firstLocation.X1;
        }

        if (firstLocation.Y1 > secondLocation.Y1)
        {
            bottom = secondLocation.Y1;
            top = firstLocation.Y1;
        }
        else
        {
            bottom = firstLocation.Y1;
            top = secondLocation.Y1;
        }

        return new PDFGraphicLocation(modelPage.Number, left, bottom, right, top);
    }

    public static IPDFTextLocation GetTextLocationFor(this PdfModelPage modelPage, IPDFGraphicLocation graphicLocation)
    {
        // upper left
        var index = modelPage.GetIndex(graphicLocation.X1, graphicLocation.Y1, 20, out var isBehind);

        if (index.HasValue)
        {
            // GetIndex reports whether the point lies behind the character, and that decides the
            // caret side.
            return modelPage.CreateTextCaretLocation(modelPage.Number, index.Value, isBehind);
        }

        return null;
    }

    public static PDFTextLocation GetFullTextLocation(this PdfModelPage modelPage, IPDFGraphicLocation location)
    {
        // start and end begin at opposite ends, so the scan can lower start to the smallest
        // intersecting character index and raise end to the largest.
        var start = modelPage.CharacterRectangles.Length - 1;
        var end = 0;

        var rect = RectConverter.Convert(location.ToRect());

        for (var i = 0; i < modelPage.CharacterRectangles.Length; ++i)
        {
            var charRect = modelPage.CharacterRectangles[i];

            if (rect.IntersectsWith(charRect))
            {
                start = MathExtensions.AtMost(start, i);
                end = MathExtensions.AtLeast(end, i);
            }
        }

        // A range is returned only when start has left the last index and end has left 0. An empty
        // rectangle array gives start -1 and end 0, and so null. Example: hits on 0-based
        // characters 4..9 return 5..10.
        if (start != modelPage.CharacterRectangles.Length - 1 && end != 0)
        {
            // make indexes 1 based
            return new PDFTextLocation(modelPage.Number, start + 1, modelPage.Number, end + 1);
        }

        return null;
    }
}
