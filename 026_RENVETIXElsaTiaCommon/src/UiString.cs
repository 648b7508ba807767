/*
 * Wraps a string for UI text. Null and empty stay distinct for equality and the Is* checks, while
 * the string conversion and ToString turn null into "". Equality is ordinal on the value, ordering
 * uses the current culture, and default(UiString) equals Null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.Common
{
    [TypeConverter(typeof(UiStringTypeConverter))]
    public struct UiString : IEquatable<UiString>, IEquatable<string>, IComparable<UiString>, IComparable<string>, IComparable
    {
        public static readonly UiString Null = new UiString(null);
        public static readonly UiString Empty = new UiString(string.Empty);
        public static readonly UiString Space = new UiString(" ".NlsNeutral());

        public string Value { get; }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public UiString(string value)
        {
            Value = value;
        }

        public bool IsNull => Value == null;

        public bool IsEmpty => Value != null && Value.Length == 0;

        public bool IsNullOrEmpty => string.IsNullOrEmpty(Value);

        public bool IsNullOrWhiteSpace => string.IsNullOrWhiteSpace(Value);

        public override int GetHashCode()
        {
            // Gives 0 for null, so two Null values, which are equal, also hash alike.
            return Value == null ? 0 : Value.GetHashCode();
        }

        public bool Equals(UiString other)
        {
            // Ordinal comparison: Null and Empty differ here even though both convert to "".
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            // A plain string argument gives false here; only Equals(string) compares against
            // strings.
            return obj is UiString other && Equals(other);
        }

        public static bool operator ==(UiString left, UiString right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(UiString left, UiString right)
        {
            return !left.Equals(right);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator string(UiString uiString)
        {
            // Null maps to "", so code that receives the string never sees null.
            return uiString.Value ?? string.Empty;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static explicit operator UiString(string value)
        {
            return new UiString(value);
        }

        public bool Equals(string other)
        {
            return Value == other;
        }

        public int CompareTo(UiString other)
        {
            // string.Compare puts null before any string, including "".
            return string.Compare(Value, other.Value, StringComparison.CurrentCulture);
        }

        public int CompareTo(string other)
        {
            return string.Compare(Value, other, StringComparison.CurrentCulture);
        }

        public static bool operator <(UiString left, UiString right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(UiString left, UiString right)
        {
            return left.CompareTo(right) > 0;
        }

        public override string ToString()
        {
            return Value ?? string.Empty;
        }

        /// <summary>
        /// null is compared as a null string, so every UiString except Null sorts after it; any
        /// other type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return CompareTo((string)null);
            }

            if (obj is UiString uiString)
            {
                return CompareTo(uiString);
            }

            if (obj is string text)
            {
                return CompareTo(text);
            }

            throw new ArgumentException(string.Format("Cannot compare {0} with UiString".NlsNeutral(), obj.GetType()));
        }
    }
}
