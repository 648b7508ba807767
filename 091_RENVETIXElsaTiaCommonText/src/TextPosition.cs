/*
 * Identifies a point in run-based text as a run id plus a single packed integer. That integer is
 * either a non-negative character offset inside a text run or a marker for the start or end of an
 * atomic run. Constructors validate their input, the properties decode the packed value, and
 * ToString and FromString round-trip the forms "run / offset", "run / AtStart" and "run / AtEnd".
 */
namespace RENVETIX.ElsaTia.Common.Text;

#region Usings

using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

using Exceptions;
using I18N;

#endregion

public struct TextPosition : IEquatable<TextPosition> {
    /// <summary>
    /// The default value is run 0 at text offset 0. The offset constructor rejects run 0, so this
    /// value only arises from default, and IsValid compares against it.
    /// </summary>
    public static readonly TextPosition Invalid = default;

    /// <summary>
    /// Run 0 is accepted by the relative constructor, which rejects only negative run ids, so the
    /// document markers use it.
    /// </summary>
    public static readonly TextPosition DocumentStart = new TextPosition(0, RelativePosition.AtStart);

    public static readonly TextPosition DocumentEnd = new TextPosition(0, RelativePosition.AtEnd);

    public static bool IsValidRunPosition(int runId, int textOffset)
        => IsValidRunPosition(runId, textOffset, out _);

    /// <summary>
    /// Text positions need a run id of at least 1 and a non-negative offset. The exception is built
    /// but left to the caller to throw, so the public overloads can report validity without
    /// throwing.
    /// </summary>
    private static bool IsValidRunPosition(int runId, int textOffset, out Exception exception) {
        if ( runId <= 0 ) {
            exception = new TextPositionRunIdOutOfRangeException(nameof(runId), runId, "Parameter run id zero or negative.".NlsNeutral());
            return false;
        }

        if ( textOffset < 0 ) {
            exception = new TextPositionTextOffsetOutOfRangeException(nameof(textOffset), textOffset, "Parameter textOffset is negative.".NlsNeutral());
            return false;
        }

        exception = null;
        return true;
    }

    public static bool IsValidRunPosition(int runId, RelativePosition relativePosition)
        => IsValidRunPosition(runId, relativePosition, out _);

    private static bool IsValidRunPosition(int runId, RelativePosition relativePosition, out Exception exception) {
        if ( runId < 0 ) {
            exception = new TextPositionRunIdOutOfRangeException(nameof(runId), runId, "Parameter run id zero or negative.".NlsNeutral());
            return false;
        }

        exception = null;
        return true;
    }

    /// <summary>
    /// A failed check throws the exception built by the validator: new TextPosition(0, 5) throws
    /// the run id exception, and (3, -1) throws the offset exception.
    /// </summary>
    public TextPosition(int runId, int textOffset) {
        if ( IsValidRunPosition(runId, textOffset, out var exception) || exception == null ) {
            this.runId = runId;
            OffsetValue     = textOffset;
        } else {
            throw exception;
        }
    }

    public TextPosition(int runId, RelativePosition relativePosition) {
        if ( IsValidRunPosition(runId, relativePosition, out var exception) || exception == null ) {
            this.runId = runId;
            // Relative positions are stored as negative offsets, which keeps them apart from every
            // text offset: AtStart becomes -1 and any other RelativePosition value becomes -2.
            OffsetValue     = relativePosition == RelativePosition.AtStart ? -1 : -2;
        } else {
            throw exception;
        }
    }

    private readonly int runId;

    public readonly int RunId {
        get {
            return runId;
        }
    }

    /// <summary>
    /// Holds either the text offset (0 or more) or a relative marker (-1 or -2); IsText,
    /// IsAtomicRun, TextOffset and RelativePosition all decode this one field.
    /// </summary>
    private int OffsetValue;

    public bool IsAtomicRun => OffsetValue < 0;

    public bool IsText => OffsetValue >= 0;

