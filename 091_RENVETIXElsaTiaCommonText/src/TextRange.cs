/*
 * Pairs a start and an end TextPosition into a range with value equality and the text form "start
 * --> end". Parsing splits at the first arrow and hands both halves to TextPosition.FromString.
 */
namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using System;
using System.Globalization;

using Exceptions;
using I18N;

#endregion

public struct TextRange : IEquatable<TextRange> {
    /// <summary>
    /// Both ends are TextPosition.Invalid, so IsValid is false here, while EntireDocument spans the
    /// run 0 start and end markers.
    /// </summary>
    public static readonly TextRange Invalid = default;

    public static readonly TextRange EntireDocument = new TextRange(TextPosition.DocumentStart, TextPosition.DocumentEnd);

    public TextRange(TextPosition start, TextPosition end) {
        Start = start;
        End   = end;
    }

    public TextPosition Start { get; }

    public TextPosition End { get; }

    public bool IsCollapsed => Start == End;

    /// <summary>
    /// Valid only when both ends are valid, so a single default end already makes the whole range
    /// invalid.
    /// </summary>
    public bool IsValid => Start.IsValid && End.IsValid;

    /// <summary>
    /// XOR makes a range and its reversed counterpart hash alike, although Equals still tells them
    /// apart.
    /// </summary>
    public override int GetHashCode() => Start.GetHashCode() ^ End.GetHashCode();

    public bool Equals(TextRange other)
        => Start.Equals(other.Start)
        && End.Equals(other.End);

    public override bool Equals(object obj) {
        if ( obj is not TextRange ) {
            return false;
        }

        return Equals((TextRange) obj);
    }

    public static bool operator ==(TextRange left, TextRange right) => left.Equals(right);

    public static bool operator !=(TextRange left, TextRange right) => !left.Equals(right);

    public override string ToString()
        => string.Format(CultureInfo.InvariantCulture,
            "{0} --> {1}".NlsNeutral(),
            Start,
            End
        );

    public static TextRange FromString(string value) {
        Contract.RequiresNotEmptyOrWhiteSpace(value, nameof(value));

        var arrowIndex = value.IndexOf("-->".NlsNeutral());
        if ( arrowIndex < 1 ) {
            throw new TextRangeStringValueOutOfRangeException(nameof(value), value);
        }

        var startString = value.Substring(0, arrowIndex)
            .Trim();
        // For example, "1 / 0 --> 1 / 5" has its arrow at index 6 and splits into "1 / 0" and "1 /
        // 5".
        var endString = value.Substring(arrowIndex + 3)
            .Trim();
        return new TextRange(TextPosition.FromString(startString), TextPosition.FromString(endString));
    }
}
