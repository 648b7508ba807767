/*
 * Serializes document events into a binary layout on a writable, seekable stream. Text from
 * paragraphs, runs, list items, images and bookmarks goes to TextContentWriter, which calls back
 * through the IClient members to write each character straight to the output and to read written
 * text back. Structural events are also stored in memory as Instruction objects, next to the
 * registered styles, a language table and side streams holding image data. StartDocument clears
 * that state and writes the start through BinaryHelperV1, and EndDocument finishes the writer, has
 * BinaryHelperV1 write the end, then closes the side streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class BinaryDocumentDestination : IDestination, TextContentWriter.IClient
	{
		internal readonly Stream OutputStream;
		private readonly BinaryDocumentDestinationParameters Parameters;
		/// <summary>
		/// Position where this document begins in the stream; it must be a multiple of 4, and
		/// GetText counts Header.TextOffset from it.
		/// </summary>
		internal readonly long StreamStartPosition;
		/// <summary>
		/// Count of UTF-16 characters written through EmitText, not bytes; the byte length of the
		/// text is twice this value.
		/// </summary>
		private int TextOffset;
		internal readonly TextContentWriter TextContentWriter;

		public Guid VersionId { get; private set; }

		public bool RequiresVersionId { get; set; }

		public Analytics.Document Document => TextContentWriter.Document;

		/// <summary>
		/// Styles are added in registration order. Instructions refer to a style by its one-based
		/// id minus 1, so the index only matches when ids arrive as 1, 2, 3 and so on.
		/// </summary>
		internal readonly List<ParagraphStyle> ParagraphStyles = new List<ParagraphStyle>();
		internal readonly List<CharacterStyle> CharacterStyles = new List<CharacterStyle>();
		internal readonly List<TableStyle> TableStyles = new List<TableStyle>();
		internal readonly List<TableCellStyle> TableCellStyles = new List<TableCellStyle>();
		internal readonly List<Instruction> Instructions = new List<Instruction>();
		/// <summary>
		/// Maps language tags to indexes from 1 upward, ignoring case; index 0 stands for a run
		/// with no language.
		/// </summary>
		internal readonly Dictionary<string, int> LanguageMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// Image data streams that ImageRun instructions point to by index; EndDocument closes
		/// every one of them.
		/// </summary>
		internal readonly List<Stream> AdditionalStreams = new List<Stream>();

		internal readonly Header Header = new Header();

		/// <summary>
		/// Scratch buffer reused by EmitText across calls.
		/// </summary>
		private Byte[] Buffer = new Byte[1000];

		public BinaryDocumentDestination(Stream stream, Boolean requiresVersionId, BinaryDocumentDestinationParameters parameters = default(BinaryDocumentDestinationParameters))
		{
			Contract.RequiresNotNull(stream, nameof(stream));
			// Seeking is required because GetText reads text that was already written and then
			// moves the position back.
			if (!stream.CanWrite || !stream.CanSeek) {
				throw new ArgumentOutOfRangeException(nameof(stream));
			}
			this.OutputStream = stream;
			StreamStartPosition = stream.Position;
			RequiresVersionId = requiresVersionId;
			Parameters = parameters;
			// Alignment check: position 6 gives 6 & 3 = 2 and is rejected, while position 8 gives
			// 0 and is accepted.
			if ((StreamStartPosition & 3) != 0) {
				throw new ArgumentException("Stream position is not at boundary. The stream is not correctly positioned.", nameof(stream));
			}
			TextContentWriter = new TextContentWriter(this);
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}

		void IDestination.StartDocument(IDocument document)
		{
			// An empty Guid counts as missing. When RequiresVersionId is false, an empty id is
			// accepted and stored as is.
			if (RequiresVersionId && document.VersionId == Guid.Empty) {
				throw new InvalidOperationException(("If the ATEXT is saved for a Document, then it should have VersionId. Check that the " +
					"source has emitted a version Id. Most probable cause is not setting AhtmlDocumentSourceParameters.TargetDocumentVersionId " +
					"or DocumentParameters/TargetDocumentParameters.VersionId.").NlsNeutral());
			}
			VersionId = document.VersionId;
			// Clearing every collection lets one instance be reused for a new document without
			// carrying over styles, instructions, languages or streams from the last one.
			ParagraphStyles.Clear();
			CharacterStyles.Clear();
			TableStyles.Clear();
			TableCellStyles.Clear();
			Instructions.Clear();
			LanguageMap.Clear();
			AdditionalStreams.Clear();
			TextContentWriter.StartDocument();
			BinaryHelperV1.WriteStartDocumentV1(this, document.VersionId, document.MetaInformation);
		}

		void IDestination.EndDocument(IDocument document)
		{
			TextContentWriter.EndDocument(document);
			BinaryHelperV1.WriteEndDocumentV1(this);
			// The side streams stay open until WriteEndDocumentV1 has run and are closed only
			// afterwards, including streams obtained from image data.
			foreach (var stream in AdditionalStreams) {
				stream.Close();
			}
		}

		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, Int32 paragraphStyleId)
		{
			// The id argument is ignored; only the position in the list counts.
			ParagraphStyles.Add(paragraphStyle);
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, Int32 characterStyleId)
		{
			CharacterStyles.Add(characterStyle);
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, Int32 tableStyleId)
		{
			TableStyles.Add(tableStyle);
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, Int32 tableCellStyleId)
		{
			TableCellStyles.Add(tableCellStyle);
		}

		void IDestination.StartParagraph(IParagraph paragraph)
		{
			// ParagraphStyleId is one-based, so id 1 becomes index 0 into ParagraphStyles.
			Instructions.Add(new StartParagraph(paragraph.ParagraphStyleId - 1));
		}

		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			// The list item text goes through the writer first, and the value just past the End of
			// the returned range is stored as the paragraph's text index.
			Int32 paragraphIndex = TextContentWriter.StartListParagraph(paragraph).End + 1;
			Int32 languageIndex = GetLanguageIndex(paragraph.ListItemText.Language);
			Instructions.Add(new StartListParagraph(paragraph.ParagraphStyleId - 1, paragraph.ListItem, paragraph.ListItemText.RunId, paragraph.ListItemText.CharacterStyleId - 1, paragraphIndex, languageIndex,paragraph.ListItemText.IsRightToLeft));
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			// Same pattern as list paragraphs: the text is written first, then the instruction
			// records End + 1 of its range, the language index and the zero-based character style.
			int runStartTextIndex = TextContentWriter.EmitNextParagraphRun(paragraph, nextParagraphRun).End + 1;
			int languageIndex = GetLanguageIndex(nextParagraphRun.Language);
			Instructions.Add(new NextParagraphRun(nextParagraphRun.RunId, nextParagraphRun.CharacterStyleId - 1, runStartTextIndex, languageIndex,nextParagraphRun.IsRightToLeft));
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			int runStartTextIndex = TextContentWriter.EmitTextRun(text).End + 1;
			int languageIndex = GetLanguageIndex(text.Language);
			Instructions.Add(new Internal.BinaryDocumentFormat.TextRun(text.RunId, text.CharacterStyleId - 1, runStartTextIndex, languageIndex, text.IsRightToLeft));
		}

		void IDestination.EmitImage(IImageRun image)
		{
			TextContentWriter.EmitImage(image);
			// A configured converter can replace the image data; for example,
			// EmbeddedImageDestinationConverter turns a linked image into data. Without a
			// converter, the image's own data is used.
			var imageData = Parameters.ImageDestinationConverter?.ConvertImageData(image) ?? image.ImageData;
			// A linked image carries only its Url and no stream. Otherwise the data stream is
			// fetched, and AddStream turns it into an index, or -1 when there is none.
			Stream dataStream = imageData.Url != null ? null : imageData.GetData();

			Instructions.Add(new ImageRun(image.RunId, image.Width, image.Height, image.ImageType, imageData.Url, AddStream(dataStream)));
		}

		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			// Hyperlinks are only recorded as instructions and are not passed to
			// TextContentWriter, unlike bookmarks.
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
			Instructions.Add(new CollapsedBookmarkRange(bookmarkRange.BookmarkId));
		}

		void IDestination.StartTable(ITable table)
		{
			// The table style id follows the same one-based-minus-1 rule as paragraph styles.
			Instructions.Add(new StartTable(table.TableStyleId - 1, table.ColumnDefinitions));
		}

		void IDestination.EndTable(ITable table)
		{
			Instructions.Add(new EndTable());
		}

		void IDestination.StartTableRow(ITableRow row)
		{
			// Only row starts are recorded. The ends of rows, cells and paragraphs, and merged or
			// skipped cells, add no instruction.
			Instructions.Add(new StartTableRow());
		}

		void IDestination.EndTableRow(ITableRow row)
		{
		}

		void IDestination.StartTableCell(ITableCell cell)
		{
			Instructions.Add(new StartTableCell(cell.TableCellStyleId - 1, cell.ColumnSpan, cell.RowSpan));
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

		/// <summary>
		/// Writes each UTF-16 code unit as two bytes, low byte first, at the current stream
		/// position, and returns the character range it covered. For example, with TextOffset 10,
		/// writing "abc" outputs six bytes, returns start 10 and length 3, and leaves TextOffset at
		/// 13.
		/// </summary>
		Range TextContentWriter.IClient.EmitText(String text)
		{
			Int32 bufferedLength = 0;
			Byte[] buffer = Buffer;
			Int32 bufferLength = buffer.Length;
			Int32 offset = TextOffset;
			for (int i = 0; i < text.Length; i++) {
				Char c = text[i];
				// unchecked keeps the cast down to the low byte from throwing in a checked
				// context.
				buffer[bufferedLength++] = unchecked((Byte)c);
				buffer[bufferedLength++] = unchecked((Byte)(c >> 8));
				if (bufferedLength <= bufferLength) {
					OutputStream.Write(buffer, 0, bufferedLength);
					bufferedLength = 0;
				}
			}
			if (bufferedLength != 0) {
				OutputStream.Write(buffer, 0, bufferedLength);
			}
			TextOffset += text.Length;
			return Range.StartLength(offset, TextOffset - offset);
		}

		/// <summary>
		/// Resets only the character count; bytes already in the stream are left where they are.
		/// </summary>
		void TextContentWriter.IClient.Clear()
		{
			TextOffset = 0;
		}

		Int32 TextContentWriter.IClient.TextLength => TextOffset;

		String TextContentWriter.IClient.GetText()
		{
			// The stream is shared with the writing path, so its position is saved and restored in
			// finally, even when the read fails, and later writes go on from the same place.
			long position = OutputStream.Position;
			try {
				// TextOffset * 2 turns the character count into a byte length, matching the two
				// bytes per character that EmitText writes.
				return BinaryHelperV1.ReadText(OutputStream, StreamStartPosition, Header.TextOffset, TextOffset * 2);
			} finally {
				OutputStream.Position = position;
			}
		}

		private Int32 GetLanguageIndex(String language)
		{
			if (language == null) {
				return 0;
			}
			// A new language gets the count before insertion plus 1: "en" gets 1, then "de" gets
			// 2, and a later "EN" reuses 1.
			return LanguageMap.GetOrAddValue(language, _ => LanguageMap.Count + 1);
		}

		private Int32 CopyStream(Stream stream)
		{
			if (stream == null) {
				return -1;
			}
			var copiedStream = new MemoryStream((Int32)stream.Length);
			stream.CopyTo(copiedStream);
			copiedStream.Position = 0;
			AdditionalStreams.Add(copiedStream);
			return AdditionalStreams.Count - 1;
		}

		/// <summary>
		/// Keeps the given stream itself and returns its index in AdditionalStreams, or -1 when
		/// there is no stream.
		/// </summary>
		private Int32 AddStream(Stream stream)
		{
			if (stream == null) {
				return -1;
			}
			AdditionalStreams.Add(stream);
			return AdditionalStreams.Count - 1;
		}
	}

	/// <summary>
	/// The default value has no image converter, so images are written with their own data.
	/// </summary>
	public struct BinaryDocumentDestinationParameters
	{
		public IImageDestinationConverter ImageDestinationConverter { get; set; }
	}
}
