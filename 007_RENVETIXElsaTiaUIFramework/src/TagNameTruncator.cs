using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.UI.Framework
{
	/// <summary>
	/// Shortens code (tag) names to a width by cutting them in the middle, so that both the start and
	/// the end of a name stay readable (names of one group often share their start).
	/// </summary>
	public static class TagNameTruncator
	{
		private const string Ellipsis = "\u2026";

		/// <summary>
		/// The culture for an IETF language tag (an element's Language); the current UI culture when the tag names none.
		/// </summary>
		public static CultureInfo GetCultureInfo(string ietfLanguageTag)
		{
			try
			{
				return CultureInfo.GetCultureInfoByIetfLanguageTag(ietfLanguageTag);
			}
			catch (ArgumentException)
			{
				return CultureInfo.CurrentUICulture;
			}
		}

		/// <summary>
		/// The typeface (family, style, weight, stretch) that the element draws its text with.
		/// </summary>
		public static Typeface GetTypeFace(DependencyObject element)
		{
			return new Typeface((FontFamily)element.GetValue(TextElement.FontFamilyProperty),
				(FontStyle)element.GetValue(TextElement.FontStyleProperty),
				(FontWeight)element.GetValue(TextElement.FontWeightProperty),
				(FontStretch)element.GetValue(TextElement.FontStretchProperty));
		}

		/// <summary>
		/// Truncates the text to the width with the text block's font, brush, culture and DPI.
		/// </summary>
		public static string TruncateText(string text, double width, TextBlock textBlock)
		{
			return TruncateText(text, width, textBlock.Foreground, textBlock.FontSize, GetTypeFace(textBlock),
				GetCultureInfo(textBlock.Language.IetfLanguageTag), VisualTreeHelper.GetDpi(textBlock).PixelsPerDip);
		}

		/// <summary>
		/// Returns the text when it fits the width; otherwise the longest form "start…end" that fits,
		/// keeping as many characters of the start as of the end. Returns an empty string when not even
		/// one character of each side fits (callers then fall back to their own trimming).
		/// </summary>
		public static string TruncateText(string text, double width, Brush brush, double fontSize, Typeface typeface, CultureInfo culture, double pixelsPerDip)
		{
			if (string.IsNullOrEmpty(text) || width <= 0)
				return string.Empty;

			if (Measure(text, brush, fontSize, typeface, culture, pixelsPerDip) <= width)
				return text;

			// Binary search for the number of characters kept in total (split between start and end).
			int low = 2, high = text.Length - 1, best = 0;
			while (low <= high)
			{
				int kept = (low + high) / 2;
				if (Measure(Cut(text, kept), brush, fontSize, typeface, culture, pixelsPerDip) <= width)
				{
					best = kept;
					low = kept + 1;
				}
				else
				{
					high = kept - 1;
				}
			}

			return best == 0 ? string.Empty : Cut(text, best);
		}

		private static string Cut(string text, int kept)
		{
			int head = (kept + 1) / 2;
			int tail = kept - head;
			return text.Substring(0, head).TrimEnd() + Ellipsis + text.Substring(text.Length - tail).TrimStart();
		}

		private static double Measure(string text, Brush brush, double fontSize, Typeface typeface, CultureInfo culture, double pixelsPerDip)
		{
			var formattedText = new FormattedText(text, culture, FlowDirection.LeftToRight, typeface, fontSize, brush, pixelsPerDip);
			return formattedText.WidthIncludingTrailingWhitespace;
		}
	}
}
