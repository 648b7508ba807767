/*
 * Turns document-model formatting values into RTF control-word strings. The enum-based ToRtf
 * overloads map each listed value to its control word. For an unlisted value they fall back to a
 * default word, except ImageType, which throws. Each ToRtfOptional overload compares against a
 * baseline value and returns an empty string when nothing differs, so only changes from that
 * baseline produce output. Numeric control words are built by appending an invariant-culture
 * integer to a control-word prefix.
 */
using System;
using System.Globalization;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf
{
	internal static class Extensions
	{
		/// <summary>
		/// An undefined alignment value is written as left alignment, the same as Left.
		/// </summary>
		public static string ToRtf(this ParagraphAlignment self)
		{
			switch (self)
			{
				case ParagraphAlignment.Left:
					return @"\ql";
				case ParagraphAlignment.Center:
					return @"\qc";
				case ParagraphAlignment.Right:
					return @"\qr";
				case ParagraphAlignment.Justify:
					return @"\qj";
				default:
					return @"\ql";
			}
		}

		/// <summary>
		/// Equality with optionalValue yields an empty string rather than restating the baseline,
		/// which defaults to Left.
		/// </summary>
		public static string ToRtfOptional(this ParagraphAlignment self, ParagraphAlignment optionalValue = ParagraphAlignment.Left)
		{
			if (self == optionalValue)
				return string.Empty;
			return self.ToRtf();
		}

		/// <summary>
		/// Values other than the two listed fall through to left-to-right.
		/// </summary>
		public static string ToRtf(this Direction self)
		{
			switch (self)
			{
				case Direction.LeftToRight:
					return @"\ltrpar";
				case Direction.RightToLeft:
					return @"\rtlpar";
			}
			return @"\ltrpar";
		}

		/// <summary>
		/// The twip count becomes the control word's parameter, for example "\li" with 720 gives
		/// "\li720".
		/// </summary>
		public static string ToRtf(this Twip self, string controlWord) => ToRtf(controlWord, self.Value);

		public static string ToRtfOptional(this Twip self, string controlWord, Twip optionalValue = default(Twip)) => self == optionalValue ? string.Empty : ToRtf(controlWord, self.Value);

		/// <summary>
		/// The invariant culture keeps the digits and minus sign in plain ASCII form, for example
		/// "\fs" with 21 gives "\fs21" whatever the current culture is.
		/// </summary>
		public static string ToRtf(this string self, int value)
		{
			return self + value.ToString(CultureInfo.InvariantCulture);
		}

		public static string ToRtf(this FontStyle self)
		{
			switch (self)
			{
				case FontStyle.Normal:
					return @"\b0\i0";
				case FontStyle.Italic:
					return @"\b0\i1";
				case FontStyle.Bold:
					return @"\b1\i0";
				case FontStyle.BoldItalic:
					return @"\b1\i1";
				default:
					return @"\b0\i0";
			}
		}

		/// <summary>
		/// Both styles are split into separate bold and italic flags, so only the flags that differ
		/// are emitted. For example, self BoldItalic against optional Bold emits only "\i1", and
		/// self Normal against optional BoldItalic emits "\b0\i0".
		/// </summary>
		public static string ToRtfOptional(this FontStyle self, FontStyle optionalValue = FontStyle.Normal)
		{
			bool selfBold, selfItalic;
			switch (self)
			{
				case FontStyle.Normal:
					selfBold = false;
					selfItalic = false;
					break;
				case FontStyle.Italic:
					selfBold = false;
					selfItalic = true;
					break;
				case FontStyle.Bold:
					selfBold = true;
					selfItalic = false;
					break;
				case FontStyle.BoldItalic:
					selfBold = true;
					selfItalic = true;
					break;
				default:
					selfBold = false;
					selfItalic = false;
					break;
			}

			bool optionalBold, optionalItalic;
			switch (optionalValue)
			{
				case FontStyle.Normal:
					optionalBold = false;
					optionalItalic = false;
					break;
				case FontStyle.Italic:
					optionalBold = false;
					optionalItalic = true;
					break;
				case FontStyle.Bold:
					optionalBold = true;
					optionalItalic = false;
					break;
				case FontStyle.BoldItalic:
					optionalBold = true;
					optionalItalic = true;
					break;
				default:
					optionalBold = false;
					optionalItalic = false;
					break;
			}

			// When both flags match, the result is empty. Otherwise each differing flag
			// contributes its own on or off word, bold first.
			return selfBold == optionalBold && selfItalic == optionalItalic ? string.Empty :
				new StringBuilder()
				.Append(selfBold == optionalBold ? string.Empty : (selfBold ? @"\b1" : @"\b0"))
				.Append(selfItalic == optionalItalic ? string.Empty : (selfItalic ? @"\i1" : @"\i0"))
				.ToString();
		}

		public static string ToRtf(this Underline self)
		{
			switch (self)
			{
				case Underline.None:
					return @"\ul0";
				case Underline.Single:
					return @"\ul";
			}
			return @"\ul0";
		}

		public static string ToRtfOptional(this Underline self, Underline optionalValue = Underline.None)
		{
			if (self == optionalValue)
				return string.Empty;
			return self.ToRtf();
		}

		public static string ToRtf(this Script self)
		{
			switch (self)
			{
				case Script.Normal:
					return @"\nosupersub";
				case Script.Superscript:
					return @"\super";
				case Script.Subscript:
					return @"\sub";
				default:
					return @"\nosupersub";
			}
		}

		public static string ToRtfOptional(this Script self, Script optionalValue = Script.Normal)
		{
			if (self == optionalValue)
				return string.Empty;
			return self.ToRtf();
		}

		public static string ToRtf(this FontSize self)
		{
			// RTF font size is given in half-points, so the point size is doubled and rounded by
			// MathExtensions.Round. For example, 10.5 points gives 21 and the output "\fs21".
			int integralHalfPoints = (int)MathExtensions.Round(self.Points * 2);
			return @"\fs".ToRtf(integralHalfPoints);
		}

		/// <summary>
		/// The baseline defaults to default(FontSize), and an equal size produces no output.
		/// </summary>
		public static string ToRtfOptional(this FontSize self, FontSize optionalValue = default(FontSize)) =>
			self == optionalValue ? string.Empty : self.ToRtf();

		public static string ToRtf(this StrikeTrough self)
		{
			switch (self)
			{
				case StrikeTrough.None:
					return @"\strike0";
				case StrikeTrough.Single:
					return @"\strike1";
			}
			return @"\strike0";
		}

		public static string ToRtfOptional(this StrikeTrough self, StrikeTrough optionalValue = StrikeTrough.None)
		{
			if (self == optionalValue)
				return string.Empty;
			return self.ToRtf();
		}

		public static string ToRtf(this GenericFont self)
		{
			switch (self)
			{
				case GenericFont.UserInterface:
					return @"\fnil";
				case GenericFont.Serif:
					return @"\froman";
				case GenericFont.SansSerif:
					return @"\fswiss";
				case GenericFont.Monospace:
					return @"\fmodern";
				case GenericFont.BiDirectional:
					return @"\fbidi";
				default:
					return @"\fnil";
			}
		}

		/// <summary>
		/// Unlike the other mappings, there is no fallback here: any type other than Jpeg or Png
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public static string ToRtf(this ImageType self)
		{
			switch (self)
			{
				case ImageType.Jpeg:
					return @"\jpegblip";
				case ImageType.Png:
					return @"\pngblip";
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// These are table-row alignment words. There is no justify case, and unlisted values
		/// become left alignment.
		/// </summary>
		public static string ToRtf(this HorizontalAlignment self)
		{
			switch (self)
			{
				case HorizontalAlignment.Left:
					return @"\trql";
				case HorizontalAlignment.Center:
					return @"\trqc";
				case HorizontalAlignment.Right:
					return @"\trqr";
				default:
					return @"\trql";
			}
		}
	}
}
