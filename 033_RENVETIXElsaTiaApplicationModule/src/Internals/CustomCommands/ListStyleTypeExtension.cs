/*
 * Maps text marker styles onto the rich-edit numbering model. It sorts styles into number and
 * bullet kinds and translates them into the internal and native API numbering formats. It also
 * picks a style from a bullet character and checks whether an existing abstract numbering list
 * matches a style. Detection and output share the same candidate character arrays, whose first
 * entries serve as each bullet family's main character.
 */
using System.Linq;
using System.Windows;
using DevExpress.Office.NumberConverters;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using NativeAbstractNumberingList = DevExpress.XtraRichEdit.API.Native.AbstractNumberingList;
using NativeNumberingFormat = DevExpress.XtraRichEdit.API.Native.NumberingFormat;
using NativeNumberingType = DevExpress.XtraRichEdit.API.Native.NumberingType;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{	
	/// <summary>
	/// An approximate mapping table between different list formatting that 
	/// lets us build a list style for most lists from an external format 
	/// </summary>
	internal static class ListStyleTypeExtension
	{		
		/// <summary>
		/// The five styles that count as numbered. Any style in neither this array nor the bullet
		/// array, such as None, takes the bullet branch of DescribesListStyle.
		/// </summary>
		public static readonly TextMarkerStyle[] NumberTextMarkerStyles = new[]
		{ 
			TextMarkerStyle.Decimal,
			TextMarkerStyle.UpperRoman,
			TextMarkerStyle.LowerRoman,
			TextMarkerStyle.UpperLatin,
			TextMarkerStyle.LowerLatin
		};

		/// <summary>
		/// The four styles that count as bullets, as used by IsBulletStyle and
		/// DescribesSameKindOfListStyle.
		/// </summary>
		public static readonly TextMarkerStyle[] BulletTextMarkerStyles = new[]
		{
			TextMarkerStyle.Disc,
			TextMarkerStyle.Circle,
			TextMarkerStyle.Box,
			TextMarkerStyle.Square,
		};

		public static bool IsBulletStyle(this TextMarkerStyle textMarkerStyle) => BulletTextMarkerStyles.Contains(textMarkerStyle);
		public static bool IsNumberStyle(this TextMarkerStyle textMarkerStyle) => NumberTextMarkerStyles.Contains(textMarkerStyle);

		/// <summary>
		/// Latin maps to Letter, for example UpperLatin gives UpperLetter; anything that is not a
		/// number style gives None.
		/// </summary>
		public static NumberingFormat GetNumberingFormat(this TextMarkerStyle textMarkerStyle)
		{
			switch (textMarkerStyle)
			{
				case TextMarkerStyle.LowerLatin:
					return NumberingFormat.LowerLetter;
				case TextMarkerStyle.UpperRoman:
					return NumberingFormat.UpperRoman;
				case TextMarkerStyle.LowerRoman:
					return NumberingFormat.LowerRoman;
				case TextMarkerStyle.UpperLatin:
					return NumberingFormat.UpperLetter;
				case TextMarkerStyle.Decimal:
					return NumberingFormat.Decimal;
				default:
					return NumberingFormat.None;
			}
		}

		/// <summary>
		/// Must stay in step with GetNumberingFormat, because DescribesListStyle compares the
		/// native format of existing lists against this result.
		/// </summary>
		public static NativeNumberingFormat GetNativeNumberingFormat(this TextMarkerStyle textMarkerStyle)
		{
			switch (textMarkerStyle)
			{
				case TextMarkerStyle.LowerLatin:
					return NativeNumberingFormat.LowerLetter;
				case TextMarkerStyle.UpperRoman:
					return NativeNumberingFormat.UpperRoman;
				case TextMarkerStyle.LowerRoman:
					return NativeNumberingFormat.LowerRoman;
				case TextMarkerStyle.UpperLatin:
					return NativeNumberingFormat.UpperLetter;
				case TextMarkerStyle.Decimal:
					return NativeNumberingFormat.Decimal;
				default:
					return NativeNumberingFormat.None;
			}
		}

		public static TextMarkerStyle StyleForBulletChar(char ch)
		{
			if (BulletCharCandidates.Contains(ch))
			{
				return TextMarkerStyle.Disc;
			}

			if (CircleCharCandidates.Contains(ch))
			{
				return TextMarkerStyle.Circle;
			}

			if (BoxCharCandidates.Contains(ch))
			{
				return TextMarkerStyle.Box;
			}

			if (SquareCharCandidates.Contains(ch))
			{
				return TextMarkerStyle.Square;
			}

			return TextMarkerStyle.None;
		}

		/// <summary>
		/// Index 0 of each candidate array is the character GetBulletChars emits for that style;
		/// the rest are only recognised on input.
		/// </summary>
		private static char[] BulletCharCandidates = new[]
		{
			'\u2022', // MS Shell Dlg 2
			'\u25CF', // Consolas
			'\u00B7', // MS Shell Dlg 2
			'o'
		};

		private static char[] CircleCharCandidates = new[]
		{
			'\u25E6', // MS Shell Dlg 2
			'\u25CB', // Fixedsys
		};

		private static char[] BoxCharCandidates = new[]
		{
			'\uf0a7', // Wingdings
			'\u25AA', // MS Shell Dlg 2
			'\u25A0', // Fixedsys // OpenOffice / should be \u2588, but is sometimes the filled box, when sending as OpenOffice format
		};

		private static char[] SquareCharCandidates = new[]
		{
			'\u25AB', // MS Shell Dlg 2 (can be better aligned than similar \u25A0 for OpenOffice bullets)
			'\u25A0', // Fixedsys
		};

		public static char[] GetBulletChars(this TextMarkerStyle textMarkerStyle)
		{
			var bullet = BulletCharCandidates[0];
			var circle = CircleCharCandidates[0];
			var box = BoxCharCandidates[0];
			var square = SquareCharCandidates[0];

			switch (textMarkerStyle)
			{
				case TextMarkerStyle.Disc:
					return new[] { bullet, circle };
				case TextMarkerStyle.Circle:
					return new[] { circle, bullet };
				case TextMarkerStyle.Box:
					return new[] { box, square };
				case TextMarkerStyle.Square:
					return new[] { square, box };
				default:
					return new char[] {  };
			}
		}

		/// <summary>
		/// None and any unlisted value fall back to Decimal.
		/// </summary>
		internal static TextMarkerStyle StyleForOrderedStyle(OrderedListStyle orderedListStyle)
		{
			switch (orderedListStyle)
			{
				case OrderedListStyle.LowerLatin:
					return TextMarkerStyle.LowerLatin;
				case OrderedListStyle.UpperLatin:
					return TextMarkerStyle.UpperLatin;
				case OrderedListStyle.LowerRoman:
					return TextMarkerStyle.LowerRoman;
				case OrderedListStyle.UpperRoman:
					return TextMarkerStyle.UpperRoman;
				case OrderedListStyle.None:
				case OrderedListStyle.Decimal:
				default:
					return TextMarkerStyle.Decimal;
			}
		}

		/// <summary>
		/// listLevel must be a valid index into Levels. In the bullet branch the style needs bullet
		/// characters and the level a non-empty display string, because First() is taken on both.
		/// </summary>
		public static bool DescribesListStyle(this TextMarkerStyle textMarkerStyle, NativeAbstractNumberingList abstractNumberingList, int listLevel)
		{
			var listLevelInAbstractNumberingList = abstractNumberingList.Levels[listLevel];
			if (textMarkerStyle.IsNumberStyle())
			{
				// number list
				if (abstractNumberingList.NumberingType != NativeNumberingType.Simple) return false;
				if (listLevelInAbstractNumberingList.NumberingFormat != textMarkerStyle.GetNativeNumberingFormat()) return false;
			}
			else // bullet list
			{
				if (abstractNumberingList.NumberingType != NativeNumberingType.Bullet) return false;
				var c = listLevelInAbstractNumberingList.DisplayFormatString.First();
				var bulletChar = textMarkerStyle.GetBulletChars().First();
				if (c != bulletChar) return false;
			}

			return true;
		}

		/// <summary>
		/// Same test on the internal model, always looking at level 0. BulletLevel decides the kind
		/// instead of NumberingType.
		/// </summary>
		public static bool DescribesListStyle(this TextMarkerStyle textMarkerStyle, AbstractNumberingList abstractNumberingList)
		{
			var listLevelInAbstractNumberingList = abstractNumberingList.Levels[0];
			if (textMarkerStyle.IsNumberStyle())
			{
				// number list
				if (listLevelInAbstractNumberingList.BulletLevel) return false;
				if (listLevelInAbstractNumberingList.ListLevelProperties.Format != textMarkerStyle.GetNumberingFormat()) return false;
			}
			else // bullet list
			{
				if (!listLevelInAbstractNumberingList.BulletLevel) return false;
				var c = listLevelInAbstractNumberingList.ListLevelProperties.DisplayFormatString.First();
				var bulletChar = textMarkerStyle.GetBulletChars().First();
				if (c != bulletChar) return false;
			}

			return true;
		}

		/// <summary>
		/// Checks only the kind of list, not the format or the bullet character. None is neither
		/// kind, so it always yields false.
		/// </summary>
		public static bool DescribesSameKindOfListStyle(this TextMarkerStyle textMarkerStyle, NativeAbstractNumberingList abstractNumberingList)
		{
			return (textMarkerStyle.IsBulletStyle() && abstractNumberingList.NumberingType == NativeNumberingType.Bullet) ||
			       (textMarkerStyle.IsNumberStyle() && abstractNumberingList.NumberingType == NativeNumberingType.Simple);
		}
	}
}
