/*
 * Writes a generated document into a seekable stream. Document-generation callbacks arrive through
 * IDestination, and the text of each run goes through TextContentWriter, which calls back into
 * EmitText. EmitText stores each character in the stream as two bytes, low byte first. Styles,
 * per-run instructions, language names and extra image streams are kept in lists that
 * BinaryHelperV1 writes when the document starts and ends. StartDocument clears that state and
 * EndDocument writes the closing data, then closes the extra streams.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using IParagraph = RENVETIX.ElsaTia.Common.Text.Generation.IParagraph;
using ITextRun = RENVETIX.ElsaTia.Common.Text.Generation.ITextRun;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	/// <summary>
	/// Serves both as the destination the generator drives and as the client that TextContentWriter
	/// calls to store and read back text.
	/// </summary>
	public class BinaryDocumentDestination: IDestination, TextContentWriter.IClient
	{
		private readonly BinaryDocumentDestinationParameters Parameters;
		internal readonly List<ParagraphStyle> ParagraphStyles = new List<ParagraphStyle>();
		internal readonly List<CharacterStyle> CharacterStyles = new List<CharacterStyle>();
		internal readonly List<TableStyle> TableStyles = new List<TableStyle>();
		internal readonly List<TableCellStyle> TableCellStyles = new List<TableCellStyle>();
		internal readonly List<Instruction> Instructions = new List<Instruction>();
		/// <summary>
		/// Maps a language name, ignoring case, to an index starting at 1; index 0 is kept for runs
		/// with no language.
		/// </summary>
		internal readonly Dictionary<String, Int32> LanguageMap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// An image instruction records its stream's position in this list; each stream here is
		/// closed at the end of EndDocument.
		/// </summary>
		internal readonly List<Stream> AdditionalStreams = new List<Stream>();
		
		internal readonly Stream OutputStream;
		/// <summary>
		/// Captured once at construction; GetText reads text back relative to this position.
		/// </summary>
		internal readonly long StreamStartPosition;
		/// <summary>
		/// Counts characters, not bytes; the text occupies twice this many bytes in the stream.
		/// </summary>
		private int TextOffset;

		public Guid VersionId { get; private set; }
		public Boolean RequiresVersionId { get; set; }
		public Document Document { get { return TextContentWriter.Document; } }
		
		internal readonly Header Header = new Header();

		internal readonly TextContentWriter TextContentWriter;
		/// <summary>
		/// Holds 500 characters; offsets grow by two from zero, so a flush always happens at
		/// exactly 1000 bytes and never splits a character.
		/// </summary>
		private readonly Byte[] Buffer = new Byte[1000];

		/// <summary>
		/// A destination that does not require a version id.
		/// </summary>
		public BinaryDocumentDestination(Stream stream, BinaryDocumentDestinationParameters parameters=default(BinaryDocumentDestinationParameters))
			: this(stream, false, parameters)
		{
		}

		public BinaryDocumentDestination(Stream stream, Boolean requiresVersionId, BinaryDocumentDestinationParameters parameters=default(BinaryDocumentDestinationParameters))
		{
			Contract.RequiresNotNull(stream, nameof(stream));
			// Seeking is needed because GetText moves the stream position and then restores it.
			if (!stream.CanWrite || !stream.CanSeek)
				throw new ArgumentOutOfRangeException(nameof(stream));

			OutputStream          = stream;
			StreamStartPosition   = stream.Position;
			RequiresVersionId     = requiresVersionId;
			Parameters            = parameters;
			
			// The start must be a multiple of 4: position 8 passes, position 6 fails because 6 & 3
			// is 2.
			if ((StreamStartPosition & 3)!=0)
				throw new ArgumentException("Stream position is not at boundary. " +
				                            "The stream is not correctly positioned.", nameof(stream));

			// Created last so the writer receives a fully set client.
			TextContentWriter = new TextContentWriter(this);
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{}
		
		void IDestination.StartDocument(IDocument document)
		{
			if (RequiresVersionId && document.VersionId==Guid.Empty)
				throw new InvalidOperationException(StringExtensions.NlsNeutral(
					"If the ATEXT is saved for a Document, then it should have VersionId. " +
					"Check that the source has emitted a version Id. " +
					"Most probable cause is not setting AhtmlDocumentSourceParameters.TargetDocumentVersionId or " +
					"DocumentParameters/TargetDocumentParameters.VersionId."
					));
			VersionId = document.VersionId;
			// Clearing every list lets the same instance write another document without earlier
			// styles, instructions or streams leaking in.
			ParagraphStyles.Clear();
			CharacterStyles.Clear();
			TableStyles.Clear();
			TableCellStyles.Clear();
			Instructions.Clear();
			LanguageMap.Clear();
			AdditionalStreams.Clear();
			TextContentWriter.StartDocument();
			// Called after the text writer is reset, so the start data describes a clean state.
			BinaryHelperV1.WriteStartDocumentV1(this, document.VersionId, document.MetaInformation);
		}
		
		void IDestination.EndDocument(IDocument document)
		{
			TextContentWriter.EndDocument(document);

			BinaryHelperV1.WriteEndDocumentV1(this);

			// Streams are closed only after the end data is written, so their contents are still
			// readable while it is written.
			foreach (var stream in AdditionalStreams)
				stream.Close();
		}

		/// <summary>
		/// The id is ignored and the style is appended, so an instruction's index (id minus one)
		/// only matches when styles are registered in id order.
		/// </summary>
		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, Int32 paragraphStyleId)
		{ ParagraphStyles.Add(paragraphStyle); }

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, Int32 characterStyleId)
		{ CharacterStyles.Add(characterStyle); }
		
		void IDestination.RegisterTableStyle(TableStyle tableStyle, Int32 tableStyleId)
		{ TableStyles.Add(tableStyle); }
		
		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, Int32 tableCellStyleId)
		{ TableCellStyles.Add(tableCellStyle); }

		void IDestination.StartParagraph(IParagraph paragraph)
		{
			// Source ids start at 1; subtracting one gives a zero-based list index, so id 1
			// becomes 0.
			Instructions.Add(new StartParagraph(paragraph.ParagraphStyleId-1));
		}

		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}
		
		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			var textRange = TextContentWriter.StartListParagraph(paragraph);
			// The stored value is the range end plus one; a range ending at 9 records 10.
			var length = textRange.End+1;
			var language = GetLanguageIndex(paragraph.ListItemText.Language);
			Instructions.Add(new StartListParagraph(paragraph.ParagraphStyleId-1,
			                                        paragraph.ListItem,
			                                        paragraph.ListItemText.RunId,
			                                        paragraph.ListItemText.CharacterStyleId-1,
			                                        length,
			                                        language,
			                                        paragraph.ListItemText.IsRightToLeft));
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			var textRange = TextContentWriter.EmitNextParagraphRun(paragraph, nextParagraphRun);
			var length = textRange.End+1;
			var language = GetLanguageIndex(nextParagraphRun.Language);
			Instructions.Add(new NextParagraphRun(nextParagraphRun.RunId, nextParagraphRun.CharacterStyleId-1,
			                                      length,
			                                      language,
			                                      nextParagraphRun.IsRightToLeft));
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			var textRange = TextContentWriter.EmitTextRun(text);
			var length = textRange.End+1;
			var language = GetLanguageIndex(text.Language);
			Instructions.Add(new TextRun(text.RunId, text.CharacterStyleId-1,
			                             length,
			                             language,
			                             text.IsRightToLeft));
		}

		void IDestination.EmitImage(IImageRun image)
		{
			TextContentWriter.EmitImage(image);

			// With no converter, or a converter that returns null, the image's own data is used.
			var imageData = Parameters.ImageDestinationConverter?.ConvertImageData(image) ?? image.ImageData;

			// Bytes are streamed only for images without a Url; for a Url the stream is null and
			// AddStream records -1.
			Stream data = imageData.Url == null? imageData.GetData() : null;
			Instructions.Add(new ImageRun(image.RunId, image.Width, image.Height, image.ImageType, imageData.Url, AddStream(data)));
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
			Instructions.Add(new CollapsedBookmarkRange(bookmarkRange.BookmarkId));
		}

		void IDestination.StartTable(ITable table)
		{
			Instructions.Add(new StartTable(table.TableStyleId-1, table.ColumnDefinitions));
		}

		void IDestination.EndTable(ITable table)
		{
			Instructions.Add(new EndTable());
		}

		void IDestination.StartTableRow(ITableRow row)
		{
			Instructions.Add(new StartTableRow());
		}

		void IDestination.EndTableRow(ITableRow row)
		{}

		void IDestination.StartTableCell(ITableCell cell)
		{
			Instructions.Add(new StartTableCell(cell.TableCellStyleId-1, cell.ColumnSpan, cell.RowSpan));
		}

		void IDestination.EndTableCell(ITableCell cell)
		{}

		void IDestination.MergedTableCell(IMergedTableCell cell)
		{}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{}
		
		#region TextContentWriter.IClient

		/// <summary>
		/// Returns the character range just written, starting at the previous TextOffset; an empty
		/// string writes nothing and yields a zero-length range.
		/// </summary>
		Range TextContentWriter.IClient.EmitText(String text)
		{
			var bufferOffset = 0;
			var bufferSize   = Buffer.Length;
			var startOffset  = TextOffset;
			for (var i=0; i<text.Length; i++)
			{
				var c = text[i];
				// The low byte comes first: 'A' (0x41) becomes 41 00.
				Buffer[bufferOffset++] = (Byte)c;
				Buffer[bufferOffset++] = (Byte)(c>>8);
				if (bufferOffset>=bufferSize)
				{
					OutputStream.Write(Buffer, 0, bufferOffset);
					bufferOffset = 0;
				}
			}
			// Flushes whatever is left after the loop, up to 998 bytes.
			if (bufferOffset!=0)
				OutputStream.Write(Buffer, 0, bufferOffset);

			TextOffset += text.Length;
			return Range.StartLength(startOffset, TextOffset-startOffset);
		}

		void TextContentWriter.IClient.Clear()
		{ TextOffset = 0; }

		Int32 TextContentWriter.IClient.TextLength => TextOffset;

		String TextContentWriter.IClient.GetText()
		{
			var position = OutputStream.Position;
			try
			{
				// The byte count is TextOffset*2 because each character was stored as two bytes.
				return BinaryHelperV1.ReadText(OutputStream, StreamStartPosition, Header.TextOffset, TextOffset*2);
			}
			finally
			{
				// Restoring the position lets later text and data keep appending where they left
				// off.
				OutputStream.Position = position;
			}
		}

		#endregion

		
		private Int32 GetLanguageIndex(String language)
		{
			if (language==null)
				return 0;

			// New languages are numbered in order of first use: the first gets 1, the next 2, and
			// repeats reuse their number.
			return LanguageMap.GetOrAddValue(language, _ => LanguageMap.Count+1);
		}

		private Int32 CopyStream(Stream stream)
		{
			if (stream==null)
				return -1;
			var copy = new MemoryStream((Int32)stream.Length);
			stream.CopyTo(copy);
			copy.Position = 0;
			AdditionalStreams.Add(copy);
			return AdditionalStreams.Count-1;
		}

		private Int32 AddStream(Stream stream)
		{
			// A null stream yields -1; any other stream is kept and closed at EndDocument.
			if (stream==null)
				return -1;
			AdditionalStreams.Add(stream);
			return AdditionalStreams.Count-1;
		}
	}
}
