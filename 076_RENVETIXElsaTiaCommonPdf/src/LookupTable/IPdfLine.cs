/*
 * Models one text line of a PdfModelPage as an index range from Start to End, with nullable first
 * and last visible indices. It offers hit-testing from x/y coordinates to character indices, caret
 * and word navigation, and the line's text and selection rectangles over a sub-range.
 */
using RENVETIX.ElsaTia.Common.Geometry;
using RENVETIX.ElsaTia.Common.Pdf.Model.PageModel;
using System;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

public interface IPdfLine
{
    PdfModelPage Page { get; }
    
    int Start { get; }

    int? FirstVisibleIndex { get; }

    int End { get; }

    int? LastVisibleIndex { get; }

    Rect Bounds { get; set; }

    void WithCharacterInfosDo(Action<IPdfCharacterInfo> action);

    bool ContainsIndex(int index);
    
    int? GetIndex(double x, double y);

    int? GetIndex(double x, bool validateForEndIndex = false);

    /// <summary>
    /// Returns the next index to the right to the given point
    /// </summary>
    int? GetIndex(Rect rectangle);

    Rect[] GetSelectionRectangles(int start, int end);

    Rect[] GetSelectionRectangles();

    string GetText();

    string GetText(int start, int end);

    string ToString();

    int BestIndex(double x, double y, out double distanceOfBest);

    /// <summary>
    /// Takes the global index by ref, so a call can move the index as well as return the bool
    /// result.
    /// </summary>
    bool CheckIfPositionIsBehind(double x, double y, ref int globalIndex);

    int BestIndex(double x, double y);

    int ValidateTextStart(int initialIndex);

    int? GetNextVisiblePageIndexUpToEndOfLine(int initialIndex, ref bool isCaretAtEnd);

    int? GetNextVisiblePageIndexUpToStartOfLine(int initialIndex);

    int? GetIndexLeft(int initialIndex);

    int? GetIndexRightWord(int index);

    int? GetIndexLeftWord(int index);

    int? GetFirstVisibleIndex();

    /// <summary>
    /// Declared internal, so only code in this assembly can call it, unlike the public
    /// GetFirstVisibleIndex.
    /// </summary>
    internal int? GetLastVisibleIndex();
}
