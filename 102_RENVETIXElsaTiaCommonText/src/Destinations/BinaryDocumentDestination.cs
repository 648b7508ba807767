/*
 * Writes a document into a seekable stream in a binary layout. While a producer walks the document
 * through the IDestination calls, text characters go straight to the stream as UTF-16
 * little-endian bytes. Most structural events (paragraphs, runs, images, links, bookmarks, tables)
 * are appended to an in-memory instruction list that locates runs by character offsets into that
 * text. Styles, languages and image streams are collected into lists whose indices the
 * instructions refer to, and TextContentWriter sits in between, calling back into the IClient
 * members to write and reread text. StartDocument must come first, since it resets the lists and
 * has BinaryHelperV1 write the start of the format; EndDocument finishes the output and then
 * closes the collected image streams.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using System.Runtime.InteropServices;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;
using Document = RENVETIX.ElsaTia.Common.Text.Analytics.Document;
using Instruction = RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Instruction;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	[PublicAPI]
	public class BinaryDocumentDestination : IDestination, TextContentWriter.IClient
	{
		/// <summary>
		/// Must stay writable and seekable for the whole document: GetText seeks back to reread
		/// earlier text and then restores the position.
		/// </summary>
		[NotNull] internal readonly Stream OutputStream;
		[NotNull] private readonly BinaryDocumentDestinationParameters Parameters;
		/// <summary>
		/// Position where output began; text is read back relative to it.
		/// </summary>
		internal readonly long StreamStartPosition;
		/// <summary>
		/// Number of characters written so far, not bytes (each character takes two bytes); it is
		/// where the next run's text starts and is reset through IClient.Clear.
		/// </summary>
		private int TextOffset;
		/// <summary>
		/// Scratch buffer that EmitText fills with encoded bytes before writing them to the stream.
		/// </summary>
		private byte[] Buffer = new byte[1000];

		[NotNull]
		public Document Document => TextContentWriter.Document;

		[NotNull] internal readonly TextContentWriter TextContentWriter;
		/// <summary>
		/// Registration order sets each style's index, since the id is ignored on registration;
		/// instructions refer to a style by its id minus one, which matches only if ids arrive as
		/// 1, 2, 3 to land at indices 0, 1, 2.
		/// </summary>
		[NotNull] internal readonly List<ParagraphStyle> ParagraphStyles = new List<ParagraphStyle>();
		[NotNull] internal readonly List<CharacterStyle> CharacterStyles = new List<CharacterStyle>();
		[NotNull] internal readonly List<TableStyle> TableStyles = new List<TableStyle>();
		[NotNull] internal readonly List<TableCellStyle> TableCellStyles = new List<TableCellStyle>();
		[NotNull] internal readonly List<Instruction> Instructions = new List<Instruction>();
		/// <summary>
		/// Language names, compared ignoring case, mapped to the numbers GetLanguageIndex hands
		/// out.
		/// </summary>
		[NotNull] internal readonly Dictionary<string, int> LanguageMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Image streams referenced from ImageRun instructions by index; they are held here and
		/// closed in EndDocument.
		/// </summary>
		[NotNull] internal readonly List<Stream> AdditionalStreams = new List<Stream>();
		[NotNull] internal readonly Header Header = new Header();


		public BinaryDocumentDestination(Stream stream, BinaryDocumentDestinationParameters parameters = default)
		{
			Contract.RequiresNotNull(stream, nameof(stream));

			// Seeking is required because GetText reads text back from earlier in the stream.
			if (!stream.CanWrite || !stream.CanSeek)
				throw new ArgumentOutOfRangeException(nameof(stream));

			OutputStream      = stream;
			StreamStartPosition = stream.Position;
			Parameters = parameters;

			// The start must be a multiple of 4: positions 0 or 8 are accepted, 6 is rejected.
			if ((StreamStartPosition & 3L) != 0)
				throw new ArgumentException($"Stream position is not at boundary. The stream is not correctly positioned.", nameof(stream));

			TextContentWriter = new TextContentWriter(this);
		}


		void IDestination.StartDocument(IDocument document)
		{
			// Clearing keeps a second document on the same instance from inheriting style,
			// language or stream indices from the first.
			ParagraphStyles.Clear();
			CharacterStyles.Clear();
			TableStyles.Clear();
			TableCellStyles.Clear();
			Instructions.Clear();
			LanguageMap.Clear();
			AdditionalStreams.Clear();

			TextContentWriter.StartDocument();
			BinaryHelperV1.WriteStartDocumentV1(this);
		}


		void IDestination.EndDocument(IDocument document)
		{
			TextContentWriter.EndDocument();
			BinaryHelperV1.WriteEndDocumentV1(this);

			// The streams are closed only after the document end has been written, so they are
			// still open while WriteEndDocumentV1 runs.
			foreach (Stream s in AdditionalStreams)
				s.Close();
		}


		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
		{
			ParagraphStyles.Add(paragraphStyle);
		}


		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
			CharacterStyles.Add(characterStyle);
		}


		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
			TableStyles.Add(tableStyle);
		}


		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
			TableCellStyles.Add(tableCellStyle);
		}


		void IDestination.StartParagraph(IParagraph paragraph)
		{
			TextContentWriter.StartParagraph(paragraph);
			Instructions.Add(new NewParagraphRun(paragraph.RunId, paragraph.ParagraphStyleId - 1));
		}


		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}


		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			// The writer emits the list item text itself through EmitText and returns its range;
			// End + 1 of that range is stored together with the list item text's own run id,
			// character style index and language number.
			Range listItemTextRange = TextContentWriter.StartListParagraph(paragraph);
			int i           = listItemTextRange.End + 1;
			int languageIdx = GetLanguageIndex(paragraph.ListItemText.Language);

			Instructions.Add(new NewListParagraphRun(paragraph.RunId, paragraph.ParagraphStyleId - 1, paragraph.ListItem, paragraph.ListItemText.RunId, paragraph.ListItemText.CharacterStyleId - 1, i, languageIdx, paragraph.ListItemText.IsRightToLeft));
		}


		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}


		void IDestination.EmitTextRun(ITextRun text)
		{
			// The text reaches the stream through TextContentWriter and IClient.EmitText; the
			// instruction records only End + 1 of its range, its style index, language number and
			// direction.
			Range range = TextContentWriter.EmitTextRun(text);
			int i       = range.End + 1;
			int l       = GetLanguageIndex(text.Language);

			Instructions.Add(new Internal.BinaryDocumentFormat.TextRun(text.RunId, text.CharacterStyleId - 1, i, l, text.IsRightToLeft));
		}


		void IDestination.EmitImage(IImageRun image)
		{
			TextContentWriter.EmitImage(image);

			// The converter may replace the image data; when none is set (as with default
			// parameters) or it returns null, the image's own data is used.
			ImageData imageData = Parameters.ImageDestinationConverter?.ConvertImageData(image) ?? image.ImageData;
			// Linked data with a URL carries no stream; embedded data has its stream stored
			// through AddStream, which yields -1 when there is none.
			Stream    stream    = imageData.Url != null ? null : imageData.GetData();

			Instructions.Add(new ImageRun(image.RunId, image.Width, image.Height, image.ImageType, image.ImageData.Url, AddStream(stream)));
		}


		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			Instructions.Add(new StartHyperlink(hyperlink.Href));
		}


		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
			Instructions.Add(new EndHyperlink());
		}


		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			TextContentWriter.StartBookmarkRange(bookmarkRange);
			Instructions.Add(new StartBookmarkRange(bookmarkRange.BookmarkId));
		}


		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			TextContentWriter.EndBookmarkRange(bookmarkRange);
			Instructions.Add(new EndBookmarkRange(bookmarkRange.BookmarkId));
		}


		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			TextContentWriter.CollapsedBookmarkRange(bookmarkRange);
			Instructions.Add(new Internal.BinaryDocumentFormat.CollapsedBookmarkRange(bookmarkRange.BookmarkId));
		}


		void IDestination.StartTable(ITable table)
		{
			Instructions.Add(new Internal.BinaryDocumentFormat.StartTable(table.TableStyleId - 1, table.ColumnDefinitions));
		}


		void IDestination.EndTable(ITable table)
		{
			Instructions.Add(new Internal.BinaryDocumentFormat.EndTable());
		}


		void IDestination.StartTableRow(ITableRow row)
		{
			Instructions.Add(new Internal.BinaryDocumentFormat.StartTableRow());
		}


		void IDestination.EndTableRow(ITableRow row)
		{
		}


		void IDestination.StartTableCell(ITableCell cell)
		{
			Instructions.Add(new Internal.BinaryDocumentFormat.StartTableCell(cell.TableCellStyleId - 1, cell.ColumnSpan, cell.RowSpan));
		}


		void IDestination.EndTableCell(ITableCell cell)
		{
		}


		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
		}


		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
		}


		Range TextContentWriter.IClient.EmitText(string text)
		{
			// Each character becomes two bytes, low byte first, so a character 0x1234 is written
			// as 0x34 then 0x12.
			int    j = 0;
			byte[] b = Buffer;
			int    e = b.Length;
			int    i = TextOffset;

			for (int k = 0; k < text.Length; k++)
			{
				char ch = text[k];

				b[j++] = (byte)ch;
				b[j++] = (byte)(ch >> 8);

				if (j > e)
					continue;

				OutputStream.Write(b, 0, j);
				j = 0;
			}

			if (j != 0)
				OutputStream.Write(b, 0, j);

			// With TextOffset at 10, writing "abc" puts 6 bytes on the stream, moves TextOffset to
			// 13 and returns start 10, length 3.
			TextOffset += text.Length;
			return Range.StartLength(i, TextOffset - i);
		}


		void TextContentWriter.IClient.Clear()
		{
			TextOffset = 0;
		}


		int TextContentWriter.IClient.TextLength => TextOffset;


		string TextContentWriter.IClient.GetText()
		{
			// The write position is saved and restored in finally, so writing resumes where it
			// stopped even if reading throws.
			long position = OutputStream.Position;

			try
			{
				// The byte length is the character count times two, matching the encoding in
				// EmitText.
				return BinaryHelperV1.ReadText(OutputStream, StreamStartPosition, Header.TextOffset, TextOffset * 2);
			}
			finally
			{
				OutputStream.Position = position;
			}
		}


		private int GetLanguageIndex([CanBeNull] string language)
		{
			// A null language maps to 0; named languages get 1, 2, 3 in the order first seen, so
			// "en", "de", "EN" give 1, 2, 1.
			if (language == null)
				return 0;

			return LanguageMap.GetOrAddValue(language, _ => LanguageMap.Count + 1);
		}


		private int CopyStream(Stream stream)
		{
			// Copies the whole stream into memory, sized by stream.Length, rewinds the copy and
			// stores it instead of the original; returns the copy's index, or -1 for null.
			if (stream == null) return -1;

			MemoryStream ms = new MemoryStream((int)stream.Length);
			stream.CopyTo(ms);
			ms.Position = 0;

			AdditionalStreams.Add(ms);
			return AdditionalStreams.Count - 1;
		}


		private int AddStream(Stream stream)
		{
			// Stores the stream itself rather than a copy and takes it over, since EndDocument
			// closes it; the zero-based index returned is what ImageRun records.
			if (stream == null) return -1;

			AdditionalStreams.Add(stream);
			return AdditionalStreams.Count - 1;
		}
	}
}
