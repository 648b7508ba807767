/*
 * Holds one CSS property and value pair as a value type whose equality uses invariant culture,
 * ignoring case in the property name but not in the value.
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
            // Clears every backing field first, which older C# compilers require before a struct
            // constructor may set auto-implemented properties.
            this = default(CssStyle);
            Property = property;
            Value = value;
        }

        #region IEquatable<CssStyle>

        public override int GetHashCode()
        {
            // Null hashes like an empty string, and the comparers match those in Equals, so
            // "Color"/"red" and "color"/"red" get the same hash.
            return StringComparer.InvariantCultureIgnoreCase.GetHashCode(Property ?? string.Empty) ^ StringComparer.InvariantCulture.GetHashCode(Value ?? string.Empty);
        }

        public bool Equals(CssStyle other)
        {
            return StringComparer.InvariantCultureIgnoreCase.Equals(Property, other.Property) && StringComparer.InvariantCulture.Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            // A null reference or any other type is never equal.
            if (!(obj is CssStyle))
                return false;
            return Equals((CssStyle)obj);
        }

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
