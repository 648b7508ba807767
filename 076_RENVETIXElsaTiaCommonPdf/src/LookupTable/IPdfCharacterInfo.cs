using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.LookupTable;

/// <summary>
/// One character of a page's text with its box and its neighbours.
/// </summary>
public interface IPdfCharacterInfo
{
    int ZeroBasedIndex { get; }

    Rect Rectangle { get; set; }

    /// <summary>
    /// Set only from inside this assembly.
    /// </summary>
    bool Validity { get; internal set; }

    char Character { get; }

    /// <summary>
    /// Previous and Next link characters in text order.
    /// </summary>
    IPdfCharacterInfo Previous { get; set; }

    IPdfCharacterInfo Next { get; set; }

    bool IsWhiteSpace { get; }

    bool IsControl { get; }

    bool IsPunctuation { get; }

    bool IsSymbol { get; }

    bool IsVisibleCharacter { get; }
    /// <summary>
    /// Character used for display of line breaks and markers. Etc, `⏎` or space
    /// </summary>
    bool IsExtraLarge { get; set; }

    /// <summary>
    /// Line that owns this character.
    /// </summary>
    IPdfLine Line { get; set; }
}