    public int TextOffset {
        get {
            if ( OffsetValue < 0 ) {
                #pragma warning disable CA1303 // Do not pass literals as localized parameters
                throw new InvalidOperationException("The IsText property is false.".NlsNeutral());
                #pragma warning restore CA1303 // Do not pass literals as localized parameters
            }

            return OffsetValue;
        }
    }

    [SuppressMessage("ReSharper", "ArrangeSwitchStatementBraces")]
    public RelativePosition RelativePosition {
        get {
            if ( OffsetValue >= 0 ) {
                #pragma warning disable CA1303 // Do not pass literals as localized parameters
                throw new InvalidOperationException("The IsAtomicRun property is false.".NlsNeutral());
                #pragma warning restore CA1303 // Do not pass literals as localized parameters
            }

            // Any other negative value is not a known marker and raises InvalidDataException.
            return OffsetValue switch {
                -1 => RelativePosition.AtStart,
                -2 => RelativePosition.AtEnd,
                _ => throw new InvalidDataException()
            };
        }
    }

    public bool IsAtAtomicRunStart => IsAtomicRun && RelativePosition == RelativePosition.AtStart;

    public bool IsAtAtomicRunEnd => IsAtomicRun && RelativePosition == RelativePosition.AtEnd;

    public bool IsValid => this != Invalid;

    /// <summary>
    /// The hash combines the run id with the raw packed value, matching Equals, which also compares
    /// the packed value, so a text offset never equals a relative marker.
    /// </summary>
    public override int GetHashCode() => RunId.GetHashCode() ^ OffsetValue.GetHashCode();

    public bool Equals(TextPosition other)
        => RunId == other.RunId && OffsetValue == other.OffsetValue;

    public override bool Equals(object obj) {
        if ( obj is not TextPosition ) {
            return false;
        }

        return Equals((TextPosition) obj);
    }

    public static bool operator ==(TextPosition left, TextPosition right) => left.Equals(right);

    public static bool operator !=(TextPosition left, TextPosition right) => !left.Equals(right);

    public override string ToString() {
        if ( IsText ) {
            return string.Format(CultureInfo.InvariantCulture,
                "{0} / {1}".NlsNeutral(),
                RunId,
                TextOffset
            );
        }

        if ( IsAtAtomicRunStart ) {
            return string.Format(CultureInfo.InvariantCulture,
                "{0} / AtStart".NlsNeutral(),
                RunId
            );
        }

        return string.Format(CultureInfo.InvariantCulture,
            "{0} / AtEnd".NlsNeutral(),
            RunId
        );
    }

    public static TextPosition FromString(string value) {
        Contract.RequiresNotEmptyOrWhiteSpace(value, nameof(value));

        // The text must contain exactly one '/', as in "7 / 12" or "0 / AtEnd"; more or fewer
        // parts are rejected.
        var parts = value.Split('/', StringSplitOptions.None);
        if ( parts.Length != 2 ) {
            throw new TextPositionStringValueOutOfRangeException(nameof(value), value);
        }

        if ( !int.TryParse(parts[0].Trim(), out var runId) ) {
            throw new TextPositionStringValueOutOfRangeException(nameof(value), value);
        }

        var offsetString = parts[1].Trim();
        // Numbers are tried first, so "3 / -1" goes to the offset constructor and throws rather
        // than meaning AtStart; only the literal words AtStart and AtEnd select relative
        // positions.
        if ( int.TryParse(offsetString, out var textOffset) ) {
            return new TextPosition(runId, textOffset);
        }

        if ( offsetString == "AtStart".NlsNeutral() ) {
            return new TextPosition(runId, RelativePosition.AtStart);
        }

        if (offsetString == "AtEnd".NlsNeutral()) {
            return new TextPosition(runId, RelativePosition.AtEnd);
        }

        throw new TextPositionStringValueOutOfRangeException(nameof(value), value);
    }
}
