using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace RENVETIX.ElsaTia.Common.Text
{
  /// <summary>Represents a text position.</summary>
  public struct TextPosition : IEquatable<TextPosition>
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly int runIdValue;
    /// <summary>
    /// Same encoding as HtmlLocation: a value of 0 or more is a text offset, -1 is AtStart and -2
    /// is AtEnd.
    /// </summary>
    private int OffsetValue;

    /// <summary>Initializes a new instance of the <see cref="T:RENVETIX.ElsaTia.Common.Text.TextPosition" /> structure.</summary>
    /// <param name="runId">The run Id of the start of element in the document.</param>
    /// <param name="textOffset">The text offset of the position.</param>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="runId" /> is zero or negative or <paramref name="textOffset" /> is negative.
    /// </exception>
    public TextPosition(int runId, int textOffset)
    {
      // Unlike element ids, run ids must be strictly positive, so 0 is rejected.
      if (runId <= 0)
        throw new ArgumentOutOfRangeException(nameof (runId), StringExtensions.NlsNeutral("Parameter run id zero or negative."));
      if (textOffset < 0)
        throw new ArgumentOutOfRangeException(nameof (textOffset), StringExtensions.NlsNeutral("Parameter textOffset is negative."));
      this.runIdValue = runId;
      this.OffsetValue = textOffset;
    }

    /// <summary>Initializes a new instance of the <see cref="T:RENVETIX.ElsaTia.Common.Text.TextPosition" /> structure.</summary>
    /// <param name="runId">The run Id of the text document.</param>
    /// <param name="relativePosition">The relative position.</param>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="runId" /> is zero or negative.
    /// </exception>
    public TextPosition(int runId, RelativePosition relativePosition)
    {
      if (runId <= 0)
        throw new ArgumentOutOfRangeException(nameof (runId), StringExtensions.NlsNeutral("Parameter run id zero or negative."));
      this.runIdValue = runId;
      // Any relative position other than AtStart is stored as AtEnd.
      if (relativePosition == RelativePosition.AtStart)
        this.OffsetValue = -1;
      else
        this.OffsetValue = -2;
    }

    /// <summary>Gets the id of the run that this position refers to.</summary>
    public int RunId => this.runIdValue;

    /// <summary>
    /// Gets a value indicating whether this position refers to an atomic text run.
    /// </summary>
    public bool IsAtomicRun => this.OffsetValue < 0;

    /// <summary>
    /// Gets a value indicating whether this position refers to a text position within the text of the run.
    /// </summary>
    public bool IsText => this.OffsetValue >= 0;

    /// <summary>Gets the text offset.</summary>
    /// <exception cref="T:System.InvalidOperationException">
    /// The <see cref="P:RENVETIX.ElsaTia.Common.Text.TextPosition.IsText" /> property is <see langword="false" />.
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

    /// <summary>Gets the relative position.</summary>
    /// <exception cref="T:System.InvalidOperationException">
    /// The <see cref="P:RENVETIX.ElsaTia.Common.Text.TextPosition.IsAtomicRun" /> property is <see langword="false" />.
    /// </exception>
    public RelativePosition RelativePosition
    {
      get
      {
        if (this.OffsetValue >= 0)
          throw new InvalidOperationException(StringExtensions.NlsNeutral("The IsAtomicRun property is false."));
        if (this.OffsetValue == -1)
          return RelativePosition.AtStart;
        if (this.OffsetValue == -2)
          return RelativePosition.AtEnd;
        // Only reachable if the offset field holds a negative value other than -1 or -2.
        throw new InvalidDataException();
      }
    }

    /// <summary>
    /// Gets a value indicating whether this position denotes the start of an atomic text run.
    /// </summary>
    public bool IsAtAtomicRunStart
    {
      get
      {
        return this.IsAtomicRun && this.RelativePosition == RelativePosition.AtStart;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this position denotes the end of a text run.
    /// </summary>
    public bool IsAtAtomicRunEnd => this.IsAtomicRun && this.RelativePosition == RelativePosition.AtEnd;

    /// <summary>Gets the hash code for this position.</summary>
    /// <returns>The hash code for this position.</returns>
    public override int GetHashCode() => this.RunId.GetHashCode() ^ this.OffsetValue.GetHashCode();

    /// <summary>Tests whether the specified position is equal to this value.</summary>
    /// <param name="other">The other position.</param>
    /// <returns>true if the specified position is equal to this position, false if not.</returns>
    public bool Equals(TextPosition other)
    {
      return this.RunId == other.RunId && this.OffsetValue == other.OffsetValue;
    }

    /// <summary>Tests whether the specified object is a document position.</summary>
    /// <param name="obj">The other object.</param>
    /// <returns>true if the specified object is a position, false if not.</returns>
    public override bool Equals(object obj) => obj is TextPosition && this.Equals((TextPosition) obj);

    /// <summary>Tests whether two document positions are equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>true if the positions are equal, false if not.</returns>
    public static bool operator ==(TextPosition left, TextPosition right) => left.Equals(right);

    /// <summary>Tests whether two positions are not equal.</summary>
    /// <param name="left">The left value.</param>
    /// <param name="right">The right value.</param>
    /// <returns>true if the positions are not equal, false if they are equal.</returns>
    public static bool operator !=(TextPosition left, TextPosition right) => !left.Equals(right);

    /// <summary>Returns a string represenation of this position.</summary>
    /// <returns>The string.</returns>
    public override string ToString()
    {
      if (this.IsText)
        return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / {1}"), (object) this.RunId, (object) this.TextOffset);
      if (this.IsAtAtomicRunStart)
        return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / AtStart"), (object) this.RunId);
      return string.Format((IFormatProvider) CultureInfo.InvariantCulture, StringExtensions.NlsNeutral("{0} / AtEnd"), (object) this.RunId);
    }

    /// <summary>Creates a position from a string.</summary>
    /// <param name="value">The string.</param>
    /// <returns>The position.</returns>
    /// <exception cref="T:System.ArgumentNullException">
    /// <paramref name="value" /> is <see langword="null" />.
    /// </exception>
    /// <exception cref="T:System.ArgumentOutOfRangeException">
    /// <paramref name="value" /> does not represent a valid value.
    /// </exception>
    public static TextPosition FromString(string value)
    {
      Contract.RequiresNotEmptyOrWhiteSpace(value, nameof (value));
      // The format mirrors ToString, with exactly one '/'. A run id of 0 or less parses but is
      // then rejected by the constructor.
      string[] strArray = value.Split('/');
      if (strArray.Length != 2)
        throw new ArgumentOutOfRangeException(nameof (value));
      int runId;
      if (!int.TryParse(strArray[0].Trim(), out runId))
        throw new ArgumentOutOfRangeException(nameof (value));
      int textOffset;
      string s = strArray[1].Trim();
      if (int.TryParse(s, out textOffset))
        return new TextPosition(runId, textOffset);
      if (s == StringExtensions.NlsNeutral("AtStart"))
        return new TextPosition(runId, RelativePosition.AtStart);
      if (!(s == StringExtensions.NlsNeutral("AtEnd")))
        throw new ArgumentOutOfRangeException(nameof (value));
      return new TextPosition(runId, RelativePosition.AtEnd);
    }
  }
}
