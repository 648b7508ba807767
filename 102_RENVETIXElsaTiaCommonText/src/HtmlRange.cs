using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text
{
  /// <summary>Represents a range with HTML</summary>
  public struct HtmlRange : IEquatable<HtmlRange>
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlRange" /> structure.
    /// </summary>
    /// <param name="start">The start location</param>
    /// <param name="end">The end location.</param>
    public HtmlRange(HtmlLocation start, HtmlLocation end)
    {
      this.Start = start;
      this.End = end;
    }

    /// <summary>Gets the start location of this range.</summary>
    public HtmlLocation Start { get; }

    /// <summary>Gets the end location of this range</summary>
    public HtmlLocation End { get; }

    /// <summary>
    /// Gets a value indicating whether this is a collapsed range.
    /// </summary>
    public bool IsCollapsed => this.Start == this.End;

    /// <summary>
    /// Gets a value indicating whether this is a valid HTML range.
    /// </summary>
    public bool IsValid
    {
      get
      {
        // Only the body element with text offsets 0..0 counts as invalid; every other combination,
        // including reversed ranges, is reported valid.
        if (this.Start.ElementId == 0 && this.Start.IsText && this.Start.TextOffset == 0 && this.End.ElementId == 0 && this.End.IsText)
          return this.End.TextOffset != 0;
        return true;
      }
    }

    /// <summary>Gets the hash code for this range.</summary>
    /// <returns>The hash code for this range.</returns>
    public override int GetHashCode() => this.Start.GetHashCode() ^ this.End.GetHashCode();

    /// <summary>Tests whether the specified range is equal to this range.</summary>
    /// <param name="other">The other range.</param>
    /// <returns>
    /// true if the specified range is equal to this range, false if not.
    /// </returns>
    public bool Equals(HtmlRange other)
    {
      return this.Start.Equals(other.Start) && this.End.Equals(other.End);
    }

    /// <summary>
    /// Tests whether the specified object is a range location.
    /// </summary>
    /// <param name="obj">The other object.</param>
    /// <returns>true if the specified object is a range, false if not.</returns>
    public override bool Equals(object obj) => obj is HtmlRange && this.Equals((HtmlRange) obj);

    /// <summary>Tests whether two ranges are equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>true if the ranges are equal, false if not.</returns>
    public static bool operator ==(HtmlRange left, HtmlRange right) => left.Equals(right);

    /// <summary>Tests whether two ranges are not equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns> set to <c>true</c> if the ranges are not equal; otherwise, <c>false</c>.</returns>
    public static bool operator !=(HtmlRange left, HtmlRange right) => !left.Equals(right);

    /// <summary>Returns a string represenation of this range.</summary>
    /// <returns>The string.</returns>
    public override string ToString()
    {
      return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} --> {1}"), (object) this.Start, (object) this.End);
    }

    /// <summary>Creates a range from a string.</summary>
    /// <param name="value">The string.</param>
    /// <returns>The range.</returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="value" /> is <see langword="null" />.
    /// </exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="value" /> does not represent a valid range.
    /// </exception>
    public static HtmlRange FromString(string value)
    {
      Contract.RequiresNotEmptyOrWhiteSpace(value, nameof (value));
      // A position below 1 also rejects input that begins with the separator, so there is no empty
      // start. Only the first "-->" splits the text.
      int num = value.IndexOf(StringExtensions.NlsNeutral("-->"), StringComparison.Ordinal);
      if (num < 1)
        throw new ArgumentOutOfRangeException(nameof (value));
      string text1 = value.Substring(0, num).Trim();
      // The 3 skips the length of the "-->" separator.
      string text2 = value.Substring(num + 3).Trim();
      HtmlLocation start = HtmlLocation.FromString(text1);
      HtmlLocation end = HtmlLocation.FromString(text2);
      return new HtmlRange(start, end);
    }
  }
}
