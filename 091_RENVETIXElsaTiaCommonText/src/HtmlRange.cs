/*
 * Pairs two HtmlLocation values as a start and an end, compares ranges by value, and converts them
 * to and from the text form "start --> end", handing each half to HtmlLocation for formatting and
 * parsing.
 */
namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using System;
using System.Globalization;

using Exceptions;
using I18N;

#endregion

public struct HtmlRange : IEquatable<HtmlRange> {
    public HtmlRange(HtmlLocation start, HtmlLocation end) {
        Start = start;
        End = end;
    }

    public HtmlLocation Start { get; }

    public HtmlLocation End { get; }

    public bool IsCollapsed => Start == End;

    /// <summary>
    /// False only when both ends sit at element 0 as text at offset 0; every other combination
    /// counts as valid.
    /// </summary>
    public bool IsValid => !(Start.ElementId == 0 && Start.IsText && Start.TextOffset == 0
        && End.ElementId == 0 && End.IsText && End.TextOffset == 0);

    public override int GetHashCode() => Start.GetHashCode() ^ End.GetHashCode();

    public bool Equals(HtmlRange other)
        => Start.Equals(other.Start) && End.Equals(other.End);

    public override bool Equals(object obj) {
        if ( obj is not HtmlRange ) {
            return false;
        }

        return Equals((HtmlRange) obj);
    }

    public static bool operator ==(HtmlRange left, HtmlRange right) => left.Equals(right);

    public static bool operator !=(HtmlRange left, HtmlRange right) => !left.Equals(right);

    public override string ToString()
        => string.Format(CultureInfo.InvariantCulture,
            "{0} --> {1}".NlsNeutral(),
            Start,
            End
        );

    public static HtmlRange FromString(string value) {
        Contract.RequiresNotEmptyOrWhiteSpace(value, nameof(value));

        var arrowIndex = value.IndexOf("-->".NlsNeutral(), StringComparison.Ordinal);
        // Rejects both a missing arrow (-1) and an arrow at index 0, which would leave an empty
        // start part.
        if ( arrowIndex < 1 ) {
            throw new HtmlRangeStringValueOutOfRangeException(nameof(value), value);
        }

        var startString = value.Substring(0, arrowIndex)
            .Trim();
        // Skips the three arrow characters; for "X --> Y" the arrow sits at 2, so the start part
        // is "X" and the end part, after trimming, is "Y".
        var endString = value.Substring(arrowIndex + 3)
            .Trim();
        return new HtmlRange(HtmlLocation.FromString(startString), HtmlLocation.FromString(endString));
    }
}
