/*
 * Converts Aspose.Words formatting into the document model, reading fonts, paragraph layout and
 * character runs from Aspose nodes and building FontFamily, ParagraphStyle and CharacterStyle
 * values from them. Right-to-left runs are read through their Bi properties. ExtractCharacterStyle
 * combines ExtractFontFamily, which looks up the document's font table through ExtractFontInfo,
 * with ExtractFontStyle. EmitTextRunSmallCaps writes text back through the model's DocumentBuilder
 * and fakes small caps by splitting it into runs. ExpandOleObjects edits an Aspose document in
 * place, replacing embedded Excel and Word objects with their tables or body content.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Aspose.Cells;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Fonts;
using Aspose.Words.Loading;
using NLog;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using Font = Aspose.Words.Font;
using FontFamily = RENVETIX.ElsaTia.Common.Text.DocumentModel.FontFamily;
using ParagraphAlignment = RENVETIX.ElsaTia.Common.Text.DocumentModel.ParagraphAlignment;
using Underline = RENVETIX.ElsaTia.Common.Text.DocumentModel.Underline;
using DocumentBuilder = RENVETIX.ElsaTia.Common.Text.DocumentBuilder;
using LoadOptions = Aspose.Words.Loading.LoadOptions;

namespace RENVETIX.ElsaTia.BusinessFramework.Text.RichText.Internal
{
	internal static class AsposeWordsExtensions
	{
		private static FontStyle ExtractFontStyle(this Font asposeFont)
		{
			var documentModelFontStyle = FontStyle.None;
			// Right-to-left runs keep their bold and italic in the Bi properties, so Font.Bidi
			// picks which flags are read; names and sizes are chosen the same way below.
			var bold = asposeFont.Bidi ? asposeFont.BoldBi : asposeFont.Bold;
			var italic = asposeFont.Bidi ? asposeFont.ItalicBi : asposeFont.Italic;
			if (bold && italic) documentModelFontStyle = FontStyle.Italic | FontStyle.Bold;
			else if (italic) documentModelFontStyle = FontStyle.Italic;
			else if (bold) documentModelFontStyle = FontStyle.Bold;
			return documentModelFontStyle;
		}

		private static FontInfo ExtractFontInfo(this DocumentBase document, Font font)
		{
			// Matches the font table entry by exact name (NameBi for bidi runs) and returns null
			// when the document's font table has no such entry.
			return document.FontInfos.ToArray().FirstOrDefault(info => info.Name == (font.Bidi ? font.NameBi : font.Name));
		}

		internal static FontFamily ExtractFontFamily(this DocumentBase document, Font font)
		{
			var fontFamilyName = font.Bidi ? font.NameBi : font.Name;
			var genericFont = GenericFont.None;
			var fontInfo = document.ExtractFontInfo(font);
			// The font table's family classification takes precedence. Only when there is no entry
			// is the name checked against a few known names, and any other name keeps
			// GenericFont.None.
			if (fontInfo != null)
			{
				switch (fontInfo.Family)
				{
					case Aspose.Words.Fonts.FontFamily.Roman: genericFont = GenericFont.Serif; break;
					case Aspose.Words.Fonts.FontFamily.Swiss: genericFont = GenericFont.SansSerif; break;
					case Aspose.Words.Fonts.FontFamily.Modern: genericFont = GenericFont.Monospaced; break;
				}
			}
			else
			{
				switch (fontFamilyName)
				{
					case "Times New Roman":
						genericFont = GenericFont.Serif;
						break;
					case "Arial":
					case "sans-serif":
						genericFont = GenericFont.SansSerif;
						break;
					default:
						Log.Warn("Could not guess font family for " + font.Name + ".");
						break;
				}
			}
			// No alternative family names are supplied.
			return new FontFamily(fontFamilyName, genericFont, Array.Empty<string>());
		}

		internal static ParagraphStyle ExtractParagraphStyle(this Paragraph asposeParagraph)
		{
			ParagraphAlignment documentModelAlignment;
			var asposeParagraphFormat = asposeParagraph.ParagraphFormat;
			switch (asposeParagraphFormat.Alignment)
			{
				case Aspose.Words.ParagraphAlignment.Center: documentModelAlignment = ParagraphAlignment.Center; break;
				case Aspose.Words.ParagraphAlignment.Right: documentModelAlignment = ParagraphAlignment.Right; break;
				case Aspose.Words.ParagraphAlignment.Justify: documentModelAlignment = ParagraphAlignment.Justified; break;
				default: documentModelAlignment = ParagraphAlignment.Left; break;
			}
			var directionality = asposeParagraphFormat.Bidi ? Direction.RightToLeft : Direction.LeftToRight;
			// For right-to-left paragraphs Left and Right are swapped, so an Aspose Left alignment
			// becomes Right in the model; Center and Justified are kept.
			if (directionality == Direction.RightToLeft)
			{
				if (documentModelAlignment == ParagraphAlignment.Left) documentModelAlignment = ParagraphAlignment.Right;
				else if (documentModelAlignment == ParagraphAlignment.Right) documentModelAlignment = ParagraphAlignment.Left;
			}
			// Only the Multiple rule is converted, by dividing the point value by 12, so
			// LineSpacing 18 gives 1.5 lines; AtLeast and Exactly spacing both become single
			// spacing.
			var lineSpacing = LineSpacing.FromLines(asposeParagraphFormat.LineSpacingRule == LineSpacingRule.Multiple ? asposeParagraphFormat.LineSpacing / 12 : 1);
			// Negative spacing and side indents are clamped to zero.
			var spacingBefore = Twip.FromPoints(Math.Max(asposeParagraphFormat.SpaceBefore, 0));
			var spacingAfter = Twip.FromPoints(Math.Max(asposeParagraphFormat.SpaceAfter, 0));
			var firstLineIndent = asposeParagraphFormat.FirstLineIndent;
			var leftIndent = Math.Max(asposeParagraphFormat.LeftIndent, 0);
			var rightIndent = Math.Max(asposeParagraphFormat.RightIndent, 0);
			// A negative (hanging) first-line indent may not exceed the indent on the paragraph's
			// starting side. With a left indent of 10 and a first-line indent of -25 in a
			// left-to-right paragraph, the first-line indent becomes -10, which puts the first
			// line at the edge.
			if (directionality == Direction.LeftToRight)
			{
				if (leftIndent + firstLineIndent < 0) firstLineIndent = -leftIndent;
			}
			else
			{
				if (rightIndent + firstLineIndent < 0) firstLineIndent = -rightIndent;
			}
			var firstLineIndentTwip = Twip.FromPoints(firstLineIndent);
			var leftIndentTwip = Twip.FromPoints(leftIndent);
			var rightIndentTwip = Twip.FromPoints(rightIndent);
			var defaultTabStop = Twip.FromPoints(((Document)asposeParagraph.Document).DefaultTabStop);
			var tabStops = new List<Twip>();
			// Cleared tab stops are dropped, and the rest are converted from points to twips.
			var tabStopsInfo = asposeParagraph.GetEffectiveTabStops();
			if (tabStopsInfo.Length > 0)
			{
				tabStops.AddRange(tabStopsInfo
					.Where(tabStop => !tabStop.IsClear)
					.Select(tabStop => Twip.FromPoints(tabStop.Position)));
			}
			// List items also get the level's tab position (when positive) and the left indent as
			// tab stops; positions already in the list are not added again.
			if (asposeParagraph.IsListItem)
			{
				if (asposeParagraph.ListFormat.ListLevel.TabPosition > 0)
				{
					var listLevelTabStop = Twip.FromPoints(asposeParagraph.ListFormat.ListLevel.TabPosition);
					if (!tabStops.Contains(listLevelTabStop)) tabStops.Add(listLevelTabStop);
				}
				if (!tabStops.Contains(leftIndentTwip)) tabStops.Add(leftIndentTwip);
			}
			// A paragraph with no tab stops gets its left indent as the only stop, so the list
			// passed on is never empty; the list is then sorted by position.
			if (tabStops.Count == 0) tabStops.Add(leftIndentTwip);
			tabStops = tabStops.OrderBy(tabStop => tabStop.ToPoints()).ToList();
			return new ParagraphStyle(leftIndentTwip, rightIndentTwip, spacingBefore, spacingAfter, documentModelAlignment, firstLineIndentTwip, lineSpacing, defaultTabStop, tabStops, directionality);
		}

		internal static CharacterStyle ExtractCharacterStyle(this Run textRun)
		{
			var asposeFont = textRun.Font;
			// Both colors are passed as ARGB values, and each Derive result is reassigned so the
			// style is built up step by step.
			var textColor = Color.FromValue(asposeFont.Color.ToArgb());
			var highlightColor = Color.FromValue(asposeFont.HighlightColor.ToArgb());
			var size = asposeFont.Bidi ? asposeFont.SizeBi : asposeFont.Size;
			var documentModelCharacterStyle = new CharacterStyle(textRun.Document.ExtractFontFamily(asposeFont), FontSize.FromPoints(size)).Derive(textColor, highlightColor).Derive(asposeFont.ExtractFontStyle());
			// Every Aspose underline kind other than None, double or dotted included, maps to a
			// single underline.
			if (asposeFont.Underline != Aspose.Words.Underline.None) documentModelCharacterStyle = documentModelCharacterStyle.Derive(Underline.Single);
			if (asposeFont.StrikeThrough)
			{
				// Each TextEffects is built with the current style's other effect, so
				// strike-through and script are both kept when both apply.
				var strikeThroughTextEffects = new TextEffects(StrikeTrough.Single, documentModelCharacterStyle.Effects.Script);
				documentModelCharacterStyle = documentModelCharacterStyle.Derive(strikeThroughTextEffects);
			}
			if (asposeFont.Subscript || asposeFont.Superscript)
			{
				// When both flags are set, superscript wins.
				var scriptTextEffects = new TextEffects(documentModelCharacterStyle.Effects.StrikeTrough, asposeFont.Superscript ? Script.Super : Script.Sub);
				documentModelCharacterStyle = documentModelCharacterStyle.Derive(scriptTextEffects);
			}
			return documentModelCharacterStyle;
		}
		
		/// <summary>
		/// Upper-cases all of the text and splits it into runs wherever it switches between
		/// capitals and other characters. Runs that were capitals get the font size times 1.2 (10
		/// pt gives 12 pt), while the rest keep the given size, so lowercase letters show as
		/// smaller capitals. Only the last run carries the direction; earlier runs are emitted with
		/// none. Empty text emits one empty run in the plain style.
		/// </summary>
		internal static void EmitTextRunSmallCaps(this DocumentBuilder documentBuilder, CharacterStyle characterStyle, string text, Direction? direction = null)
		{
			var smallCapsCharacterStyle = characterStyle.Derive(FontSize.FromPoints(characterStyle.FontSize.Points * 1.2));
			var charBuilder = new StringBuilder();
			var chars = text.ToCharArray();
			var lastCharIsUpper = false;
			foreach (var c in chars)
			{
				// Only A to Z count as capitals, so digits, spaces, punctuation and accented
				// letters join the plain-size runs.
				var charIsUpper = c >= 'A' && c <= 'Z';
				if (charBuilder.Length > 0 && charIsUpper != lastCharIsUpper)
				{
					documentBuilder.EmitTextRun(lastCharIsUpper ? smallCapsCharacterStyle : characterStyle, charBuilder.ToString(), null);
					charBuilder.Clear();
				}
				lastCharIsUpper = charIsUpper;
				charBuilder.Append(c.ToString().ToUpper());
			}
			documentBuilder.EmitTextRun(lastCharIsUpper ? smallCapsCharacterStyle : characterStyle, charBuilder.ToString(), direction);
		}

		/// <summary>
		/// Shared logger, also used by ExtractFontFamily to report unknown font names.
		/// </summary>
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		internal static void ExpandOleObjects(this Document document)
		{
			// Only embedded OLE shapes are taken, and linked ones stay as they are. The list is a
			// snapshot, so removing shapes and inserting nodes below does not disturb the loop.
			var oleShapes = 
				document.GetChildNodes(NodeType.Shape, true)
					.ToArray().Cast<Shape>()
						.Select(shape => new { shape, oleFormat = shape.OleFormat })
						.Where(a => a.oleFormat != null && !a.oleFormat.IsLink)
						.Select(a => a.shape)
					.ToList();
			if (oleShapes.Count == 0) return;
			// Logs the Aspose.Words and Aspose.Cells assembly names before any object is expanded.
			Log.Trace($"{typeof (Document).Assembly}");
			Log.Trace($"{typeof (Cell).Assembly}");
			Log.Trace("Expanding OLE objects...");
			var oleShapeIndex = 0;
			foreach (var oleShape in oleShapes)
			{
				Log.Trace($"Processing OLE-Object {++oleShapeIndex}/{oleShapes.Count} created with '{oleShape.OleFormat.ProgId}'...");
				var tempFiles = new List<string>();
				try
				{
					var oleFormat = oleShape.OleFormat;
					// Taken before any import. Every node from the object is inserted before this
					// same sibling, which keeps the nodes in source order directly after the
					// shape's paragraph.
					var shapeParagraph = oleShape.ParentParagraph.NextSibling;
					// A ProgId ending in .12 selects the newer file format: Excel.Sheet.12 is
					// saved as .xlsx, Excel.Sheet.8 as .xls.
					var addressedBinaryVersion = (oleFormat.ProgId.EndsWith(".12") ? "x" : "");
					string originalFileName = null;
					NodeType importNodeType = NodeType.Any;
					if (oleFormat.ProgId.StartsWith("Excel.Sheet."))
					{
						importNodeType = NodeType.Table;
						var fileExtension = "xls" + addressedBinaryVersion;
						// Each temporary file gets a unique name and is recorded at once, so the
						// finally block deletes it even when a later step throws.
						originalFileName = Path.Combine(Path.GetTempPath(), "temp_ole_file_" + Guid.NewGuid().ToString("N") + "." + fileExtension);
						tempFiles.Add(originalFileName);
						oleFormat.Save(originalFileName);
						Workbook workbook;
						// The spreadsheet is loaded by Aspose.Cells and saved as HTML, which
						// Aspose.Words then loads; only the tables in that HTML are imported.
						using (var workbookStream = new FileStream(originalFileName, FileMode.Open)) workbook = new Workbook(workbookStream);
						workbook.Worksheets[0].Cells.SetColumnWidth(0, 20);
						var htmlOptions = new HtmlSaveOptions { ParseHtmlTagInCell = false };
						originalFileName += ".html";
						tempFiles.Add(originalFileName);
						workbook.Save(originalFileName, htmlOptions);
					}
					else if (oleFormat.ProgId.StartsWith("Word.Document."))
					{
						importNodeType = NodeType.Paragraph;
						var fileExtension = "doc" + addressedBinaryVersion;
						originalFileName = Path.Combine(Path.GetTempPath(), "temp_ole_file_" + Guid.NewGuid().ToString("N") + "." + fileExtension);
						tempFiles.Add(originalFileName);
						oleFormat.Save(originalFileName);
					}
					// Objects with any other ProgId stay in the document; continue still runs the
					// finally block.
					if (originalFileName == null) continue;
					var sourceDocument = new Document(originalFileName, new LoadOptions());
					// KeepSourceFormatting carries the object's own styles into the target
					// document.
					var nodeImporter = new NodeImporter(sourceDocument, document, ImportFormatMode.KeepSourceFormatting);
					// A Word document gives the block nodes of its section bodies, so headers, footers and
					// the paragraphs inside its tables are not inserted as body paragraphs.
					var nodesToImport = importNodeType == NodeType.Paragraph
						? sourceDocument.Sections.Cast<Section>().SelectMany(section => section.Body.GetChildNodes(NodeType.Any, false).ToArray())
						: sourceDocument.GetChildNodes(importNodeType, true).ToArray();
					foreach (Node oleDocumentNodeToImport in nodesToImport)
					{
						var importedNode = nodeImporter.ImportNode(oleDocumentNodeToImport, true);
						// Without a node after the shape's paragraph, the content is appended at the end.
						if (shapeParagraph != null)
							shapeParagraph.ParentNode.InsertBefore(importedNode, shapeParagraph);
						else
							oleShape.ParentParagraph.ParentNode.AppendChild(importedNode);
					}
					// The shape is removed only after all of its content has been inserted; if any
					// step throws, the shape stays and the error is logged.
					oleShape.Remove();
				}
				catch (Exception exception)
				{
					Log.Fatal($"Could not extract OLE object, exception {exception.GetType()}: {exception.Message}");
				}
				finally
				{
					foreach (var tempFile in tempFiles)
					{
						try { File.Delete(tempFile); }
						catch (Exception deleteException) { Log.Warn($"Could not delete temporary file {tempFile}: {deleteException.Message}"); }
					}
				}
			}
			Log.Trace("Updating table layout...");
			// Table layout update and cleanup run once, after every object has been processed.
			document.UpdateTableLayout();
			Log.Trace("Cleaning up document...");
			document.Cleanup();
		}
	}
}
