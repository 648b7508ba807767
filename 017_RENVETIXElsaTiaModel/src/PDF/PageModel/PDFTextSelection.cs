/*
 * Represents a text range or caret on PDF pages as first and last page:index pairs, and derives
 * sortable absolute positions from them. A caret is an empty range whose last index is one below
 * its first index. IsHotspotAtEnd decides whether the caret sits behind that character or in front
 * of it. CombineSelection joins two locations: it orders them with StartsBefore, then
 * GetStartIndexPositionFor and GetEndIndexPositionFor turn each caret into an inclusive index
 * before the constructor runs.
 */
using System;
using System.ComponentModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.Model.PDF.PageModel;

public class PDFTextSelection : IPDFTextSelection
{
    public int FirstPage { get; }
    public int FirstIndex { get; }

    public int LastPage { get; }
    public int LastIndex { get; }

    public long AbsoluteStart { get; }
    public long AbsoluteEnd { get; }

    public long NormalizedAbsoluteStart { get; }
    public long NormalizedAbsoluteEnd { get; }

    public bool IsEmpty { get; }

    public bool CanProvideTextualRepresentation => true;

    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public bool IsHotspotAtEnd { get; set; }

    /// <summary>
    /// True only for an empty selection whose hotspot flag is set, meaning the caret stands behind
    /// the character at FirstIndex rather than in front of it.
    /// </summary>
    public bool IsCaretAtEnd => IsEmpty && IsHotspotAtEnd;

    /// <summary>
    ///     Initializes a new instance of <see cref="PDFTextSelection"/>
    /// </summary>
    /// <param name="startPage">the absolute page</param>
    /// <param name="startIndex"></param>
    /// <param name="endPage"></param>
    /// <param name="endIndex">the end index is included in the selection </param>
    /// <param name="isHotspotAtEnd"></param>
    public PDFTextSelection(int startPage, int startIndex, int endPage, int endIndex, bool isHotspotAtEnd = false)
    {
        FirstPage = startPage;
        FirstIndex = startIndex;

        LastPage = endPage;
        LastIndex = endIndex;

        IsHotspotAtEnd = isHotspotAtEnd;

        // Both page and index are shifted down by one before forming the SegmentedAddress, so the
        // stored values are treated as 1-based; the Absolute values keep the selection's
        // direction.
        AbsoluteStart = (long)new SegmentedAddress(FirstPage - 1, FirstIndex - 1);
        AbsoluteEnd = (long)new SegmentedAddress(LastPage - 1, LastIndex - 1);

        // Min and max keep NormalizedAbsoluteStart at or below NormalizedAbsoluteEnd even when the
        // given end lies before the start.
        NormalizedAbsoluteStart = Math.Min(AbsoluteStart, AbsoluteEnd);
        NormalizedAbsoluteEnd = Math.Max(AbsoluteStart, AbsoluteEnd);

        // Empty means a caret: on one page the last index is below the first, as in 3:5 - 3:4 for
        // a caret at index 5. A range spanning pages never counts as empty.
        IsEmpty = FirstPage == LastPage && LastIndex < FirstIndex;
    }

    public override string ToString()
    {
        // A caret gets C before its start or after its end, depending on IsCaretAtEnd. A non-empty
        // selection gets H on its hotspot side, for example "... 1:3 - 1:7H" after the type name.
        var startEmpty = IsEmpty && !IsCaretAtEnd ? "C" : string.Empty;
        var endEmpty = IsEmpty && IsCaretAtEnd ? "C" : string.Empty;

        var startSelection = !IsEmpty && !IsHotspotAtEnd ? "H" : string.Empty;
        var endSelection = !IsEmpty && IsHotspotAtEnd ? "H" : string.Empty;


        return $"{base.ToString()} {startEmpty}{startSelection}{FirstPage}:{FirstIndex} - {LastPage}:{LastIndex}{endSelection}{endEmpty}";
    }

    /// <summary>
    ///     Evaluates whether this location starts before <c>other</c>.
    /// </summary>
    /// <param name="other"></param>
    /// <returns></returns>
    public bool StartsBefore(ILocation other)
    {
        return LocationCompareHelpers.StartsBeforeImplementation(this, other);
    }

    public bool StartsBefore(IPDFTextLocation other)
    {
        return LocationCompareHelpers.StartsBeforeImplementation(this, other);
    }

