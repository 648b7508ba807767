/*
 * Serializes a generated document into one XML stream by answering the destination callbacks. Each
 * section (paragraph, character, table and cell styles, content, hyperlinks, bookmark ranges) is
 * written as its callbacks arrive into its own fragment writer backed by a StringBuilder, so
 * interleaved callbacks never disturb each other. On EndDocument the fragment writers are closed
 * and their text is spliced raw into the caller's writer under a Document root, after a Meta
 * element, with content last. The caller's writer is closed at that point, so an instance serves
 * exactly one document.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Internal;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class XmlDocumentDestination : IDestination
	{
		/// <summary>
		/// Computed once per process from this assembly's name and version and the OS version;
		/// written as the creator attribute of the root element.
		/// </summary>
		public static readonly string CreatorString = string.Format("ATLAS.ti - {0} v{1} ({2})".NlsNeutral(), typeof(XmlDocumentDestination).Assembly.GetName().Name, typeof(XmlDocumentDestination).Assembly.GetName().Version, Environment.OSVersion.Version);

		/// <summary>
		/// Each section is a writer and buffer pair: the writer appends into its buffer, and the
		/// buffer is only complete once that writer has been closed in GenerateXml.
		/// </summary>
		private readonly XmlWriter ParagraphStyles;
		private readonly StringBuilder ParagraphStylesBuffer;

		private readonly XmlWriter CharacterStyles;
		private readonly StringBuilder CharacterStylesBuffer;

		private readonly XmlWriter TableStyles;
		private readonly StringBuilder TableStylesBuffer;

		private readonly XmlWriter TableCellStyles;
		private readonly StringBuilder TableCellStylesBuffer;

		private readonly XmlWriter Content;
		private readonly StringBuilder ContentBuffer;

		private readonly XmlWriter Hyperlinks;
		private readonly StringBuilder HyperlinksBuffer;

		private readonly XmlWriter BookmarkRanges;
		private readonly StringBuilder BookmarkRangesBuffer;

		/// <summary>
		/// Caller-supplied target that receives the assembled document; GenerateXml closes it.
		/// </summary>
		private readonly XmlWriter Writer;

		/// <summary>
		/// A default struct leaves ImageDestinationConverter null, so images are written from their
		/// own data.
		/// </summary>
		private readonly XmlDocumentDestinationParameters Parameters;

		/// <summary>
		/// Set in StartDocument; GenerateXml reads the version from the document passed to
		/// EndDocument instead of from this property.
		/// </summary>
		public Guid VersionId { get; private set; }

		/// <summary>
		/// Every section writer already has its root element open when construction finishes, so
		/// any callback can append straight away.
		/// </summary>
		public XmlDocumentDestination(XmlWriter writer, XmlDocumentDestinationParameters parameters = default)
		{
			Contract.RequiresNotNull(writer, "writer");
			Writer = writer;
			Parameters = parameters;

			ParagraphStyles = CreateWriter("ParagraphStyles", out ParagraphStylesBuffer);
			CharacterStyles = CreateWriter("CharacterStyles", out CharacterStylesBuffer);
			TableStyles = CreateWriter("TableStyles", out TableStylesBuffer);
			TableCellStyles = CreateWriter("TableCellStyles", out TableCellStylesBuffer);
			Content = CreateWriter("Content", out ContentBuffer);
			Hyperlinks = CreateWriter("Hyperlinks", out HyperlinksBuffer);
			BookmarkRanges = CreateWriter("BookmarkRanges", out BookmarkRangesBuffer);
		}

		/// <summary>
		/// Fragment conformance with no declaration lets the buffer hold a bare element that can be
		/// pasted into another document. The root is opened here, and WriteEndDocumentOnClose makes
		/// Close write its end tag along with any nested elements still open. CheckCharacters is
		/// off, so characters not allowed in XML are not rejected.
		/// </summary>
		private static XmlWriter CreateWriter(string name, out StringBuilder buffer)
		{
			var settings = new XmlWriterSettings
			{
				CheckCharacters = false,
				ConformanceLevel = ConformanceLevel.Fragment,
				Encoding = Encoding.UTF8,
				Indent = true,
				IndentChars = "    ".NlsNeutral(),
				NewLineChars = "\n",
				NewLineOnAttributes = false,
				OmitXmlDeclaration = true,
				WriteEndDocumentOnClose = true,
			};

			buffer = new StringBuilder();
			var writer = XmlWriter.Create(buffer, settings);

			writer.WriteStartElement(name);

			return writer;
		}

		/// <summary>
		/// The order matters: the section writers must be closed first so that their pending output
		/// and closing tags reach the buffers before the buffers are read.
		/// </summary>
		private void GenerateXml(IDocument document)
		{
			// Close all the nested writers.

			ParagraphStyles.Close();
			CharacterStyles.Close();
			TableStyles.Close();
			TableCellStyles.Close();
			Content.Close();
			Hyperlinks.Close();
			BookmarkRanges.Close();

			// Write the final document.

			Writer.WriteStartDocument();

			// The namespace is given without a prefix, so it becomes the default namespace, and
			// the unprefixed elements in the raw fragments below fall inside it.
			Writer.WriteStartElement("Document", XmlDocumentConstants.XmlSchemaUri);
			Writer.WriteAttribute("id", 0);
			Writer.WriteAttribute("version", XmlConvert.ToString(document.VersionId));
			Writer.WriteAttribute("creator", CreatorString);

			Writer.WriteStartElement("Meta");

			// Each metadata pair becomes an Info element, with the key in the name attribute and
			// the value as escaped text.
			foreach (var kvp in document.MetaInformation)
			{
				Writer.WriteStartElement("Info");
				Writer.WriteAttribute("name", kvp.Key);
				Writer.WriteString(kvp.Value);
				Writer.WriteEndElement();
			}

			Writer.WriteEndElement();

			// Raw writes bypass the writer's own indentation, so explicit newlines keep each
			// section on its own lines.
			Writer.WriteRaw("\n");

			// Because we're not serializing the actual structure but rather pieces of it (using custom string builders),
			// we have there little replacement pieces of XML here manually.

			Writer.WriteRaw(ParagraphStylesBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(CharacterStylesBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(TableStylesBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(TableCellStylesBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(HyperlinksBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(BookmarkRangesBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteRaw(ContentBuffer.ToString());

			Writer.WriteRaw("\n");

			Writer.WriteEndElement();

			// Closes the Document element before the caller's writer is closed; nothing can be
			// written to that writer afterwards.
			Writer.WriteEndDocument();

			Writer.Close();
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}

		/// <summary>
		/// Only records the version; no output is produced until EndDocument.
		/// </summary>
		void IDestination.StartDocument(IDocument document)
		{
			VersionId = document.VersionId;
		}

		/// <summary>
		/// All output to the caller's writer happens here, in a single pass.
		/// </summary>
		void IDestination.EndDocument(IDocument document)
		{
			GenerateXml(document);
		}

		/// <summary>
		/// One element per registration is appended in call order. The id attribute is the number
		/// that paragraphs later cite in their style attribute.
		/// </summary>
		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
		{
			ParagraphStyles.WriteStartElement("ParagraphStyle");
			ParagraphStyles.WriteAttribute("id", paragraphStyleId);
			ParagraphStyles.WriteAttribute("spacingBefore", paragraphStyle.SpacingBefore);
			ParagraphStyles.WriteAttribute("spacingAfter", paragraphStyle.SpacingAfter);
			ParagraphStyles.WriteAttribute("leftIndent", paragraphStyle.LeftIndent);
			ParagraphStyles.WriteAttribute("rightIndent", paragraphStyle.RightIndent);
			ParagraphStyles.WriteAttribute("firstLineIndent", paragraphStyle.FirstLineIndent);
			ParagraphStyles.WriteAttribute("alignment", paragraphStyle.Alignment);
			ParagraphStyles.WriteAttribute("lineSpacing", paragraphStyle.LineSpacing);
			ParagraphStyles.WriteAttribute("direction", paragraphStyle.Direction);
			ParagraphStyles.WriteAttribute("semanticIntent", paragraphStyle.SemanticIntent);
			ParagraphStyles.WriteAttribute("defaultTabStopSpacing", paragraphStyle.DefaultTabStopSpacing);
			ParagraphStyles.WriteAttribute("tabStops", paragraphStyle.TabStops);
			ParagraphStyles.WriteEndElement();
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
			CharacterStyles.WriteStartElement("CharacterStyle");
			CharacterStyles.WriteAttribute("id", characterStyleId);
			CharacterStyles.WriteAttribute("fontFamily", characterStyle.FontFamily);
			CharacterStyles.WriteAttribute("fontSize", characterStyle.FontSize);
			CharacterStyles.WriteAttribute("fontStyle", characterStyle.FontStyle);
			CharacterStyles.WriteAttribute("underline", characterStyle.Underline);
			CharacterStyles.WriteAttribute("script", characterStyle.Effects.Script);
			CharacterStyles.WriteAttribute("strikeTrough", characterStyle.Effects.StrikeTrough);
			CharacterStyles.WriteAttribute("color", characterStyle.Color);
			CharacterStyles.WriteAttribute("background", characterStyle.Background);
			CharacterStyles.WriteEndElement();
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
			TableStyles.WriteStartElement("TableStyle");
			TableStyles.WriteAttribute("id", tableStyleId);
			TableStyles.WriteAttribute("spacingBefore", tableStyle.SpacingBefore);
			TableStyles.WriteAttribute("spacingAfter", tableStyle.SpacingAfter);
			TableStyles.WriteAttribute("leftIndent", tableStyle.LeftIndent);
			TableStyles.WriteAttribute("rightIndent", tableStyle.RightIndent);
			TableStyles.WriteAttribute("alignment", tableStyle.Alignment);
			TableStyles.WriteAttribute("direction", tableStyle.Direction);
			TableStyles.WriteEndElement();
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
			TableCellStyles.WriteStartElement("TableCellStyle");
			TableCellStyles.WriteAttribute("id", tableCellStyleId);
			// The attribute is named alignment, but it carries the cell's vertical alignment.
			TableCellStyles.WriteAttribute("alignment", tableCellStyle.VerticalAlignment);
			TableCellStyles.WriteAttribute("background", tableCellStyle.Background);

			// Explicit borders are written as four per-side elements; otherwise a single Border
			// element describes every side.
			if (tableCellStyle.HasExplicitBorder)
			{
				TableCellStyles.WriteBorder("LeftBorder", tableCellStyle.ExplicitLeftBorder);
				TableCellStyles.WriteBorder("TopBorder", tableCellStyle.ExplicitTopBorder);
				TableCellStyles.WriteBorder("RightBorder", tableCellStyle.ExplicitRightBorder);
				TableCellStyles.WriteBorder("BottomBorder", tableCellStyle.ExplicitBottomBorder);
			}
			else
			{
				TableCellStyles.WriteBorder("Border", tableCellStyle.Border);
			}

			TableCellStyles.WriteEndElement();
		}

		/// <summary>
		/// The element stays open until EndParagraph, so the runs emitted in between become its
		/// children. This nesting depends on the Start and End callbacks being balanced.
		/// </summary>
		void IDestination.StartParagraph(IParagraph paragraph)
		{
			Content.WriteStartElement("Paragraph");
			Content.WriteAttribute("style", paragraph.ParagraphStyleId);
		}

		void IDestination.EndParagraph(IParagraph paragraph)
		{
			Content.WriteEndElement();
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			Content.WriteStartElement("ListParagraph");
			Content.WriteAttribute("style", paragraph.ParagraphStyleId);
			// The list marker is written as the first child, before any of the paragraph's runs.
			Content.WriteListItem(paragraph.ListItem, paragraph.ListItemText.RunId, paragraph.ListItemText.CharacterStyleId, paragraph.ListItemText.Language, paragraph.ListItemText.IsRightToLeft);
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
			Content.WriteEndElement();
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			// An empty element that marks the paragraph-break run by its id, character style,
			// language tag and direction.
			Content.WriteStartElement("NextParagraph");
			Content.WriteAttribute("id", nextParagraphRun.RunId);
			Content.WriteAttribute("style", nextParagraphRun.CharacterStyleId);
			Content.WriteAttribute("lang", nextParagraphRun.Language.ToIetfTag());
			Content.WriteAttribute("direction", nextParagraphRun.IsRightToLeft ? "rtl" : "ltr");
			Content.WriteEndElement();
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			Content.WriteStartElement("Text");
			Content.WriteAttribute("id", text.RunId);
			Content.WriteAttribute("style", text.CharacterStyleId);
			Content.WriteAttribute("lang", text.Language.ToIetfTag());
			// The boolean flag is mapped to rtl or ltr text.
			Content.WriteAttribute("direction", text.IsRightToLeft ? "rtl" : "ltr");
			Content.WriteString(text.Text);
			Content.WriteEndElement();
		}

		void IDestination.EmitImage(IImageRun image)
		{
			Content.WriteStartElement("Image");
			Content.WriteAttribute("id", image.RunId);
			Content.WriteAttribute("width", image.Width);
			Content.WriteAttribute("height", image.Height);
			Content.WriteAttribute("type", image.ImageType);

			// A missing converter, or a converter that returns null, falls back to the image's own
			// data.
			var data = Parameters.ImageDestinationConverter?.ConvertImageData(image) ?? image.ImageData;

			// A URL takes priority: the image is referenced by its absolute URI and no bytes are
			// embedded.
			if (data.Url != null)
			{
				Content.WriteAttribute("url", data.Url.AbsoluteUri);
			}
			else
			{
				// Otherwise the whole stream is read and stored as Base64 element text, for
				// example 3 bytes become 4 characters. The stream is disposed when the block ends.
				using (var inputStream = data.GetData())
				{
					var bytes = inputStream.ReadBytes((int)inputStream.Length);
					Content.WriteString(Convert.ToBase64String(bytes));
				}
			}

			Content.WriteEndElement();
		}

		/// <summary>
		/// Nothing is written here, because the end callback carries both the start and end run
		/// ids.
		/// </summary>
		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
		}

		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
			// Hyperlinks sit in their own section and point to runs by id instead of wrapping
			// content, so they may span paragraphs or table cells.
			Hyperlinks.WriteStartElement("Hyperlink");
			Hyperlinks.WriteAttribute("start", hyperlink.StartRunId);
			Hyperlinks.WriteAttribute("end", hyperlink.EndRunId);
			Hyperlinks.WriteAttribute("href", hyperlink.Href);
			Hyperlinks.WriteEndElement();
		}

		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
		}

		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			BookmarkRanges.WriteStartElement("BookmarkRange");
			BookmarkRanges.WriteAttribute("id", bookmarkRange.BookmarkId);
			BookmarkRanges.WriteAttribute("start", bookmarkRange.StartRunId);
			BookmarkRanges.WriteAttribute("end", bookmarkRange.EndRunId);
			BookmarkRanges.WriteEndElement();
		}

		/// <summary>
		/// A collapsed range sits at a single run, so only the end attribute is written; a reader
		/// can tell this form apart by the missing start.
		/// </summary>
		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			BookmarkRanges.WriteStartElement("BookmarkRange");
			BookmarkRanges.WriteAttribute("id", bookmarkRange.BookmarkId);
			BookmarkRanges.WriteAttribute("end", bookmarkRange.RunId);
			BookmarkRanges.WriteEndElement();
		}

		void IDestination.StartTable(ITable table)
		{
			Content.WriteStartElement("Table");
			Content.WriteAttribute("style", table.TableStyleId);
			// The width of each column definition is written in order as a single columns
			// attribute.
			Content.WriteAttribute("columns", table.ColumnDefinitions.Select(cd => cd.Width));
		}

		void IDestination.EndTable(ITable table)
		{
			Content.WriteEndElement();
		}

		void IDestination.StartTableRow(ITableRow row)
		{
			Content.WriteStartElement("Row");
		}

		void IDestination.EndTableRow(ITableRow row)
		{
			Content.WriteEndElement();
		}

		void IDestination.StartTableCell(ITableCell cell)
		{
			Content.WriteStartElement("Cell");
			Content.WriteAttribute("style", cell.TableCellStyleId);
			// A cell that spans writes its spans here; the cells it covers produce no element of
			// their own.
			Content.WriteAttribute("colSpan", cell.ColumnSpan);
			Content.WriteAttribute("rowSpan", cell.RowSpan);
		}

		void IDestination.EndTableCell(ITableCell cell)
		{
			Content.WriteEndElement();
		}

		/// <summary>
		/// Merged and skipped cells write nothing; the spanning cell's colSpan and rowSpan are
		/// their only trace in the output.
		/// </summary>
		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
		}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
		}
	}

	/// <summary>
	/// Options for XmlDocumentDestination; the only one is an optional converter that can replace
	/// each image's data before it is written.
	/// </summary>
	public struct XmlDocumentDestinationParameters
	{
		public IImageDestinationConverter ImageDestinationConverter { get; set; }
	}
}
