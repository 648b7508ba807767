/*
 * Builds numbering lists on a rich-edit document model, mostly from the text of a list marker such
 * as "•", "3." or "iv". The marker's first character is first checked against known bullet
 * characters. Failing that, the whole marker is parsed as a decimal, roman or letter number, and
 * the matching style is established through ListStyleModel. Unknown markers fall back to a custom
 * unordered list or to a disc bullet. Each establishing method reports the new list as the
 * document's last numbering list (count minus one). A per-style cache of ListStyleModel, built on
 * a fixed template model, is kept separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Office.NumberConverters;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Utils;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal class ListStyleModelManager : IListStyleModelManager
	{
		/// <summary>
		/// Set once by the constructor and used only for the cached models, not for the documents
		/// passed to the interface methods.
		/// </summary>
		public AtlasDocumentModel DocumentModelTemplate { get; }
		/// <summary>
		/// A null control passes null on to the private constructor, where RequiresNotNull checks
		/// it.
		/// </summary>
		internal ListStyleModelManager(AtlasRichEditControl richEditControl) : this(richEditControl?.AtlasDocumentModelTemplate)

		{
		}

		internal ListStyleModelManager(AtlasRichEditDocumentServer richEditDocumentServer) : this(richEditDocumentServer?.AtlasDocumentModelTemplate)
		{
		}

		/// <summary>
		/// Filled lazily by GetListStyleModel, so each style gets built at most once and later
		/// lookups reuse the same model.
		/// </summary>
		private readonly Dictionary<TextMarkerStyle, ListStyleModel> ListStyleModels = new Dictionary<TextMarkerStyle, ListStyleModel>();

		private ListStyleModelManager(AtlasDocumentModel atlasDocumentModel)
		{
			Contract.RequiresNotNull(atlasDocumentModel, nameof(atlasDocumentModel));
			DocumentModelTemplate = atlasDocumentModel;
		}

		private ListStyleModel EstablishListStyleModel(TextMarkerStyle style)
		{
			// Cached models always start numbering at 1.
			var result = ListStyleModel.EstablishOn(DocumentModelTemplate, style, 1);
			ListStyleModels[style] = result;
			return result;
		}

		internal ListStyleModel GetListStyleModel(TextMarkerStyle style)
		{
			var key = style;
			if (!ListStyleModels.TryGetValue(key, out ListStyleModel listStyleModel))
			{
				listStyleModel = EstablishListStyleModel(style);
			}

			return listStyleModel;
		}

		internal void OnDocumentLoaded()
		{
		}

		NumberingListIndex? IListStyleModelManager.EstablishUnorderedListOnDocumentModel(
			DocumentModel documentModel,
			IReadOnlyCollection<IUnorderedListLevelDescription> levels)
		{
			// The establish call returns no index, so the new list is taken to be the last entry
			// in NumberingLists.
			ListStyleModel.EstablishCustomUnorderedListOnDocumentModel(documentModel as AtlasDocumentModel, levels);
			return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
		}

		NumberingListIndex? IListStyleModelManager.EstablishBulletListOnDocumentModel(
			DocumentModel documentModel,
			string displayString,
			char separator,
			CharacterFormattingBase characterFormatting,
			int firstLineIndent,
			bool allowCustomStyleForUnknown)
		{
			// An empty marker establishes nothing and returns null.
			if (displayString.Any())
			{
				// Only the first character decides the bullet style; for example "•x" still yields
				// Disc.
				var style = ListStyleTypeExtension.StyleForBulletChar(displayString.First());
				if (style == TextMarkerStyle.None)
				{
					// letting us detect list start number for non-bullets happens to be fine because LibreOffice/OpenOffice tend to use simple bullets like "1." for lists
					style = DetectListNumberStyleOn(displayString, out int startNumber); 
					// For example "3." gives Decimal with start 3 here, so the list begins at 3
					// rather than 1.
					if (style.IsNumberStyle()) 
					{
						return EstablishNumberedListOnDocumentModel(documentModel, style, startNumber);
					}

					if (allowCustomStyleForUnknown)
					{
						return EstablishCustomUnorderedListOnDocumentModel(documentModel, displayString, separator, characterFormatting, firstLineIndent);
					}

					// Reached only when the marker is neither a known bullet nor a number and
					// custom styles are not allowed.
					style = TextMarkerStyle.Disc;
				}
				var establishedList = ListStyleModel.EstablishOn(documentModel as AtlasDocumentModel,  style, 1);
				// A null result from EstablishOn means no list was added, so no index is reported.
				if (establishedList != null)
				{
					return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
				}
			}

			return null;
		}

		private NumberingListIndex? EstablishCustomUnorderedListOnDocumentModel(
			DocumentModel documentModel,
			string displayString, 
			char separator,
			CharacterFormattingBase characterFormatting,
			int firstLineIndent)
		{
			ListStyleModel.EstablishCustomUnorderedListOnDocumentModel(documentModel as AtlasDocumentModel, displayString, separator, characterFormatting, firstLineIndent);

			return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
		}

		/// <returns><see cref="TextMarkerStyle.None"/> if it couldn't detect any style or it detected that it's dealing with a bullet; otherwise a numbered TextMarkerStyle.</returns>
		private TextMarkerStyle DetectListNumberStyleOn(string displayString, out int startNumber)
		{
			// Stays -1 whenever no numbered style is detected.
			startNumber = -1;

			if (string.IsNullOrEmpty(displayString))
			{
				return TextMarkerStyle.None;
			}

			// Only one trailing dot is removed, so "iv." becomes "iv" while "1.." becomes "1." and
			// then matches nothing.
			if (displayString.Last() == '.')
			{
				displayString = displayString.Substring(0, displayString.Length - 1);
			}

			// Guards the case where the marker was just ".".
			if (string.IsNullOrEmpty(displayString))
			{
				return TextMarkerStyle.None;
			}

			// The character sets of the roman and letter checks are disjoint (I/V versus A–G), so
			// only the decimal check has to come first.
			if (DetectDecimalNumber(displayString, out startNumber))
			{
				return TextMarkerStyle.Decimal;
			}

			if (DetectUpperRomanNumber(displayString, out startNumber))
			{
				return TextMarkerStyle.UpperRoman;
			}
			if (DetectLowerRomanNumber(displayString, out startNumber))
			{
				return TextMarkerStyle.LowerRoman;
			}
			if (DetectUpperLatinNumber(displayString, out startNumber))
			{
				return TextMarkerStyle.UpperLatin;
			}
			if (DetectLowerLatinNumber(displayString, out startNumber))
			{
				return TextMarkerStyle.LowerLatin;
			}

			return TextMarkerStyle.None;
		}

		private bool DetectDecimalNumber(string displayString, out int startNumber)
		{
			startNumber = -1;
			// char.IsDigit also accepts non-ASCII decimal digits, which int.TryParse may not accept;
			// such strings and digit runs too long for int are rejected.
			if (!displayString.All(ch => char.IsDigit(ch)) || !int.TryParse(displayString, out int parsedNumber))
			{
				return false;
			}
			startNumber = parsedNumber;
			return true;
		}

		private bool DetectUpperLatinNumber(string displayString, out int startNumber)
		{
			startNumber = -1;
			var allowedChars = new[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G' }; // since we can't create A or B with a single bullet list (using it like "A1" "A2" "A3" doesn't work)
			// Strings made of allowed letters but not in the table, such as "AB", pass this check
			// and are rejected by the lookup below.
			if (!displayString.All(ch => allowedChars.Contains(ch)))
			{
				return false;
			}

			// Slot 0 is a filler so that the position equals the number, for example "C" gives 3.
			// The `< 1` test below rejects both not-found (-1) and slot 0.
			var detectedNumber = Array.IndexOf(new[] { "<placeholder>".NlsNeutral(), "A".NlsNeutral(), "B".NlsNeutral(), "C".NlsNeutral(), "D".NlsNeutral(), "E".NlsNeutral(), "F".NlsNeutral(), "G".NlsNeutral() }, displayString);
			if (detectedNumber < 1)
			{
				return false;
			}
			startNumber = detectedNumber;
			return true;
		}

		private bool DetectLowerLatinNumber(string displayString, out int startNumber)
		{
			startNumber = -1;
			// since we can't create B with a single bullet list (using it like "b1" "b2" "b3" doesn't work)
			var allowedChars = new[] { 'a', 'b', 'c', 'd', 'e', 'f', 'g' }; 
			if (!displayString.All(ch => allowedChars.Contains(ch)))
			{
				return false;
			}
			// Same table scheme as the upper-case version: "e" maps to 5, and only single letters
			// a–g are accepted.
			var detectedNumber = Array.IndexOf(new[] { "<placeholder>".NlsNeutral(), "a".NlsNeutral(), "b".NlsNeutral(), "c".NlsNeutral(), "d".NlsNeutral(), "e".NlsNeutral(), "f".NlsNeutral(), "g".NlsNeutral() }, displayString);
			if (detectedNumber < 1)
			{
				return false;
			}
			startNumber = detectedNumber;
			return true;
		}

		private bool DetectUpperRomanNumber(string displayString, out int startNumber)
		{
			startNumber = -1;
			var allowedChars = new[] { 'I', 'V' };
			if (!displayString.All(ch => allowedChars.Contains(ch)))
			{
				return false;
			}
			// [I,XI] and [V,XV] would make more sense, but we can't create V and X with a single bullet list
			var possibleNumber = Array.IndexOf(new[] { "<placeholder>".NlsNeutral(), "I".NlsNeutral(), "II".NlsNeutral(), "III".NlsNeutral(), "IV".NlsNeutral(), "V".NlsNeutral(), "VI".NlsNeutral(), "VII".NlsNeutral() }, displayString);
			if (possibleNumber < 1)
			{
				return false;
			}

			startNumber = possibleNumber;
			return true;
		}

		private bool DetectLowerRomanNumber(string displayString, out int startNumber)
		{
			startNumber = -1;
			var allowedChars = new[] { 'i', 'v' };
			if (!displayString.All(ch => allowedChars.Contains(ch)))
			{
				return false;
			}
			// [i,xi] and [v,xv] would make more sense, but we can't create v and x with a single bullet list
			var possibleNumber = Array.IndexOf(new[] { "<placeholder>".NlsNeutral(), "i".NlsNeutral(), "ii".NlsNeutral(), "iii".NlsNeutral(), "iv".NlsNeutral(), "v".NlsNeutral(), "vi".NlsNeutral(), "vii".NlsNeutral() }, displayString);
			if (possibleNumber < 1)
			{
				return false;
			}

			startNumber = possibleNumber;
			return true;
		}

		NumberingListIndex? IListStyleModelManager.EstablishOrderedListOnDocumentModel(
			DocumentModel documentModel,
			IReadOnlyCollection<IOrderedListLevelDescription> levels)
		{
			// As with unordered lists, the new list's index is taken to be the last one in
			// NumberingLists.
			ListStyleModel.EstablishCustomOrderedListOnDocumentModel(documentModel as AtlasDocumentModel, levels);
			return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
		}

		NumberingListIndex? IListStyleModelManager.EstablishNumberedListOnDocumentModel(
			DocumentModel documentModel,
			OrderedListStyle orderedListStyle,
			int start,
			CharacterFormattingBase characterFormatting,
			int firstLineIndent,
			string textBefore,
			string textAfter)
		{
			// Only the style and the start number are passed on to the established list.
			var style = ListStyleTypeExtension.StyleForOrderedStyle(orderedListStyle);
			return EstablishNumberedListOnDocumentModel(documentModel, style, start);
		}

		private NumberingListIndex? EstablishNumberedListOnDocumentModel(
			DocumentModel documentModel,
			TextMarkerStyle style,
			int start)
		{
			// A null result means nothing was created, so null is returned instead of an index.
			if (ListStyleModel.EstablishOn(documentModel as AtlasDocumentModel, style, start) != null)
			{
				return new NumberingListIndex(documentModel.NumberingLists.Count - 1);
			}

			return null;
		}
	}
}