    public bool EndsAfter(ILocation other)
    {
        return LocationCompareHelpers.EndsAfterImplementation(this, other);
    }

    public bool EndsAfter(IPDFTextLocation other)
    {
        return LocationCompareHelpers.EndsAfterImplementation(this, other);
    }

    public bool Equals(ILocation other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(other, this))
        {
            return true;
        }

        return EqualsOverride(other);
    }

    private bool EqualsOverride(ILocation other)
    {
        // A location that is not an IPDFTextLocation reaches EqualsTest as null.
        return EqualsHelpers.EqualsTest(this, other as IPDFTextLocation);
    }

    public bool LocationEquals(ILocation other)
    {
        return Equals(other);
    }

    public bool LocationEquals(IPDFTextLocation other)
    {
        return Equals(other);
    }

    /// <summary>
    /// The library location keeps only the four page:index values, so IsHotspotAtEnd is dropped.
    /// </summary>
    public PDFTextLocation ToLibraryLocation()
    {
        return new PDFTextLocation(FirstPage, FirstIndex, LastPage, LastIndex);
    }

    PDFLocation IPDFLocation.ToLibraryLocation()
    {
        return ToLibraryLocation();
    }

    Location ILocation.ToLibraryLocation()
    {
        return ToLibraryLocation();
    }

    public static IPDFTextLocation CombineSelection(ILocation selectionToBeExtended, IPDFTextLocation newCaretLocation)
    {
        // Returns null when the location to extend is not a text location.
        if (selectionToBeExtended is not IPDFTextLocation selectionToBeExtendedPdfTextLocation) return null;

        // This comparison decides which input supplies the start and which supplies the end; when
        // it is false, the caret location is taken as the start.
        var selectionToBeExtendedStartsBefore = selectionToBeExtended.StartsBefore(newCaretLocation);

        // newSelection starts always at the first of the two given locations
        var newSelectionStart = selectionToBeExtendedStartsBefore ? selectionToBeExtendedPdfTextLocation : newCaretLocation;

        // newSelection ends always at the last of the two given locations
        var newSelectionEnd =
            selectionToBeExtendedStartsBefore ? newCaretLocation : selectionToBeExtendedPdfTextLocation;

        // Example: a caret in front of index 3 (first 3, last 2) and a caret behind index 7 (first
        // 7, last 6, hotspot at end) on one page give start 3 and end 7, so the result covers 3..7
        // with the hotspot at its end.
        GetStartIndexPositionFor(newSelectionStart, out var startPage, out var startIndex);
        GetEndIndexPositionFor(newSelectionEnd, out var endPage, out var endIndex, out var isCaretAtEnd);

        return new PDFTextSelection(startPage, startIndex, endPage, endIndex, isCaretAtEnd);
    }

    public static void GetStartIndexPositionFor(IPDFTextLocation location, out int page, out int index)
    {
        if (location is IPDFTextSelection pdfTextSelection)
        {
            // A caret behind a character starts the selection at the next character, so a caret
            // behind index 5 yields start index 6.
            index = pdfTextSelection.IsCaretAtEnd ? pdfTextSelection.FirstIndex + 1 : pdfTextSelection.FirstIndex;
            page = pdfTextSelection.FirstPage;
        }
        else
        {
            index = location.FirstIndex;
            page = location.FirstPage;
        }
    }

    public static void GetEndIndexPositionFor(IPDFTextLocation location, out int page, out int index, out bool isCaretAtEnd)
    {
        var isEmpty = location.IsEmpty;

        if (location is IPDFTextSelection pdfTextSelection)
        {
            // Only an empty selection can report IsCaretAtEnd, so a non-empty end location yields
            // false for the new hotspot flag.
            isCaretAtEnd = pdfTextSelection.IsCaretAtEnd;

            if (isEmpty)
            {
                // Turns the caret's LastIndex, which is one below its index, into an inclusive
                // end: a caret behind index 7 gives 7, and one in front of index 7 gives 6,
                // leaving character 7 out.
                index = isCaretAtEnd ? pdfTextSelection.LastIndex + 1 : pdfTextSelection.LastIndex;
            }
            else
            {
                index = pdfTextSelection.LastIndex;
            }

            page = pdfTextSelection.LastPage;
        }
        else
        {
            index = location.LastIndex;
            page = location.LastPage;
            // A plain text location carries no caret side, so the combined selection puts its
            // hotspot at the start.
            isCaretAtEnd = false;
        }
    }
}
