/*
 * Builds DevExpress rich-edit list definitions and registers them in a document model. Entry
 * points either fill every level of a new abstract list with a default numbered or bulleted level
 * chosen from a TextMarkerStyle or a display string, or replace only the level indices named by
 * caller-supplied descriptions. Each path ends in InsertAbstractNumberingList, which adds the
 * abstract list and a NumberingList bound to it through the model's history and returns the new
 * index. Indents derive from the document's default tab width, and each property change on a level
 * is wrapped in BeginInit/EndInit.
 */
using System.Collections.Generic;
using DevExpress.Office.NumberConverters;
using DevExpress.XtraRichEdit.Model;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.ImportExport;
using RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.Overrides;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ApplicationModules.DocumentViewers.Text.Internals.CustomCommands
{
	internal static class CustomNumberingListHelper
	{
		/// <summary>
		/// The numbered builder is chosen when IsNumberStyle() is true; start reaches only that
		/// path, so bullet styles ignore it.
		/// </summary>
		internal static AbstractNumberingListIndex AddNumberingList(AtlasDocumentModel documentModel, System.Windows.TextMarkerStyle listStyle, int start = 1)
		{
			var defaultTabWidth = GetDefaultTabWidth(documentModel);
			AbstractNumberingList abstractNumberingList = listStyle.IsNumberStyle() ?
				CreateDefaultSimpleAbstractNumberingList(documentModel, defaultTabWidth, listStyle, start) :
				CreateDefaultBulletAbstractNumberingList(documentModel, defaultTabWidth, listStyle);
			return InsertAbstractNumberingList(documentModel, abstractNumberingList);
		}

		private static AbstractNumberingListIndex InsertAbstractNumberingList(AtlasDocumentModel documentModel, AbstractNumberingList abstractNumberingList)
		{
			documentModel.AddAbstractNumberingListUsingHistory(abstractNumberingList);
			// The new index is computed as Count - 1, which assumes the history call appended the
			// abstract list at the end; the NumberingList is added second so it refers to an index
			// that already exists.
			var newIndex = new AbstractNumberingListIndex(documentModel.AbstractNumberingLists.Count - 1);
			documentModel.AddNumberingListUsingHistory(new NumberingList(documentModel, newIndex));
			return newIndex;
		}

		private static int GetDefaultTabWidth(DocumentModel documentModel)
		{
			var defaultTabWidth = documentModel.DocumentSettings.DefaultTabWidth;
			// Zero means the document sets no default tab, so 720 twips (half an inch) converted
			// to model units is used instead.
			if (defaultTabWidth == 0)
				defaultTabWidth = documentModel.UnitConverter.TwipsToModelUnits(720);
			return defaultTabWidth;
		}

		/// <summary>
		/// Only levels named by a description's LevelIndex are replaced, and the rest keep what the
		/// new AbstractNumberingList holds. An index outside Levels fails at the indexer, and a
		/// repeated index is overwritten by the later description.
		/// </summary>
		internal static AbstractNumberingListIndex AddCustomOrderedList(AtlasDocumentModel documentModel, IReadOnlyCollection<IOrderedListLevelDescription> levels)
		{
			var defaultTabWidth = GetDefaultTabWidth(documentModel);
			var abstractNumberingList = new AbstractNumberingList(documentModel);
			const int numberMarginModifier = 2;
			// The hanging indent is half the tab width, e.g. a tab of 720 model units gives 360.
			var firstLineIndent = defaultTabWidth / numberMarginModifier;
			foreach (var level in levels)
			{
				abstractNumberingList.Levels[level.LevelIndex] = CreateOrderedListLevel(documentModel, level, firstLineIndent);
			}
			return InsertAbstractNumberingList(documentModel, abstractNumberingList);
		}

		private static AbstractNumberingList CreateDefaultSimpleAbstractNumberingList(AtlasDocumentModel documentModel, int defaultTabWidth, System.Windows.TextMarkerStyle listStyle, int start = 1)
		{
			AbstractNumberingList abstractNumberingList = new AbstractNumberingList(documentModel);
			for (int i = 0; i < abstractNumberingList.Levels.Count; i++)
			{
				// Every level receives the same format and the same start value.
				NumberingFormat numberingFormat = listStyle.GetNumberingFormat();
				abstractNumberingList.Levels[i] = CreateDefaultSimpleListLevel(i, documentModel, defaultTabWidth, numberingFormat, start);
			}
			return abstractNumberingList;
		}

		private static ListLevel CreateDefaultSimpleListLevel(int levelIndex, DocumentModel documentModel, int defaultTabWidth, NumberingFormat numberingFormat, int start = 1)
		{
			var level = new ListLevel(documentModel);
			SetNumberingFormat(level, numberingFormat, start);
			SetIndents(level, levelIndex, defaultTabWidth);
			// The escaped braces yield "{0}." for level 0 and "{2}." for level 2, so each level's
			// text is its own placeholder followed by a period.
			SetDisplayFormatString(level, string.Format("{{{0}}}.".NlsNeutral(), levelIndex));
			// Every level gets a freshly generated template code instead of sharing one.
			SetTemplateCode(level, NumberingListHelper.GenerateNewTemplateCode(documentModel));
			return level;
		}

		private static void SetNumberingFormat(ListLevel	level, NumberingFormat numberingFormat, int start = 1)
		{
			level.ListLevelProperties.BeginInit();
			try
			{
				level.ListLevelProperties.Format = numberingFormat;
				// A start of 1 is not written, leaving the Start value the new ListLevel already
				// holds.
				if (start != 1)
				{
					level.ListLevelProperties.Start = start;
				}
			}
			finally
			{
				level.ListLevelProperties.EndInit();
			}
		}

		private static ListLevel CreateOrderedListLevel(AtlasDocumentModel documentModel, IOrderedListLevelDescription levelDescription, int firstLineIndent)
		{
			var level = new ListLevel(documentModel);
			var numberingFormat = levelDescription.OrderedListStyle.ToNumberingFormat();
			// ListItemNumber serves as the level's start value, so 1 leaves the default in place.
			SetNumberingFormat(level, numberingFormat, levelDescription.ListItemNumber);
			// Unlike the default levels, the left indent comes from the description, not from the
			// level index.
			SetIndents(documentModel, level, levelDescription, firstLineIndent);
			SetDisplayFormatString(level, string.Format("{{{0}}}.".NlsNeutral(), levelDescription.LevelIndex));
			SetTemplateCode(level, NumberingListHelper.GenerateNewTemplateCode(documentModel));
			return level;
		}

		internal static AbstractNumberingListIndex AddCustomUnorderedList(AtlasDocumentModel documentModel, IReadOnlyCollection<IUnorderedListLevelDescription> levels)
		{
			var defaultTabWidth = GetDefaultTabWidth(documentModel);

			var abstractNumberingList = new AbstractNumberingList(documentModel);
			const int numberMarginModifier = 2;
			var firstLineIndent = defaultTabWidth / numberMarginModifier;

			foreach (var level in levels)
			{
				// As with ordered lists, only the described indices are replaced, and the hanging
				// indent is half the default tab width.
				abstractNumberingList.Levels[level.LevelIndex] = CreateUnorderedListLevel(documentModel, level, firstLineIndent);
			}
			
			return InsertAbstractNumberingList(documentModel, abstractNumberingList);
		}

		/// <param name="characterFormatting">Specify character formatting of the whole list.</param>
		internal static AbstractNumberingListIndex AddCustomUnorderedList(AtlasDocumentModel documentModel,
			string displayString, char separator, CharacterFormattingBase characterFormatting, int firstLineIndent)
		{
			// Every level gets the same display string and font; the left indents grow with the
			// level index from the default tab width.
			var defaultTabWidth = GetDefaultTabWidth(documentModel);
			var abstractNumberingList = new AbstractNumberingList(documentModel);
			for (int i = 0; i < abstractNumberingList.Levels.Count; i++)
			{
				abstractNumberingList.Levels[i] = CreateDefaultBulletedListLevel(i, documentModel, defaultTabWidth, displayString, separator, characterFormatting);
			}
			return InsertAbstractNumberingList(documentModel, abstractNumberingList);
		}

		private static AbstractNumberingList CreateDefaultBulletAbstractNumberingList(DocumentModel documentModel, int defaultTabWidth, System.Windows.TextMarkerStyle listStyle)
		{
			char[] bulletChars = listStyle.GetBulletChars();
			AbstractNumberingList abstractNumberingList = new AbstractNumberingList(documentModel);
			for (int i = 0; i < abstractNumberingList.Levels.Count; i++)
			{
				abstractNumberingList.Levels[i] = CreateDefaultBulletedListLevel(i, documentModel, defaultTabWidth, bulletChars);
			}
			return abstractNumberingList;
		}

		private static ListLevel CreateDefaultBulletedListLevel(int levelIndex, DocumentModel documentModel, int defaultTabWidth, char[] bulletChars)
		{
			var level = new ListLevel(documentModel);
			// Bullet characters cycle by level: with three characters, level 3 reuses the first.
			// An empty array makes the modulo throw DivideByZeroException.
			var charIndex = levelIndex % bulletChars.Length;
			var fontIndependentChar = bulletChars[charIndex];

			level.CharacterProperties.BeginInit();
			// Character codes below 256 are rendered with the Symbol font; higher codes use Segoe
			// UI.
			level.CharacterProperties.FontName = fontIndependentChar < 256 ? "Symbol".NlsNeutral() : "Segoe UI".NlsNeutral();
			level.CharacterProperties.EndInit();

			SetIndents(level, levelIndex, defaultTabWidth);
			var displayFormatString = fontIndependentChar.ToString();
			SetDisplayFormatString(level, displayFormatString);
			SetTemplateCode(level, NumberingListHelper.GenerateNewTemplateCode(documentModel));
			// The format is set outside BeginInit/EndInit, after the display string and template
			// code.
			level.ListLevelProperties.Format = NumberingFormat.Bullet;
			return level;
		}

		private static ListLevel CreateDefaultBulletedListLevel(int levelIndex, AtlasDocumentModel documentModel, int defaultTabWidth,
		  string displayString, char separator, CharacterFormattingBase characterFormatting)
		{
			var level = new ListLevel(documentModel);

			// A null or empty font name leaves the level's character properties as created.
			if (!string.IsNullOrEmpty(characterFormatting.FontName))
			{
				level.CharacterProperties.BeginInit();
				level.CharacterProperties.FontName = characterFormatting.FontName;
				level.CharacterProperties.EndInit();
			}

			SetIndents(level, levelIndex, defaultTabWidth);
			string formatString = displayString;
			SetDisplayFormatString(level, formatString);
			SetTemplateCode(level, NumberingListHelper.GenerateNewTemplateCode(documentModel));
			level.ListLevelProperties.Format = NumberingFormat.Bullet;
			return level;
		}

		private static ListLevel CreateUnorderedListLevel(AtlasDocumentModel documentModel, IUnorderedListLevelDescription levelDescription, int firstLineIndent)
		{
			var level = new ListLevel(documentModel);
			// The font is applied only when the description names one; otherwise the level keeps
			// its default character properties.
			if (!string.IsNullOrEmpty(levelDescription.DisplayStringFontName))
			{
				level.CharacterProperties.BeginInit();
				level.CharacterProperties.FontName = levelDescription.DisplayStringFontName;
				level.CharacterProperties.EndInit();
			}
			SetIndents(documentModel, level, levelDescription, firstLineIndent);

			string displayFormatString = levelDescription.DisplayString;
			SetDisplayFormatString(level, displayFormatString);
			SetTemplateCode(level, NumberingListHelper.GenerateNewTemplateCode(documentModel));
			level.ListLevelProperties.Format = NumberingFormat.Bullet;
			return level;
		}

		private static void SetIndents(AtlasDocumentModel documentModel, ListLevel level, IListLevelDescription levelDescription, int firstLineIndent)
		{
			var textIndentInTwips = levelDescription.TextIndentInTwips;
			// The description's twips value is converted to model units and used as the left
			// indent; the hanging indent is the caller's half tab width.
			var leftIndent = documentModel.UnitConverter.TwipsToModelUnits(textIndentInTwips);
			SetFirstLineIndent(level, leftIndent, firstLineIndent);
		}

		private static void SetTemplateCode(IListLevel level, int templateCode)
		{
			level.ListLevelProperties.BeginInit();
			try
			{
				level.ListLevelProperties.TemplateCode = templateCode;
			}
			finally
			{
				level.ListLevelProperties.EndInit();
			}
		}
		private static void SetDisplayFormatString(IListLevel level, string displayFormatString)
		{
			level.ListLevelProperties.BeginInit();
			try
			{
				level.ListLevelProperties.DisplayFormatString = displayFormatString;
			}
			finally
			{
				level.ListLevelProperties.EndInit();
			}
		}

		private static void SetIndents(IListLevel level, int levelIndex, int levelBaseIndent)
		{
			// The left indent grows linearly with depth: with a base of 720, level 0 gets 720 and
			// level 2 gets 2160, each with a hanging indent of 360. Integer division truncates an
			// odd base, so 721 also gives 360.
			var indent = levelBaseIndent * (levelIndex + 1);
			const int indentModifier = 2;
			var firstLineIndent = levelBaseIndent / indentModifier;
			SetFirstLineIndent(level, indent, firstLineIndent);
		}

		private static void SetFirstLineIndent(IListLevel level, int lineIndent, int firstLineIndent)
		{
			level.ParagraphProperties.BeginInit();
			try
			{
				level.ParagraphProperties.LeftIndent = lineIndent;
				// Hanging means the first line starts FirstLineIndent before LeftIndent, which
				// leaves room for the number or bullet to the left of the text.
				level.ParagraphProperties.FirstLineIndentType = ParagraphFirstLineIndent.Hanging;
				level.ParagraphProperties.FirstLineIndent = firstLineIndent;
			}
			finally
			{
				level.ParagraphProperties.EndInit();
			}
		}
	}
}
