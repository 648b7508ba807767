using System;
using System.Globalization;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// A ordered <see cref="ListItem"/>, which is associated with a label instead of a bullet.
	/// </summary>
	public sealed class OrderedListItem : ListItem, IEquatable<OrderedListItem>
	{
		/// <summary>
		/// Alphabetic labels repeat one letter from this table, so the table length sets both the
		/// wrap point and the upper value limit.
		/// </summary>
		private const string LowercaseSymbols = "abcdefghijklmnopqrstuvwxyz";
		private const string UppercaseSymbols = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>
		/// Gets the value associated with this list item.
		/// </summary>
		public int Value { get; }

		/// <summary>
		/// Represents the numbering style of this list item.
		/// </summary>
		public OrderedListStyle Style { get; }

		/// <summary>
		/// Gets the suffix of this list item, characters between the label and beginning of the real content.
		/// </summary>
		public string Suffix { get; }

		/// <summary>
		/// Gets the label text of this item, what is displayed before the actual content of the paragraph.
		/// </summary>
		public override string Text => GetText() + Suffix;

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderedListItem"/> class, with default suffix (".\t"),
		/// which is a series of a period and tab character.
		/// </summary>
		/// <param name="style">The list item numbering style to use (numeral, roman, alphabetic etc.).</param>
		/// <param name="value">The first value to display (raised to the lowest allowed value for this <see cref="OrderedListStyle"/>).</param>
		public OrderedListItem(OrderedListStyle style, int value)
			: this(style, value, ".\t".NlsNeutral()) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="OrderedListItem"/> class.
		/// </summary>
		/// <param name="style">The list item numbering style to use (numeral, roman, alphabetic etc.).</param>
		/// <param name="value">The first value to display (raised to the lowest allowed value for this <see cref="OrderedListStyle"/>).</param>
		/// <param name="suffix">The suffix string to append after the label value.</param>
		public OrderedListItem(OrderedListStyle style, int value, string suffix)
		{
			// Values below the style's minimum are raised silently, but values above the maximum
			// throw, so the two ends of the range behave differently.
			var min = GetLowestAllowedValue(style);
			if (value < min)
			{
				value = min;
			}
			else if (value > GetHighestAllowedValue(style))
			{
				// Only the upper bound throws; callers that want silent limiting on both ends
				// should pass the value through ClampValue first.
				throw new ArgumentOutOfRangeException(nameof(value));
			}

			Style = style;
			Value = value;
			Suffix = suffix;
		}

		/// <inheritdoc />
		protected override int GetHashCodeOverride()
			=> (Suffix?.GetHashCode() ?? 0)
				^ Style.GetHashCode(16)
				^ Value.GetHashCode(24);

		/// <inheritdoc />
		protected override bool EqualsOverride(ListItem other) => Equals(other as OrderedListItem);

		/// <summary>
		/// Indicates whether this instance of <see cref="OrderedListItem"/> and a specified other <see cref="OrderedListItem"/> are equal.
		/// </summary>
		/// <param name="other"><see cref="OrderedListItem"/> to compare with the current instance.</param>
		/// <returns><c>true</c> if the entire list item properties are identical, <c>false</c> in any other scenario, including <c>null</c> reference.</returns>
		public bool Equals(OrderedListItem other)
		{
			// A reference match returns early, so the field comparison runs only for distinct
			// instances.
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			if (other is null)
			{
				return false;
			}

			// Suffix takes part in equality, so two items with the same number and style but
			// different suffixes are not equal.
			return Style == other.Style && Value == other.Value && Suffix == other.Suffix;
		}

		/// <inheritdoc />
		public override bool IsSubsequentItem(ListItem candidate)
		{
			// A candidate of any other list item type is never treated as a continuation of an
			// ordered list.
			if (!(candidate is OrderedListItem item))
			{
				return false;
			}

			// Has same numbering style, and same suffix, and value is one more than the "parent" item.
			return Style == item.Style && Suffix == item.Suffix && (Value + 1) == item.Value;
		}

		/// <summary>
		/// Returns a value within the valid boundaries suitable for a given <see cref="OrderedListStyle"/>.
		/// </summary>
		/// <param name="style">The list item numbering style.</param>
		/// <param name="value">The desired list item number.</param>
		/// <returns>The original value, unless it exceeds the presentation capabilities of the specified <see cref="OrderedListStyle"/>.</returns>
		public static int ClampValue(OrderedListStyle style, int value) => value.Clamp(GetLowestAllowedValue(style), GetHighestAllowedValue(style));

		/// <summary>
		/// Plain and zero-padded numbers may start at 0; every other style starts at 1, because
		/// alphabetic and roman labels have no symbol for zero.
		/// </summary>
		public static int GetLowestAllowedValue(OrderedListStyle style)
			=> style switch
			{
				OrderedListStyle.Number or OrderedListStyle.NumberWithLeadingZero => 0,
				_ => 1,
			};

		/// <summary>
		/// Alphabetic labels allow 26 * 30 = 780 values, so the longest label is a single letter
		/// repeated 30 times. Styles outside the switch allow only the value 1.
		/// </summary>
		public static int GetHighestAllowedValue(OrderedListStyle style)
			=> style switch
			{
				OrderedListStyle.Number or OrderedListStyle.NumberWithLeadingZero => 1_000_000,
				OrderedListStyle.LowerAlpha or OrderedListStyle.UpperAlpha => LowercaseSymbols.Length * 30,
				OrderedListStyle.LowerRoman or OrderedListStyle.UpperRoman => 30_000,
				_ => 1,
			};

		private string GetText() => GetText(Style, Value);

		/// <summary>
		/// Styles outside the switch fall back to plain numbers, matching how
		/// GetHighestAllowedValue treats them as a separate case.
		/// </summary>
		public static string GetText(OrderedListStyle style, int value)
		{
			return style switch
			{
				OrderedListStyle.Number => GetNumberText(value),
				OrderedListStyle.NumberWithLeadingZero => GetNumberWithLeadingZeroText(value),
				OrderedListStyle.LowerAlpha => GetLowerAlphaText(value),
				OrderedListStyle.UpperAlpha => GetUpperAlphaText(value),
				OrderedListStyle.LowerRoman => GetLowerRomanText(value),
				OrderedListStyle.UpperRoman => GetUpperRomanText(value),
				_ => GetNumberText(value),
			};
		}

		public static string GetNumberText(int value)
		{
			if (value < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}

			// The current culture is used, so digit formatting can vary with the thread culture
			// even though the format string is neutral.
			return string.Format(CultureInfo.CurrentCulture, "{0}".NlsNeutral(), value);
		}

		public static string GetNumberWithLeadingZeroText(int value)
		{
			if (value < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}

			// Only values 0 to 9 gain a leading zero, for example 7 gives "07" while 12 stays
			// "12"; values of 100 and above are not padded further.
			var format = value < 10 ? "0{0}".NlsNeutral() : "{0}".NlsNeutral();
			return string.Format(CultureInfo.CurrentCulture, format, value);
		}

		public static string GetLowerAlphaText(int value) => GetAlphaText(value, LowercaseSymbols);

		public static string GetUpperAlphaText(int value) => GetAlphaText(value, UppercaseSymbols);

		private static string GetAlphaText(int value, string symbols)
		{
			if (value < 1)
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}

			// Moving to a zero-based index lets division and remainder choose the letter and the
			// repeat count. For example, 28 becomes 27, which gives the letter "b" repeated twice,
			// "bb".
			value--;

			var repeated = value / symbols.Length + 1;
			return new string(symbols[value % symbols.Length], repeated);
		}

		/// <summary>
		/// The lowercase form is derived from the uppercase form with invariant casing, so both
		/// styles always produce the same digit sequence.
		/// </summary>
		public static string GetLowerRomanText(int value) => GetUpperRomanText(value).ToLowerInvariant();

		public static string GetUpperRomanText(int value)
		{
			if (value < 1)
			{
				throw new ArgumentOutOfRangeException(nameof(value));
			}

			// Both arrays run in ascending order and stay index-aligned. The loop walks them from
			// the largest value down, so subtractive pairs such as 900 "CM" must sit between their
			// neighbours.
			int[] values = { 1, 4, 5, 9, 10, 40, 50, 90, 100, 400, 500, 900, 1000 };
			string[] digits = { "I", "IV", "V", "IX", "X", "XL", "L", "XC", "C", "CD", "D", "CM", "M" };

			var result = string.Empty;
			var i = digits.Length - 1;
			// This is a greedy subtraction. For example, 1994 becomes "M", then "CM", "XC" and
			// "IV", giving "MCMXCIV". Values above 3999 simply repeat "M", so 30000 yields thirty
			// of them.
			while (i >= 0)
			{
				while (value >= values[i])
				{
					value -= values[i];
					result += digits[i];
				}

				i--;
			}

			return result;
		}

		/// <inheritdoc />
		public override string ToString() => Text;
	}
}
