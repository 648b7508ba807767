using System;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.Analytics;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;
using IParagraph = RENVETIX.ElsaTia.Common.Text.Generation.IParagraph;
using ITextRun = RENVETIX.ElsaTia.Common.Text.Generation.ITextRun;
using RENVETIX.ElsaTia.Common.Text.Internal.BinaryDocumentFormat.Analytics;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	/// <summary>
	/// Builds an analytics <see cref="Analytics.Document"/> from the emitted content: the text is kept
	/// in memory and the runs, paragraphs and bookmarks are recorded as the binary destination records
	/// them, without writing a stream.
	/// </summary>
	public class AnalyticsDestination: IDestination, TextContentWriter.IClient
	{
		private readonly StringBuilder Text = new StringBuilder();
		private readonly TextContentWriter TextContentWriter;

		public AnalyticsDestination()
		{
			TextContentWriter = new TextContentWriter(this);
		}

		/// <summary>
		/// The document of the last emitted document; null until a document has ended.
		/// </summary>
		public Document Document { get { return TextContentWriter.Document; } }

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{}

		void IDestination.StartDocument(IDocument document)
		{
			TextContentWriter.StartDocument();
		}

		void IDestination.EndDocument(IDocument document)
		{
			TextContentWriter.EndDocument(document);
		}

		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, Int32 paragraphStyleId)
		{}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, Int32 characterStyleId)
		{}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, Int32 tableStyleId)
		{}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, Int32 tableCellStyleId)
		{}

		void IDestination.StartParagraph(IParagraph paragraph)
		{}

		void IDestination.EndParagraph(IParagraph paragraph)
		{}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			TextContentWriter.StartListParagraph(paragraph);
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			TextContentWriter.EmitNextParagraphRun(paragraph, nextParagraphRun);
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			TextContentWriter.EmitTextRun(text);
		}

		void IDestination.EmitImage(IImageRun image)
		{
			TextContentWriter.EmitImage(image);
		}

		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{}

		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{}

		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			TextContentWriter.StartBookmarkRange(bookmarkRange);
		}

		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			TextContentWriter.EndBookmarkRange(bookmarkRange);
		}

		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			TextContentWriter.CollapsedBookmarkRange(bookmarkRange);
		}

		void IDestination.StartTable(ITable table)
		{}

		void IDestination.EndTable(ITable table)
		{}

		void IDestination.StartTableRow(ITableRow row)
		{}

		void IDestination.EndTableRow(ITableRow row)
		{}

		void IDestination.StartTableCell(ITableCell cell)
		{}

		void IDestination.EndTableCell(ITableCell cell)
		{}

		void IDestination.MergedTableCell(IMergedTableCell cell)
		{}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{}

		#region TextContentWriter.IClient

		Range TextContentWriter.IClient.EmitText(String text)
		{
			var startOffset = Text.Length;
			Text.Append(text);
			return Range.StartLength(startOffset, text.Length);
		}

		void TextContentWriter.IClient.Clear()
		{ Text.Clear(); }

		Int32 TextContentWriter.IClient.TextLength => Text.Length;

		String TextContentWriter.IClient.GetText()
		{ return Text.ToString(); }

		#endregion
	}
}
