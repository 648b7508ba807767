// Stand-in for the number converters of the office libraries (DevExpress.Office.NumberConverters):
// the languages that numbers are written in, and converters that write a list item's number in
// its list level's format (decimal, letters, roman numerals).
using System;
using System.Globalization;
using System.Text;

namespace DevExpress.Office.NumberConverters
{
	/// <summary>A language that numbers are written in.</summary>
	public enum LanguageId
	{
		/// <summary>English.</summary>
		English,
		/// <summary>German.</summary>
		German,
		/// <summary>French.</summary>
		French,
		/// <summary>Spanish.</summary>
		Spanish,
		/// <summary>Portuguese.</summary>
		Portuguese,
		/// <summary>Another language (numbers as in English).</summary>
		Other,
	}

	/// <summary>Finds the language of a culture.</summary>
	public static class CultureInfoToLanguageIdConverter
	{
		/// <summary>The language of <paramref name="culture"/>.</summary>
		public static LanguageId GetLanguageId(CultureInfo culture) => culture?.TwoLetterISOLanguageName switch
		{
			"en" => LanguageId.English,
			"de" => LanguageId.German,
			"fr" => LanguageId.French,
			"es" => LanguageId.Spanish,
			"pt" => LanguageId.Portuguese,
			_ => LanguageId.Other,
		};
	}

	/// <summary>Writes numbers in one numbering format.</summary>
	public abstract class OrdinalBasedNumberConverter
	{
		/// <summary>The language.</summary>
		public LanguageId LanguageId { get; private set; }

		/// <summary>The converter of <paramref name="format"/> in <paramref name="languageId"/>.</summary>
		public static OrdinalBasedNumberConverter CreateConverter(NumberingFormat format, LanguageId languageId)
		{
			OrdinalBasedNumberConverter converter = format switch
			{
				NumberingFormat.DecimalZero => new DecimalNumberConverter(2),
				NumberingFormat.UpperLetter => new LetterNumberConverter(true),
				NumberingFormat.LowerLetter => new LetterNumberConverter(false),
				NumberingFormat.UpperRoman => new RomanNumberConverter(true),
				NumberingFormat.LowerRoman => new RomanNumberConverter(false),
				NumberingFormat.Bullet or NumberingFormat.None => new EmptyNumberConverter(),
				_ => new DecimalNumberConverter(1),
			};
			converter.LanguageId = languageId;
			return converter;
		}

		/// <summary>Writes <paramref name="value"/>.</summary>
		public abstract string ConvertNumber(long value);

		private sealed class EmptyNumberConverter : OrdinalBasedNumberConverter
		{
			public override string ConvertNumber(long value) => string.Empty;
		}

		private sealed class DecimalNumberConverter : OrdinalBasedNumberConverter
		{
			private readonly int digits;

			public DecimalNumberConverter(int digits) { this.digits = digits; }

			public override string ConvertNumber(long value) => value.ToString(new string('0', digits), CultureInfo.InvariantCulture);
		}

		private sealed class LetterNumberConverter : OrdinalBasedNumberConverter
		{
			private readonly bool upper;

			public LetterNumberConverter(bool upper) { this.upper = upper; }

			// 1 = A, 26 = Z, 27 = AA, 28 = BB: the letter repeats once per round of the alphabet.
			public override string ConvertNumber(long value)
			{
				if (value <= 0) return string.Empty;
				var letter = (char)((upper ? 'A' : 'a') + (value - 1) % 26);
				return new string(letter, (int)((value - 1) / 26) + 1);
			}
		}

		private sealed class RomanNumberConverter : OrdinalBasedNumberConverter
		{
			private static readonly (int Value, string Text)[] Digits =
			{
				(1000, "M"), (900, "CM"), (500, "D"), (400, "CD"), (100, "C"), (90, "XC"),
				(50, "L"), (40, "XL"), (10, "X"), (9, "IX"), (5, "V"), (4, "IV"), (1, "I"),
			};

			private readonly bool upper;

			public RomanNumberConverter(bool upper) { this.upper = upper; }

			public override string ConvertNumber(long value)
			{
				if (value <= 0) return string.Empty;
				var result = new StringBuilder();
				foreach (var (digit, text) in Digits)
					for (; value >= digit; value -= digit)
						result.Append(text);
				return upper ? result.ToString() : result.ToString().ToLowerInvariant();
			}
		}
	}
}
