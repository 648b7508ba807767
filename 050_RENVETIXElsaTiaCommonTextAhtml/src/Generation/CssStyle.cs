/*
 * Represents one CSS property and value pair with value equality. Property names are compared
 * ignoring case under the invariant culture, while values are compared with case.
 * Element.InternalSetStyle joins a set of these pairs into a single style attribute.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    public struct CssStyle : IEquatable<CssStyle>
    {
        public string Property { get; set; }

        public string Value { get; set; }

        public CssStyle(string property, string value)
        {
            Property = property;
            Value = value;
        }

        #region Overrides

        public override int GetHashCode()
        {
            // Uses the same comparers as Equals and maps null to empty, so pairs that are equal
            // hash alike; for example "Color"/"red" and "color"/"red" give the same hash.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Property ?? string.Empty) ^ StringComparer.InvariantCulture.GetHashCode(Value ?? string.Empty);
        }

        #endregion

        #region IEquatable<CssStyle>

        public bool Equals(CssStyle other)
        {
            return StringComparer.InvariantCultureIgnoreCase.Equals(Property, other.Property) && StringComparer.InvariantCulture.Equals(Value, other.Value);
        }

        #endregion

        #region overrides

        public override bool Equals(object obj)
        {
            // Null and boxed values of any other type give false.
            if (obj is CssStyle) {
                var c = (CssStyle)obj;
                return Equals(c);
            }

            return false;
        }

        #endregion

        #region operators

        public static bool operator ==(CssStyle left, CssStyle right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CssStyle left, CssStyle right)
        {
            return !left.Equals(right);
        }

        #endregion
    }
}
