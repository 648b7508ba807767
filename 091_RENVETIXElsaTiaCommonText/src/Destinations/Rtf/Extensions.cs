/*
 * Maps the document model's formatting values to RTF control words, each string carrying its own
 * leading backslash. The values are paragraph alignment, direction, font style, underline, script,
 * size, strike, generic font family, image type and row alignment. The ToRtf forms give the word
 * for a value. The ToRtfOptional forms give an empty string when the value equals a baseline, so
 * callers emit only what differs from it. Unrecognised enum values fall back to the plain or left
 * form, except for ImageType, which throws.
 */
using System;
using System.Globalization;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.Common.Text.Destinations.Rtf {

internal static class Extensions {

	public static string ToRtf(this ParagraphAlignment self) {
		switch(self) {
			case ParagraphAlignment.Left:
				return "\\ql";
			case ParagraphAlignment.Center:
				return "\\qc";
			case ParagraphAlignment.Right:
				return "\\qr";
			case ParagraphAlignment.Justify:
				return "\\qj";
			default:
				return "\\ql";
		}
	} // ToRtf()

	/// <summary>
	/// Gives an empty string when self equals optionalValue, which is Left by default, so a
	/// left-aligned paragraph adds nothing.
	/// </summary>
	public static string ToRtfOptional(this ParagraphAlignment self, ParagraphAlignment optionalValue = ParagraphAlignment.Left) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return self.ToRtf();
	} // ToRtfOptional()

	public static string ToRtf(this Direction self) {
		switch(self) {
			case Direction.LeftToRight:
				return "\\ltrpar";
			case Direction.RightToLeft:
				return "\\rtlpar";
			default:
				return "\\ltrpar";
		}
	} // ToRtf()

	/// <summary>
	/// Appends the twip count to the given word: \li with 720 gives \li720.
	/// </summary>
	public static string ToRtf(this Twip self, string controlWord) {
		return controlWord.ToRtf(self.Value);
	} // ToRtf()

	/// <summary>
	/// The default baseline is default(Twip), so a value equal to it writes nothing.
	/// </summary>
	public static string ToRtfOptional(this Twip self, string controlWord, Twip optionalValue = default) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return controlWord.ToRtf(self.Value);
	} // ToRtfOptional()

	/// <summary>
	/// The invariant culture keeps the digits free of culture-specific signs or separators; a
	/// negative value keeps its minus, as in \fi-360.
	/// </summary>
	public static string ToRtf(this string self, int value) {
		return self + value.ToString(CultureInfo.InvariantCulture);
	} // ToRtf()

	public static string ToRtf(this FontStyle self) {
		switch(self) {
			case FontStyle.Normal:
				return "\\b0\\i0";
			case FontStyle.Italic:
				return "\\b0\\i1";
			case FontStyle.Bold:
				return "\\b1\\i0";
			case FontStyle.BoldItalic:
				return "\\b1\\i1";
			default:
				return "\\b0\\i0";
		}
	} // ToRtf()

	/// <summary>
	/// Splits self and optionalValue into bold and italic flags and emits only the flags that
	/// differ. BoldItalic against the default Normal gives \b1\i1, and against Bold it gives just
	/// \i1. Normal against Italic gives \i0.
	/// </summary>
	public static string ToRtfOptional(this FontStyle self, FontStyle optionalValue = FontStyle.Normal) {
		bool hso, itso;
		switch(self) {
			case FontStyle.Normal:
				hso = false;
				itso = false;
				break;
			case FontStyle.Italic:
				hso = false;
				itso = true;
				break;
			case FontStyle.Bold:
				hso = true;
				itso = false;
				break;
			case FontStyle.BoldItalic:
				hso = true;
				itso = true;
				break;
			default:
				hso = false;
				itso = false;
				break;
		}

		bool ov_hso, ov_itso;
		switch(optionalValue) {
			case FontStyle.Normal:
				ov_hso = false;
				ov_itso = false;
				break;
			case FontStyle.Italic:
				ov_hso = false;
				ov_itso = true;
				break;
			case FontStyle.Bold:
				ov_hso = true;
				ov_itso = false;
				break;
			case FontStyle.BoldItalic:
				ov_hso = true;
				ov_itso = true;
				break;
			default:
				ov_hso = false;
				ov_itso = false;
				break;
		}

		if(hso == ov_hso && itso == ov_itso) {
			return string.Empty;
		}

		string result = string.Empty;
		if(hso != ov_hso) {
			result += (hso ? "\\b1" : "\\b0");
		}
		if(itso != ov_itso) {
			result += (itso ? "\\i1" : "\\i0");
		}

		return result;
	} // ToRtfOptional()

	public static string ToRtf(this Underline self) {
		switch(self) {
			case Underline.None:
				return "\\ul0";
			case Underline.Single:
				return "\\ul";
			default:
				return "\\ul0";
		}
	} // ToRtf()

	public static string ToRtfOptional(this Underline self, Underline optionalValue = Underline.None) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return self.ToRtf();
	} // ToRtfOptional()

	public static string ToRtf(this Script self) {
		switch(self) {
			case Script.Normal:
				return "\\nosupersub";
			case Script.Superscript:
				return "\\super";
			case Script.Subscript:
				return "\\sub";
			default:
				return "\\nosupersub";
		}
	} // ToRtf()

	public static string ToRtfOptional(this Script self, Script optionalValue = Script.Normal) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return self.ToRtf();
	} // ToRtfOptional()

	public static string ToRtf(this FontSize self) {
		// \fs counts half-points: 11.5 points becomes 23, giving \fs23; the product is rounded
		// before the int cast.
		int kvp = (int)(self.Points * 2d).Round();
		return "\\fs".ToRtf(kvp);
	} // ToRtf()

	/// <summary>
	/// The baseline default(FontSize) means a value equal to it writes nothing.
	/// </summary>
	public static string ToRtfOptional(this FontSize self, FontSize optionalValue = default) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return self.ToRtf();
	} // ToRtfOptional()

	public static string ToRtf(this StrikeTrough self) {
		switch(self) {
			case StrikeTrough.None:
				return "\\strike0";
			case StrikeTrough.Single:
				return "\\strike1";
			default:
				return "\\strike0";
		}
	} // ToRtf()

	public static string ToRtfOptional(this StrikeTrough self, StrikeTrough optionalValue = StrikeTrough.None) {
		if(self == optionalValue) {
			return string.Empty;
		}

		return self.ToRtf();
	} // ToRtfOptional()

	public static string ToRtf(this GenericFont self) {
		switch(self) {
			case GenericFont.UserInterface:
				return "\\fnil";
			case GenericFont.Serif:
				return "\\froman";
			case GenericFont.SansSerif:
				return "\\fswiss";
			case GenericFont.Monospace:
				return "\\fmodern";
			case GenericFont.BiDirectional:
				return "\\fbidi";
			default:
				return "\\fnil";
		}
	} // ToRtf()

	/// <summary>
	/// Only JPEG and PNG have picture words here; any other type throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	public static string ToRtf(this ImageType self) {
		switch(self) {
			case ImageType.Jpeg:
				return "\\jpegblip";
			case ImageType.Png:
				return "\\pngblip";
			default:
				throw new ArgumentOutOfRangeException();
		}
	} // ToRtf()

	/// <summary>
	/// Row-level alignment words, as opposed to paragraph alignment; unknown values fall back to
	/// \trql.
	/// </summary>
	public static string ToRtf(this HorizontalAlignment self) {
		switch(self) {
			case HorizontalAlignment.Left:
				return "\\trql";
			case HorizontalAlignment.Center:
				return "\\trqc";
			case HorizontalAlignment.Right:
				return "\\trqr";
			default:
				return "\\trql";
		}
	} // ToRtf()

} // Extensions

} // namespace Destinations.Rtf
