/*
 * Wraps a string shown in the UI in a value type whose equality is ordinal and null-aware, while
 * its ordering follows the current culture. A default instance has a null Value and therefore
 * equals Null. It converts to string implicitly, but converting from a string needs an explicit
 * cast.
 */
using System;
using System.Runtime.CompilerServices;

namespace RENVETIX.ElsaTia.Common
{
	/// <summary>
	/// Wraps an string used in the UI to identity strings that have "reviewed". 
	/// </summary>
	[global::System.ComponentModel.TypeConverter(typeof(global::RENVETIX.ElsaTia.Common.Internal.UiStringTypeConverter))]
	public partial struct UiString: IEquatable<UiString>, IEquatable<string>, IComparable<UiString>, IComparable<string>, IComparable
	{
        public static readonly UiString Null = new UiString(null);
        public static readonly UiString Empty = new UiString(string.Empty);
        public static readonly UiString Space = new UiString(" ");

		public string Value
		{
			get;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public UiString(string value)
		{
			Value = value;
		}

		public override int GetHashCode()
		{
			// A null Value hashes to 0, consistent with Equals treating two null values as equal.
			return Value == null ? 0 : Value.GetHashCode();
		}

        public bool Equals(UiString other)
        {
            // String == is an ordinal, case-sensitive comparison, unlike CompareTo, which is
            // culture-aware.
            return Value == other.Value;
        }

        public override bool Equals(object obj)
        {
            // A boxed plain string is not a UiString, so this returns false for it even when
            // Equals(string) with the same text would return true.
            if (!(obj is UiString))
                return false;

            return Equals((UiString)obj);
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
			return uiString.Value;
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static explicit operator UiString(string value)
		{
			return new UiString(value);
		}

		#region IEquatable<string>
		public bool Equals(string other)
		{
			return Value == other;
		}
		#endregion IEquatable<string>

		#region IComparable<UiString> and IComparable<string>
		public int CompareTo(UiString other)
		{
			// string.Compare orders null before any non-null string, so Null sorts first. The
			// result for other values can change with the thread's current culture.
			return string.Compare(Value, other.Value, StringComparison.CurrentCulture);
		}

		public int CompareTo(string other)
		{
			return string.Compare(Value, other, StringComparison.CurrentCulture);
		}
		#endregion IComparable<UiString> and IComparable<string>
	
		public static bool operator <(UiString left, UiString right) => left.CompareTo(right) < 0;
		public static bool operator >(UiString left, UiString right) => left.CompareTo(right) > 0;

		public override string ToString()
		{
			// Maps a null Value to an empty string, so Null and Empty print alike even though they
			// are not equal.
			return Value ?? string.Empty;
		}

        public bool IsNull => Value == null;
        /// <summary>
        /// Returns false for a null Value, because the null-conditional yields null, which does not
        /// equal 0. Only IsNullOrEmpty covers both cases.
        /// </summary>
        public bool IsEmpty => Value?.Length == 0;
        public bool IsNullOrEmpty => string.IsNullOrEmpty(Value);
        public bool IsNullOrWhiteSpace => string.IsNullOrWhiteSpace(Value);
	}
}
