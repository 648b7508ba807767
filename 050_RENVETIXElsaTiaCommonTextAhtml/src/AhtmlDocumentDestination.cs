/*
 * Builds an HTML document with AngleSharp from the callbacks of a document generator.
 * StartDocument creates the head, the style element and the body. The paragraph, list, table,
 * hyperlink and run callbacks then append elements beneath whatever element is on top of a stack
 * of open elements. Every created element gets a numeric id from a running counter, and when a
 * translator is supplied, each text run, line break and paragraph marker is reported to it as an
 * element id plus a character offset. Style registrations collect CSS rules, which EndDocument
 * writes into the style element, and GetDocument hands over the finished document and resets the
 * destination through Dispose.
 */
using System.Globalization;
using AngleSharp;
using AngleSharp.Css;
using AngleSharp.Dom;
using AngleSharp.Io;
using AngleSharp.Html;
using AngleSharp.Html.Dom;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.Ahtml
{
	/// <summary>
	/// An <see cref="IDestination"/> that generates an in-memory AHTML (HTML for ATLAS.ti) document
	/// for Atext content.
	/// </summary>
	public sealed partial class AhtmlDocumentDestination : IDestination, IDisposable
	{
		/// <summary>
		/// Created by StartDocument and null after Dispose or GetDocument, so the callbacks and
		/// SaveDocument(Stream) only work between StartDocument and those calls.
		/// </summary>
		private IHtmlDocument Document;
		private IElement Style;
		/// <summary>
		/// The top entry is the parent of every new element; the body is pushed first, and the
		/// pushes of each Start callback are matched by pops in its End callback.
		/// </summary>
		private readonly Stack<IElement> ElementStack = new();
		private readonly List<string> StyleRules = new();
		/// <summary>
		/// Pre-incremented in CreateChildElement, so the first created element gets id 1 while the
		/// body keeps its fixed id "0"; Dispose resets it to 0.
		/// </summary>
		private int LastElementId;
		private readonly AhtmlDocumentDestinationParameters Parameters;
		private readonly AtextToAhtmlTranslator? AtextToAhtmlTranslator;
		/// <summary>
		/// The paragraph element opened most recently, used to place a next-paragraph run at the
		/// end of that paragraph.
		/// </summary>
		private IElement? CurrentParagraphElement;
		private bool IsInParagraph;
		/// <summary>
		/// Kept until EndHyperlink, so a link that spans several paragraphs gets a separate anchor
		/// reopened at the start of each of them.
		/// </summary>
		private IHyperlinkStart? CurrentHyperlink;
		/// <summary>
		/// Non-null while a list element sits on the stack beneath the list items; CloseCurrentList
		/// pops it.
		/// </summary>
		private OpenListInformation? CurrentList;
		/// <summary>
		/// Filled only in embedded-style mode; Dictionary.Add throws if the same character style id
		/// is registered twice.
		/// </summary>
		private readonly Dictionary<int, string> EmbeddedCharacterStyles = new();
		/// <summary>
		/// Run id of the last next-paragraph run, or -1 before any has been seen; it is not reset
		/// after use.
		/// </summary>
		private int LastNextParagraphRunId = -1;

		public AhtmlDocumentDestination(
			AhtmlDocumentDestinationParameters parameters = default,
			AtextToAhtmlTranslator? atextToAhtmlTranslator = null)
		{
			Parameters = parameters;
			AtextToAhtmlTranslator = atextToAhtmlTranslator;
		}

		/// <summary>
		/// Returns the complete AHTML document.
		/// </summary>
		public IHtmlDocument GetDocument()
		{
			// The document is detached before Dispose so that it is not disposed; the caller owns
			// it from here on, and this destination holds no document until StartDocument runs
			// again.
			var document = Document;
			Document = null!;
			Dispose();
			return document;
		}

		/// <summary>
		/// Saves the document to the given stream.
		/// </summary>
		/// <param name="document">The AHTML document to save</param>
		/// <param name="stream">The stream to which to write the HTML markup.</param>
		public static void SaveDocument(AngleSharp.Dom.IDocument? document, Stream stream)
		{
			Contract.RequiresNotNull(stream, nameof(stream));
			if (document == null)
			{
				return;
			}
			using TextWriter writer = new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true);
			document.ToHtml(writer, HtmlMarkupFormatter.Instance);
		}

		/// <summary>
		/// Saves the document to the given stream.
		/// </summary>
		/// <param name="stream">The stream to which to write the HTML markup.</param>
		public void SaveDocument(Stream stream)
		{
			// Writes nothing after GetDocument or Dispose, because Document is null then.
			SaveDocument(Document, stream);
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}

		void IDestination.StartDocument(Text.Generation.IDocument document)
		{
			// Disposes any previous document and clears the id counter and collected styles, so
			// the same instance can be reused.
			Dispose();
			Document = Utilities.CreateDocument();

			var meta = (IHtmlMetaElement)Document.CreateElement(TagNames.Meta);
			meta.Charset = "utf-8";
			Document.Head.AppendChild(meta);
			Document.Title = "AHTML 2.1 Document";

			Style = Document.CreateElement(TagNames.Style);
			Style.SetAttribute(AttributeNames.Type, MimeTypeNames.Css);
			Document.Head.AppendChild(Style);

			// The body is not created through CreateChildElement, so its id is set here by hand,
			// outside the counter's range.
			Document.Body.Id = "0";
			Document.Body.SetAttribute(AttributeNames.Style, "white-space:pre-wrap");
			ElementStack.Push(Document.Body);
		}

		void IDestination.EndDocument(Text.Generation.IDocument document)
		{
			// A list still open at the end would otherwise be left on the stack without being
			// closed.
			CloseCurrentList();

			// Rules are concatenated in registration order, after a leading newline, into a single
			// text node of the style element.
			var buffer = new System.Text.StringBuilder();
			buffer.Append("\n");
			foreach (var styleRule in StyleRules)
			{
				buffer.Append(styleRule);
			}
			Style.TextContent = buffer.ToString();
			ElementStack.Clear();

			if (AtextToAhtmlTranslator != null)
			{
				// The translator receives the finished document after all locations have been
				// stored during the callbacks.
				AtextToAhtmlTranslator.HtmlDocument = Document;
			}
		}

		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
		{
			// Each paragraph style id yields three rules, for the paragraph ("ps"), list ("ls")
			// and list item ("lis") classes, because StartListParagraph uses the same id for all
			// three element kinds.
			StyleRules.Add(paragraphStyle.CreateParagraphCssRule(ClassNameForParagraphStyle(paragraphStyleId)));
			StyleRules.Add(paragraphStyle.CreateListCssRule(ClassNameForListStyle(paragraphStyleId)));
			StyleRules.Add(paragraphStyle.CreateListItemCssRule(ClassNameForListItemStyle(paragraphStyleId)));
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
			// EmitTextChunk checks the same flag to decide whether a span reads this dictionary or
			// gets a class name, so the flag must not change between registration and emission.
			if (Parameters.OutputEmbeddedCharacterStyles)
			{
				EmbeddedCharacterStyles.Add(characterStyleId, characterStyle.CreateEmbeddedStyle());
			}
			else
			{
				StyleRules.Add(characterStyle.CreateCssRule(ClassNameForCharacterStyle(characterStyleId)));
			}
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
			StyleRules.Add(tableStyle.CreateCssRule(ClassNameForTableStyle(tableStyleId)));
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
			StyleRules.Add(tableCellStyle.CreateCssRule(ClassNameForTableCellStyle(tableCellStyleId)));
		}

		void IDestination.StartParagraph(IParagraph paragraph)
		{
			// A plain paragraph ends any open list, so the list element is popped before the
			// paragraph is appended to its parent.
			CloseCurrentList();
			// Title and Heading1 share h1, and Subtitle and Heading2 share h2; any intent not
			// listed falls back to p.
			var tag = paragraph.ParagraphStyle.SemanticIntent switch
			{
				SemanticIntent.Title or SemanticIntent.Heading1 => TagNames.H1,
				SemanticIntent.Subtitle or SemanticIntent.Heading2 => TagNames.H2,
				SemanticIntent.Heading3 => TagNames.H3,
				SemanticIntent.Heading4 => TagNames.H4,
				SemanticIntent.Heading5 => TagNames.H5,
				SemanticIntent.Heading6 => TagNames.H6,
				SemanticIntent.Quote => TagNames.BlockQuote,
				// ReSharper disable once RedundantCaseLabel
				SemanticIntent.Body or SemanticIntent.Emphasis => TagNames.P,
				_ => TagNames.P
			};
			var se = (IHtmlElement)CreateAndPushChildElement(tag);
			StoreHtmlParagraphLocation(se);
			se.ClassName = ClassNameForParagraphStyle(paragraph.ParagraphStyleId);
			IsInParagraph = true;
			// Reopens the anchor of a hyperlink that began in an earlier paragraph or between
			// paragraphs.
			StartDeferredHyperlink();
		}

		void IDestination.EndParagraph(IParagraph paragraph)
		{
			EndDeferredHyperlink();
			// Pops only the paragraph element; an anchor on top of it has already been closed by
			// EndDeferredHyperlink.
			EndParagraphOrTableCell(1);
			IsInParagraph = false;
		}

		private void StoreHtmlParagraphLocation(IElement paragraphElement)
		{
			// Store the new paragraph element
			CurrentParagraphElement = paragraphElement;
			// Update the HTML location for the paragraph marker
			if (LastNextParagraphRunId > -1 && int.TryParse(CurrentParagraphElement.Id, out var paragraphElementId))
			{
				// EmitNextParagraphRun already placed this run id at the end of the previous
				// paragraph; here the same id is also reported at the start of the new paragraph
				// element.
				AtextToAhtmlTranslator?.StoreHtmlLocation(LastNextParagraphRunId, new HtmlLocation(paragraphElementId, ElementLocation.Start), false);
			}
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			// The paragraph joins the open list when it continues it; otherwise that list is closed
			// and a new one is opened with this paragraph's marker.
			switch (paragraph.ListItem)
			{
				// A continuation reuses the list element on the stack and falls through to the
				// list item; otherwise StartNewList pops the old list first. Example: after an
				// ordered item with value 3, an item with value 4 and the same styles continues
				// the list, while value 6 opens a new ol with start 6. Item types other than these
				// two open no list.
				case OrderedListItem orderedListItem when !CanContinueCurrentList(paragraph, orderedListItem):
					StartNewList(paragraph, orderedListItem);
					var orderedList = (IHtmlOrderedListElement)CreateAndPushChildElement(TagNames.Ol);
					orderedList.Start = orderedListItem.Value;
					var type = OrderedListTypeAttribute(orderedListItem.Style);
					if (type != null)
					{
						orderedList.SetAttribute(AttributeNames.Type, type);
					}
					SetListClassAndStyle(orderedList, paragraph);
					break;
				case UnorderedListItem unorderedListItem when !CanContinueCurrentList(paragraph, unorderedListItem):
					StartNewList(paragraph, unorderedListItem);
					SetListClassAndStyle(CreateAndPushChildElement(TagNames.Ul), paragraph);
					break;
			}
			// After this method the stack holds list, li and p, plus an anchor if a hyperlink is
			// current; EndListParagraph pops p and li and leaves the list open for the next item.
			var listItem = CreateAndPushChildElement(TagNames.Li);
			listItem.ClassName = ClassNameForListItemStyle(paragraph.ParagraphStyleId);
			var se = (IHtmlElement)CreateAndPushChildElement(TagNames.P);
			StoreHtmlParagraphLocation(se);
			se.ClassName = ClassNameForParagraphStyle(paragraph.ParagraphStyleId);
			IsInParagraph = true;
			StartDeferredHyperlink();
		}

		private static void SetListClassAndStyle(IElement listElement, IListParagraph paragraph)
		{
			listElement.ClassName = ClassNameForListStyle(paragraph.ParagraphStyleId);
			var style = paragraph.GetListStyle();
			if (!string.IsNullOrEmpty(style))
			{
				listElement.SetAttribute(AttributeNames.Style, style);
			}
		}

		/// <summary>
		/// The HTML type of an ordered list ("1", "a", "A", "i", "I"); numbers with a leading zero
		/// have none.
		/// </summary>
		private static string? OrderedListTypeAttribute(OrderedListStyle style)
		{
			switch (style)
			{
				case OrderedListStyle.Number: return "1";
				case OrderedListStyle.LowerAlpha: return "a";
				case OrderedListStyle.UpperAlpha: return "A";
				case OrderedListStyle.LowerRoman: return "i";
				case OrderedListStyle.UpperRoman: return "I";
				default: return null;
			}
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
			EndDeferredHyperlink();
			// Pops the paragraph and its list item; the list element stays until a plain
			// paragraph, a table, a cell end or the document end closes it.
			EndParagraphOrTableCell(2);
			IsInParagraph = false;
		}

		/// <summary>
		/// Places the marker that ends a paragraph at the end of the paragraph element opened last;
		/// that element's id is parsed back from its id attribute.
		/// </summary>
		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			// Store the HTML location for the upcoming next-paragraph run ID.
			if (CurrentParagraphElement != null && int.TryParse(CurrentParagraphElement.Id, out var paragraphElementId))
			{
				// Assign preceding element to all non-text elements
				AtextToAhtmlTranslator?.StoreHtmlLocation(nextParagraphRun.RunId, new HtmlLocation(paragraphElementId, ElementLocation.End), false);
			}
			// Remembered so that StoreHtmlParagraphLocation can also place this run at the start
			// of the following paragraph.
			LastNextParagraphRunId = nextParagraphRun.RunId;
		}

		void IDestination.StartTable(ITable table)
		{
			CloseCurrentList();
			var tableElement = (IHtmlTableElement)CreateAndPushChildElement(TagNames.Table);
			tableElement.ClassName = ClassNameForTableStyle(table.TableStyleId);
			// The width is the sum of the column widths in points, formatted with the invariant
			// culture; for example, columns of 100 and 50.5 points give width:150.5pt.
			var tableWidth = table.ColumnDefinitions.Sum(col => col.Width.ToPoints());
			var tableStyle = string.Format(CultureInfo.InvariantCulture, "table-layout:fixed; word-wrap:break-word; border-collapse:collapse; width:{0}pt", tableWidth);
			tableElement.SetAttribute(AttributeNames.Style, tableStyle);

			// The colgroup is pushed only so that the col elements below are appended into it; it
			// is popped once they exist.
			CreateAndPushChildElement(TagNames.Colgroup);
			foreach (var columnWidth in table.ColumnDefinitions)
			{
				// No run id is passed, so the cols get ids but no location is reported for them.
				var col = (IHtmlTableColumnElement)CreateChildElement(TagNames.Col, textOffset: 0);
				tableStyle = string.Format(CultureInfo.InvariantCulture, "width:{0}pt", columnWidth.Width.ToPoints());
				col.SetAttribute(AttributeNames.Style, tableStyle);
			}

			ElementStack.Pop(); // Don't keep colGroup as the top element
			// This leaves table and tbody on the stack, and EndTable pops tbody first and then
			// table.
			CreateAndPushChildElement(TagNames.Tbody); // Use a body group after column group
		}

		void IDestination.EndTable(ITable table)
		{
			ElementStack.Pop();
			ElementStack.Pop();
		}

		void IDestination.StartTableRow(ITableRow row)
		{
			CreateAndPushChildElement(TagNames.Tr);
		}

		void IDestination.EndTableRow(ITableRow row)
		{
			// Merged and skipped cells create no td, so a row can end without element children.
			var trElement = (IHtmlTableRowElement)ElementStack.Pop();
			if (trElement.FirstElementChild == null)
			{
				// Remove empty TR, which might have resulted from skipped-merged cells.
				trElement.Remove();
			}
		}

		void IDestination.StartTableCell(ITableCell cell)
		{
			// Paragraphs in the cell are appended to this td; EndTableCell pops it through
			// EndParagraphOrTableCell, which also gives an empty cell a br.
			var tdElement = (IHtmlTableCellElement)CreateAndPushChildElement(TagNames.Td);
			tdElement.ClassName = ClassNameForTableCellStyle(cell.TableCellStyleId);
			tdElement.ColumnSpan = cell.ColumnSpan;
			tdElement.RowSpan = cell.RowSpan;
		}

		void IDestination.EndTableCell(ITableCell cell)
		{
			EndParagraphOrTableCell(1);
			CloseCurrentList();
		}

		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
		}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			var currentRun = text;
			// Each line break in the run becomes a br and each stretch between breaks becomes a
			// span, both reported at their offset in the run's text. Example: "ab\r\ncd" gives
			// span "ab" at 0, a br at 2 and span "cd" at 4.
			SplitLines(
				text.Text,
				offset => CreateChildElement(TagNames.Br, currentRun.RunId, offset),
				(textString, offset) => EmitTextChunk(currentRun, textString, offset));
		}

		void IDestination.EmitImage(IImageRun image)
		{
			// Offset 0 is passed because the whole image run maps to this one element.
			var imageElement = (IHtmlImageElement)CreateChildElement(TagNames.Img, image.RunId, 0);
			// Sizes are converted to pixels and rounded before they are truncated to int.
			imageElement.DisplayWidth = (int)image.Width.ToPixels().Round();
			imageElement.DisplayHeight = (int)image.Height.ToPixels().Round();

			// A configured converter may replace the image data; without one, the run's own data
			// is used.
			var imageData = Parameters.ImageDestinationConverter?.ConvertImageData(image) ?? image.ImageData;
			// Do not use convert.ImageType below, else CLR callers might throw NullReferenceException
			if (imageData.Url != null)
			{
				// A URL takes precedence over inline data; URLs that ImageUrl recognises are
				// mapped to a local path, and all others are written as absolute URIs.
				imageElement.Source = ImageUrl.IsAtlastiImage(imageData.Url)
					? ImageUrl.AtlastiImageLocalPath(imageData.Url)
					: imageData.Url.AbsoluteUri;
				return;
			}

			string? mediaType = null;
			// Only JPEG and PNG are inlined as base64 data URIs; other types leave the img without
			// a src.
			switch (image.ImageType)
			{
				case ImageType.Jpeg:
					mediaType = "jpeg";
					break;
				case ImageType.Png:
					mediaType = "png";
					break;
			}
			if (mediaType != null)
			{
				using Stream data = imageData.GetData();
				// No AttributeNames for src and base64
				var source = string.Format("data:image/{0};base64,{1}", mediaType, Convert.ToBase64String(data.ReadToEnd()));
				imageElement.Source = source;
			}
		}

		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			CurrentHyperlink = hyperlink;
			// Outside a paragraph the anchor is not opened here; the next StartParagraph or
			// StartListParagraph opens it.
			if (IsInParagraph)
			{
				// That is, don't defer if hyperlink follows a NextParagraphRun (see also EndHyperlink)
				StartDeferredHyperlink();
			}
		}

		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
			// Closes the anchor only if it is the top element; the hyperlink is forgotten in
			// either case.
			EndDeferredHyperlink();
			CurrentHyperlink = null;
		}

		/// <summary>
		/// Opens the anchor of the current hyperlink inside the open paragraph; without a current
		/// hyperlink nothing is opened.
		/// </summary>
		private void StartDeferredHyperlink()
		{
			if (CurrentHyperlink == null)
			{
				return;
			}
			var anchor = (IHtmlAnchorElement)CreateAndPushChildElement(TagNames.A);
			anchor.Href = CurrentHyperlink.Href;
		}

		private void EndDeferredHyperlink()
		{
			if (ElementStack.Peek() is not IHtmlAnchorElement)
			{
				// A marker may close a zero-length hyperlink
				return;
			}
			var element = ElementStack.Pop();
			// Make hyperlink look and feel like the child element(s)
			if (string.IsNullOrEmpty(element.ClassName) && element.Children.Length > 0)
			{
				// An anchor without a class copies the class and style attribute of its first
				// child element, usually a run span, so the link text keeps the run's formatting;
				// a missing style becomes an empty attribute.
				element.ClassName = element.Children[0].ClassName ?? string.Empty;
				element.SetAttribute(AttributeNames.Style, element.Children[0].GetAttribute(AttributeNames.Style) ?? string.Empty);
			}
		}

		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
		}

		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
		}

		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
		}

		public void Dispose()
		{
			Style = null!;
			// The element stack and the list and hyperlink fields are left as they are;
			// EndDocument clears the stack.
			Document?.Dispose();
			Document = null!;
			LastElementId = 0;
			StyleRules.Clear();
			EmbeddedCharacterStyles.Clear();
		}

		private IElement CreateChildElement(string name, int currentRunId = -1, int textOffset = 0)
		{
			// Ids are taken even for elements without a run, so ids increase in creation order but
			// are not contiguous per run.
			var nextElementId = ++LastElementId;
			var element = Document.CreateElement(name);
			// A run id of -1 means no run, so table structure and filler br elements are not
			// reported to the translator.
			if (currentRunId > -1)
			{
				// Line breaks are flagged so the translator can tell them apart from text spans of
				// the same run.
				var isBreakInLine = name == TagNames.Br;
				AtextToAhtmlTranslator?.StoreHtmlLocation(currentRunId, new HtmlLocation(nextElementId, textOffset), isBreakInLine);
			}
			element.Id = nextElementId.ToString(CultureInfo.InvariantCulture);
			// The element is appended to the top of the stack but not pushed;
			// CreateAndPushChildElement pushes it as well.
			ElementStack.Peek().AppendChild(element);
			return element;
		}

		private IElement CreateAndPushChildElement(string name)
		{
			var element = CreateChildElement(name);
			ElementStack.Push(element);
			return element;
		}

		// See\ http://www.unicode.org/versions/Unicode15.0.0/ch05.pdf, table 5-1
		private static readonly char[] NewLineCharacters = { '\u2028', '\n', '\r', '\u2029', (char)0x0C };

		/// <summary>
		/// Calls textAction for each non-empty stretch between breaks, with its start index, and
		/// newLineAction with the index of each break. Line separator, line feed, carriage return,
		/// paragraph separator and form feed each count as a break, and CR followed by LF counts as
		/// one.
		/// </summary>
		private static void SplitLines(string text, Action<int> newLineAction, Action<string, int> textAction)
		{
			// Null or empty text produces no callbacks.
			if (text == null || text.Length == 0)
			{
				return;
			}
			var start = 0; // index (UTF-16 encoding units, char) into text
			// The loop ends when start reaches the length, so a trailing break leaves no empty
			// chunk.
			while (start >= 0 && start < text.Length)
			{
				var nextBreakPosition = text.IndexOfAny(NewLineCharacters, start);
				if (nextBreakPosition == -1)
				{
					// No more new lines
					if (start == 0)
					{
						// New line not found; emit string in one chunk
						textAction(text, start);
					}
					else
					{
						// New line not found after position 'start'; emit substring
						textAction(text[start..], start);
					}
					return;
				}
				// Consecutive breaks produce no empty chunk; for example, "a\n\nb" gives text at
				// 0, breaks at 1 and 2, and text at 3.
				if (nextBreakPosition > start)
				{
					// Emit any leading text
					textAction(text[start..nextBreakPosition], start);
				}
				newLineAction(nextBreakPosition);
				// For CR LF the break is reported at the index of the CR, and the LF is skipped.
				if (text[nextBreakPosition] == '\r' && text.Length > nextBreakPosition + 1 && text[nextBreakPosition + 1] == '\n')
				{
					nextBreakPosition += 1; // Skip \n
				}
				// Set 'start' for next round
				start = nextBreakPosition + 1;
			}
		}

		private void EmitTextChunk(ITextRun run, string text, int textOffset)
		{
			var spanElement = (IHtmlSpanElement)CreateChildElement(TagNames.Span, run.RunId, textOffset);
			if (Parameters.OutputEmbeddedCharacterStyles)
			{
				// The dictionary indexer throws KeyNotFoundException if the run's character style
				// was not registered in embedded mode.
				spanElement.SetAttribute(AttributeNames.Style, EmbeddedCharacterStyles[run.CharacterStyleId]);
			}
			else
			{
				spanElement.ClassName = ClassNameForCharacterStyle(run.CharacterStyleId);
			}
			// Each span carries the run's language tag and text direction.
			spanElement.Language = run.Language.ToIetfTag();
			spanElement.Direction = run.IsRightToLeft ? CssKeywords.Rtl : CssKeywords.Ltr;
			spanElement.TextContent = text; // XHtmlDocument.TextContent applies VT escaping
		}

		/// <summary>
		/// The prefixes "ps", "ls", "lis", "cs", "ts" and "tcs" keep the class names of different
		/// style kinds apart; for example, id 3 gives "ps3" and "lis3". Registration and element
		/// creation must use the same helper.
		/// </summary>
		private static string ClassNameForParagraphStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "ps{0}", id);
		}

		private static string ClassNameForListStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "ls{0}", id);
		}

		private static string ClassNameForListItemStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "lis{0}", id);
		}

		private static string ClassNameForCharacterStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "cs{0}", id);
		}

		private static string ClassNameForTableStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "ts{0}", id);
		}

		private static string ClassNameForTableCellStyle(int id)
		{
			return string.Format(CultureInfo.InvariantCulture, "tcs{0}", id);
		}

		/// <summary>
		/// Called with 1 for paragraphs and cells and with 2 for list paragraphs; the first pop
		/// removes the top element after cleanup, and the others pop the elements that enclose it.
		/// </summary>
		private void EndParagraphOrTableCell(int itemsToPop)
		{
			// Remove any stray <break.row/> empty elements
			int removedBreakRowElementsCount = 0;
			var element = ElementStack.Peek();
			// Trailing br children are stripped and counted, so line breaks at the end of a
			// paragraph do not become empty lines inside it.
			while (element.Children.Length > 0 &&
				element.Children[^1] is IHtmlBreakRowElement breakRowElement)
			{
				element.RemoveChild(breakRowElement);
				removedBreakRowElementsCount++;
			}

			// HasChildNodes also counts text nodes. If the element was emptied entirely, one
			// removed br is put back as its content and the count drops by one; an element that
			// was empty from the start gives -1 and no extra paragraphs.
			if (!element.HasChildNodes)
			{
				// Empty <p> or <td> element - embed an empty line
				CreateChildElement(TagNames.Br);
				removedBreakRowElementsCount--;
			}
			ElementStack.Pop();

			// Generate empty AHTML paragraphs (<p><br/><p>) from stray <break row/> elements
			for (int i = 0; i < removedBreakRowElementsCount; i++)
			{
				// Each remaining removed br becomes a sibling <p><br></p> appended to the element
				// that was beneath the closed one. For example, a paragraph ending in a span and
				// two br is followed by two empty paragraphs; for a list paragraph they go inside
				// the li.
				CreateAndPushChildElement(TagNames.P);
				CreateChildElement(TagNames.Br);
				ElementStack.Pop();
			}

			for (var i = 1; i < itemsToPop; ++i)
			{
				ElementStack.Pop();
			}
		}

		private void CloseCurrentList()
		{
			if (CurrentList == null)
			{
				return;
			}
			// Relies on the list element being on top, which holds between list paragraphs because
			// EndListParagraph leaves exactly the list element there.
			ElementStack.Pop();
			CurrentList = null;
		}

		/// <summary>
		/// Without an open list, no item can continue one.
		/// </summary>
		private bool CanContinueCurrentList(IListParagraph paragraph, UnorderedListItem listItem)
		{
			if (CurrentList == null)
			{
				return false;
			}
			return CurrentList.CanContinueCurrentList(paragraph, listItem);
		}

		private bool CanContinueCurrentList(IListParagraph paragraph, OrderedListItem listItem)
		{
			if (CurrentList == null)
			{
				return false;
			}
			return CurrentList.CanContinueCurrentList(paragraph, listItem);
		}

		private void StartNewList(IListParagraph paragraph, UnorderedListItem listItem)
		{
			CloseCurrentList();
			CurrentList = new OpenUnorderedListInformation(paragraph, listItem);
		}

		private void StartNewList(IListParagraph paragraph, OrderedListItem listItem)
		{
			CloseCurrentList();
			CurrentList = new OpenOrderedListInformation(paragraph, listItem);
		}

		/// <summary>
		/// Records the styles of the list's first item; an item continues the list only if its
		/// paragraph style id and the character style id of its marker text both match.
		/// </summary>
		private abstract class OpenListInformation
		{
			private readonly int ParagraphStyleId;
			private readonly int CharacterStyleId;

			public OpenListInformation(IListParagraph paragraph)
			{
				ParagraphStyleId = paragraph.ParagraphStyleId;
				CharacterStyleId = paragraph.ListItemText.CharacterStyleId;
			}

			protected bool CanContinueCurrentList(IListParagraph paragraph)
			{
				return ParagraphStyleId == paragraph.ParagraphStyleId &&
					CharacterStyleId == paragraph.ListItemText.CharacterStyleId;
			}

			public abstract bool CanContinueCurrentList(IListParagraph paragraph, UnorderedListItem listItem);

			public abstract bool CanContinueCurrentList(IListParagraph paragraph, OrderedListItem listItem);
		}

		private class OpenUnorderedListInformation : OpenListInformation
		{
			private readonly string Text;

			public OpenUnorderedListInformation(IListParagraph paragraph, UnorderedListItem listItem)
				: base(paragraph)
			{
				Text = listItem.Text;
			}

			/// <summary>
			/// Bullet lists additionally require the same marker text.
			/// </summary>
			public override bool CanContinueCurrentList(IListParagraph paragraph, UnorderedListItem listItem)
			{
				if (!CanContinueCurrentList(paragraph))
				{
					return false;
				}
				return Text == listItem.Text;
			}

			/// <summary>
			/// An ordered item never continues a bullet list, and a bullet item never continues an
			/// ordered one.
			/// </summary>
			public override bool CanContinueCurrentList(IListParagraph paragraph, OrderedListItem listItem)
			{
				return false;
			}
		}

		private class OpenOrderedListInformation : OpenListInformation
		{
			private readonly OrderedListStyle Style;
			private int CurrentValue;

			public OpenOrderedListInformation(IListParagraph paragraph, OrderedListItem listItem)
				: base(paragraph)
			{
				Style = listItem.Style;
				CurrentValue = listItem.Value;
			}

			public override bool CanContinueCurrentList(IListParagraph paragraph, UnorderedListItem listItem)
			{
				return false;
			}

			/// <summary>
			/// Ordered items also need the same numbering style and a value one above the previous
			/// item. CurrentValue advances on every check that passes the style tests, including a
			/// failed one, after which StartNewList replaces this object.
			/// </summary>
			public override bool CanContinueCurrentList(IListParagraph paragraph, OrderedListItem listItem)
			{
				if (!CanContinueCurrentList(paragraph))
				{
					return false;
				}
				if (Style != listItem.Style)
				{
					return false;
				}
				++CurrentValue;
				return CurrentValue == listItem.Value;
			}
		}
	}
}
