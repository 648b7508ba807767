/*
 * Moves a text caret one visible character backward or forward on a page. When the current line
 * runs out, it steps to the previous or next line that has a visible character. Both methods find
 * the line from the location's FirstIndex. They return null when the page is null or has no lines,
 * when the index lies on no line, or when the page edge is reached.
 */
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System.Linq;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel;

public static class PdfModelPageHelper
{
    public static IPDFTextSelection GetCaretLocationMovedBackward(this PdfModelPage page, IPDFTextLocation location)
    {
        if (page is null || !page.Layout.GetLines().Any())
        {
            return null;
        }

        var currentLocationIndex = location.FirstIndex;
        var currentLine = page.Layout.GetLineForIndex(currentLocationIndex, out var currentLineIndex);

        if (currentLine is null)
        {
            return null;
        }

        var locationIsAtEnd = (location as IPDFTextSelection)?.IsCaretAtEnd ?? false;

        // A caret behind a character moves back by switching to the front of that same character,
        // keeping its index.
        if (locationIsAtEnd)
        {
            return currentLine.Page.CreateTextCaretLocation(currentLine.Page.Number, currentLocationIndex, false);
        }

        // Searches backward within the current line only; locationIsAtEnd is always false at this
        // point.
        var prevIndex = currentLine.GetNextVisiblePageIndexUpToStartOfLine(currentLocationIndex);
        if (prevIndex is not null)
        {
            return currentLine.Page.CreateTextCaretLocation(currentLine.Page.Number, prevIndex.Value, locationIsAtEnd);
        }

        // Walks back through earlier lines until one has a visible character, and places the caret
        // behind it.
        while (currentLineIndex > 0)
        {
            currentLine = page.Layout.GetLines()[--currentLineIndex];
            prevIndex = currentLine.LastVisibleIndex;
            if (prevIndex is not null)
            {
                // The caret is always at the end if we are moving backward
                return currentLine.Page.CreateTextCaretLocation(currentLine.Page.Number, prevIndex.Value, true);
            }
        }

        return null;
    }

    public static IPDFTextSelection GetCaretLocationMovedForward(this PdfModelPage page, IPDFTextLocation location)
    {
        if (page is null || !page.Layout.GetLines().Any())
        {
            return null;
        }

        var currentLocationIndex = location.FirstIndex;
        var currentLine = page.Layout.GetLineForIndex(currentLocationIndex, out var currentLineIndex);

        if (currentLine is null)
        {
            return null;
        }

        var locationIsAtEnd = (location as IPDFTextSelection)?.IsCaretAtEnd ?? false;

        // The line helper can change locationIsAtEnd through ref, so the returned caret uses the
        // side the helper chose.
        var nextIndex = currentLine.GetNextVisiblePageIndexUpToEndOfLine(currentLocationIndex, ref locationIsAtEnd);
        if (nextIndex is not null)
        {
            return currentLine.Page.CreateTextCaretLocation(currentLine.Page.Number, nextIndex.Value, locationIsAtEnd);
        }

        if (currentLineIndex == page.Layout.GetLines().Length - 1)
        {
            return null;
        }

        // Takes the first visible character of the next line that has one, with the caret in front
        // of it.
        while (currentLineIndex < page.Layout.GetLines().Length - 1)
        {
            currentLine = page.Layout.GetLines()[++currentLineIndex];
            nextIndex = currentLine.FirstVisibleIndex;
            if (nextIndex is not null)
            {
                return currentLine.Page.CreateTextCaretLocation(currentLine.Page.Number, nextIndex.Value, false);
            }
        }

        return null;
    }
}
