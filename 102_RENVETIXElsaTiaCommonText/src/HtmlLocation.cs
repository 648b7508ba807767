using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text
{
  /// <summary>Represents a location with HTML.</summary>
  public struct HtmlLocation : IEquatable<HtmlLocation>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int elementIdValue;
    /// <summary>
    /// Non-negative values are a text offset. -1 encodes AtStart and -2 encodes AtEnd, so IsText
    /// and IsElement are mutually exclusive.
    /// </summary>
    private int OffsetValue;

    /// <summary>
    /// Initializes a new instance of the <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlLocation" /> structure as text offset.
    /// </summary>
    /// <param name="elementId">
    /// The element id of an element in the body of the HTML document. This number must be greater than or equal to
    /// 0. The value 0 refers to the body element.
    /// </param>
    /// <param name="textOffset">
    /// The text offset within the element referred to by the <paramref name="elementId" /> or 0 if the element
    /// id refers to the body element. This number must be greater than or equal to 0.
    /// </param>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="elementId" /> is negative or <paramref name="textOffset" /> is negative.
    /// </exception>
    public HtmlLocation(int elementId, int textOffset)
    {
      // Negative ids are rejected here, so callers holding signed bookmark ids must pass their
      // absolute value.
      if (elementId < 0)
        throw new ArgumentOutOfRangeException(nameof (elementId), StringExtensions.NlsNeutral("Parameter elementId is negative."));
      if (textOffset < 0)
        throw new ArgumentOutOfRangeException(nameof (textOffset), StringExtensions.NlsNeutral("Parameter textOffset is negative."));
      this.elementIdValue = elementId;
      this.OffsetValue = textOffset;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="T:RENVETIX.ElsaTia.Common.Text.HtmlLocation" /> structure as an element location.
    /// </summary>
    /// <param name="elementId">
    /// The element id of an element in the body of the HTML document. This number must be greater than or equal to
    /// 0. The value 0 refers to the body element.
    /// </param>
    /// <param name="location">The position relative to the element</param>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="elementId" /> is negative.
    /// </exception>
    public HtmlLocation(int elementId, ElementLocation location)
    {
      if (elementId < 0)
        throw new ArgumentOutOfRangeException(nameof (elementId), StringExtensions.NlsNeutral("Parameter elementId is negative."));
      this.elementIdValue = elementId;
      // Any location other than AtStart is stored as AtEnd.
      if (location == ElementLocation.AtStart)
        this.OffsetValue = -1;
      else
        this.OffsetValue = -2;
    }

    /// <summary>
    /// Gets the element id of an element in the body of the HTML document.
    /// This value will be greater or equal to 0. The value 0 refers to the
    /// body element.
    /// </summary>
    public int ElementId
    {
      get => this.elementIdValue;
    }

    /// <summary>
    /// Gets a value indicating whether this location refers to an element.
    /// </summary>
    public bool IsElement
    {
      get => this.OffsetValue < 0;
    }

    /// <summary>
    /// Gets a value indicating whether this location refers to a position in the text of an element.
    /// </summary>
    public bool IsText
    {
      get => this.OffsetValue >= 0;
    }

    /// <summary>
    /// Gets the offset within the text of the element referred to by the
    /// <see cref="P:RENVETIX.ElsaTia.Common.Text.HtmlLocation.ElementId" /> or 0 if the element Id refers to the body element.
    /// </summary>
    /// <exception cref="T:System.InvalidOperationException">
    /// The <see cref="P:RENVETIX.ElsaTia.Common.Text.HtmlLocation.IsText" /> property is <see langword="false" />.
    /// </exception>
    public int TextOffset
    {
      get
      {
        if (this.OffsetValue < 0)
          throw new InvalidOperationException(StringExtensions.NlsNeutral("The IsText property is false."));
        return this.OffsetValue;
      }
    }

    /// <summary>
    /// Gets the position relative of an element in the body of the HTML document.
    /// </summary>
    /// <exception cref="T:System.InvalidOperationException">
    /// The <see cref="P:RENVETIX.ElsaTia.Common.Text.HtmlLocation.IsElement" /> property is <see langword="false" />.
    /// </exception>
    public ElementLocation ElementLocation
    {
      get
      {
        if (this.OffsetValue >= 0)
          throw new InvalidOperationException(StringExtensions.NlsNeutral("The IsElement property is false."));
        if (this.OffsetValue == -1)
          return ElementLocation.AtStart;
        if (this.OffsetValue == -2)
          return ElementLocation.AtEnd;
        // Only reachable if the offset field holds a negative value other than -1 or -2.
        throw new InvalidDataException();
      }
    }

    /// <summary>
    /// Gets a value indicating whether this location denotes the start of an element in the HTML body.
    /// </summary>
    public bool IsAtElementStart => this.ElementLocation == ElementLocation.AtStart;

    /// <summary>
    /// Gets a value indicating whether this location denotes the end of an element in the HTML body.
    /// </summary>
    public bool IsAtElementEnd => this.ElementLocation == ElementLocation.AtEnd;

    /// <summary>Gets the hash code for this location.</summary>
    /// <returns>The hash code for this location.</returns>
    public override int GetHashCode()
    {
      return this.ElementId.GetHashCode() ^ this.OffsetValue.GetHashCode();
    }

    /// <summary>Tests whether the specified location is equal to this location.</summary>
    /// <param name="other">The other location.</param>
    /// <returns>
    /// true if the specified location is equal to this location, false if not.
    /// </returns>
    public bool Equals(HtmlLocation other)
    {
      return this.ElementId == other.ElementId && this.OffsetValue == other.OffsetValue;
    }

    /// <summary>Tests whether the specified object is a location.</summary>
    /// <param name="obj">The other object.</param>
    /// <returns>true if the specified object is a location, false if not.</returns>
    public override bool Equals(object obj)
    {
      return obj is HtmlLocation && this.Equals((HtmlLocation) obj);
    }

    /// <summary>Tests whether two locations are equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>true if the locations are equal, false if not.</returns>
    public static bool operator ==(HtmlLocation left, HtmlLocation right) => left.Equals(right);

    /// <summary>Tests whether two locations are not equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>true if the locations are not equal, false if they are equal.</returns>
    public static bool operator !=(HtmlLocation left, HtmlLocation right) => !left.Equals(right);

    /// <summary>Returns a string represenation of this location.</summary>
    /// <returns>The string.</returns>
    public override string ToString()
    {
      // The output of this method round-trips through FromString, for example "7 / 3", "7 /
      // AtStart" or "7 / AtEnd".
      if (this.IsText)
        return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / {1}"), (object) this.ElementId, (object) this.TextOffset);
      if (this.IsAtElementStart)
        return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / AtStart"), (object) this.ElementId);
      return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / AtEnd"), (object) this.ElementId);
    }

    /// <summary>Creates a location from a string.</summary>
    /// <param name="value">The string.</param>
    /// <returns>The location.</returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="value" /> is <see langword="null" />.
    /// </exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="value" /> does not represent a valid value.
    /// </exception>
    public static HtmlLocation FromString(string value)
    {
      Contract.RequiresNotEmptyOrWhiteSpace(value, nameof (value));
      // Exactly one '/' is allowed, so "7 / 3 / 1" is rejected.
      string[] strArray = value.Split('/');
      if (strArray.Length != 2)
        throw new ArgumentOutOfRangeException(nameof (value));
      int elementId;
      if (!int.TryParse(strArray[0].Trim(), out elementId))
        throw new ArgumentOutOfRangeException(nameof (value));
      int textOffset;
      string s = strArray[1].Trim();
      // A numeric second part is a text offset, and the constructor still rejects negative ids and
      // offsets with ArgumentOutOfRangeException. The keywords are matched case-sensitively after
      // trimming.
      if (int.TryParse(s, out textOffset))
        return new HtmlLocation(elementId, textOffset);
      if (s == StringExtensions.NlsNeutral("AtStart"))
        return new HtmlLocation(elementId, ElementLocation.AtStart);
      if (!(s == StringExtensions.NlsNeutral("AtEnd")))
        throw new ArgumentOutOfRangeException(nameof (value));
      return new HtmlLocation(elementId, ElementLocation.AtEnd);
    }
  }
}
