using System;
using System.Globalization;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Exceptions;

namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// One int encodes both kinds: an offset of zero or more is a text offset, -1 means AtStart and
    /// -2 AtEnd. The element ID is never negative.
    /// </summary>
    public struct HtmlLocation : IEquatable<HtmlLocation>
    {
        private readonly int ElementIdValue;
        private int OffsetValue;

        public HtmlLocation(int elementId, int textOffset)
        {
            if (elementId < 0)
            {
                throw new HtmlLocationElementIdOutOfRangeException(nameof(elementId), elementId, "Parameter elementId is negative.".NlsNeutral());
            }

            if (textOffset < 0)
            {
                throw new HtmlLocationTextOffsetOutOfRangeException(nameof(textOffset), textOffset, "Parameter textOffset is negative.".NlsNeutral());
            }

            ElementIdValue = elementId;
            OffsetValue = textOffset;
        }

        public HtmlLocation(int elementId, ElementLocation location)
        {
            if (elementId < 0)
            {
                throw new HtmlLocationElementIdOutOfRangeException(nameof(elementId), elementId, "Parameter elementId is negative.".NlsNeutral());
            }

            ElementIdValue = elementId;

            // Any value other than AtStart is stored as AtEnd.
            if (location == ElementLocation.AtStart)
            {
                OffsetValue = -1;
            }
            else
            {
                OffsetValue = -2;
            }
        }

        public readonly int ElementId => ElementIdValue;

        /// <summary>
        /// default(HtmlLocation) is a text location at element 0, offset 0.
        /// </summary>
        public bool IsElement => OffsetValue < 0;

        public bool IsText => OffsetValue >= 0;

        public int TextOffset
        {
            get
            {
                if (OffsetValue < 0)
                {
                    throw new InvalidOperationException("The IsText property is false.".NlsNeutral());
                }

                return OffsetValue;
            }
        }

        public ElementLocation ElementLocation
        {
            get
            {
                if (OffsetValue >= 0)
                {
                    throw new InvalidOperationException("The IsElement property is false.".NlsNeutral());
                }

                if (OffsetValue == -1)
                {
                    return ElementLocation.AtStart;
                }

                if (OffsetValue == -2)
                {
                    return ElementLocation.AtEnd;
                }

                throw new InvalidDataException();
            }
        }

        /// <summary>
        /// Throws when IsText is true, so callers test IsText first.
        /// </summary>
        public bool IsAtElementStart => ElementLocation == ElementLocation.AtStart;

        public bool IsAtElementEnd => ElementLocation == ElementLocation.AtEnd;

        public override int GetHashCode()
        {
            return ElementId.GetHashCode() ^ OffsetValue.GetHashCode();
        }

        public bool Equals(HtmlLocation other)
        {
            // The encoded offset is compared, so text offset 0 is not equal to AtStart of the same
            // element.
            return (ElementId == other.ElementId) && (OffsetValue == other.OffsetValue);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is HtmlLocation))
            {
                return false;
            }

            return Equals((HtmlLocation)obj);
        }

        public static bool operator ==(HtmlLocation left, HtmlLocation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(HtmlLocation left, HtmlLocation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Produces "5 / 3", "5 / AtStart" or "5 / AtEnd", the forms FromString reads back.
        /// </summary>
        public override string ToString()
        {
            if (IsText)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} / {1}".NlsNeutral(), ElementId, TextOffset);
            }
            else if (IsAtElementStart)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} / AtStart".NlsNeutral(), ElementId);
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, "{0} / AtEnd".NlsNeutral(), ElementId);
            }
        }

        /// <summary>
        /// Exactly one slash is allowed and both parts are trimmed; the keywords are
        /// case-sensitive.
        /// </summary>
        public static HtmlLocation FromString(string value)
        {
            Contract.RequiresNotEmptyOrWhiteSpace(value, nameof(value));

            string[] parts = value.Split('/');

            if (parts.Length != 2)
            {
                throw new HtmlLocationStringValueOutOfRangeException(nameof(value), value);
            }

            int elementId;

            // A negative element ID or offset parses here but is then rejected by the constructor
            // with its own out-of-range exception, not the string one.
            if (!int.TryParse(parts[0].Trim(), out elementId))
            {
                throw new HtmlLocationStringValueOutOfRangeException(nameof(value), value);
            }

            int textOffset;
            string second = parts[1].Trim();

            if (int.TryParse(second, out textOffset))
            {
                return new HtmlLocation(elementId, textOffset);
            }

            if (second == "AtStart".NlsNeutral())
            {
                return new HtmlLocation(elementId, ElementLocation.AtStart);
            }

            if (second == "AtEnd".NlsNeutral())
            {
                return new HtmlLocation(elementId, ElementLocation.AtEnd);
            }

            throw new HtmlLocationStringValueOutOfRangeException(nameof(value), value);
        }
    }
}
