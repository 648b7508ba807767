/*
 * Implements IDestination without producing any output. It only counts how many of each element
 * the generator reports. The Register calls count styles, and the Start and Collapsed calls count
 * content elements. The End calls and the document-level calls do nothing. The counters can be
 * read publicly but are only set here and never reset, so feeding one instance several documents
 * adds up the totals.
 */
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class NullDestination : IDestination
	{
		public int ParagraphStyles { get; private set; }
		public int CharacterStyles { get; private set; }
		public int TableStyles { get; private set; }
		public int TableCellStyles { get; private set; }
		
		public int Paragraphs { get; private set; }
		public int ListParagraphs { get; private set; }
		public int TextRuns { get; private set; }
		public int Images { get; private set; }
		public int Tables { get; private set; }
		public int TableRows { get; private set; }
		public int TableCells { get; private set; }
		public int MergedTableCells { get; private set; }
		public int SkippedTableCells { get; private set; }
		public int Hyperlinks { get; private set; }
		/// <summary>
		/// Counted by both StartBookmarkRange and CollapsedBookmarkRange, so a collapsed bookmark
		/// and a ranged one each add one. End calls add nothing.
		/// </summary>
		public int BookmarkRanges { get; private set; }
		
		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}
		
		void IDestination.StartDocument(IDocument document)
		{
		}

		void IDestination.EndDocument(IDocument document)
		{
		}

		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, int paragraphStyleId)
		{
			ParagraphStyles++;
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
			CharacterStyles++;
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
			TableStyles++;
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
			TableCellStyles++;
		}

		/// <summary>
		/// Counts only calls to StartParagraph. StartListParagraph increments its own
		/// ListParagraphs counter instead.
		/// </summary>
		void IDestination.StartParagraph(IParagraph paragraph)
		{
			Paragraphs++;
		}
		
		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			ListParagraphs++;
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}

		/// <summary>
		/// Not counted as a text run; TextRuns only reflects EmitTextRun calls.
		/// </summary>
		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			TextRuns++;
		}

		void IDestination.EmitImage(IImageRun image)
		{
			Images++;
		}
		
		void IDestination.StartTable(ITable table)
		{
			Tables++;
		}
		
		void IDestination.EndTable(ITable table)
		{
		}
		
		void IDestination.StartTableRow(ITableRow row)
		{
			TableRows++;
		}
		
		void IDestination.EndTableRow(ITableRow row)
		{
		}
		
		void IDestination.StartTableCell(ITableCell cell)
		{
			TableCells++;
		}
		
		void IDestination.EndTableCell(ITableCell cell)
		{
		}
		
		/// <summary>
		/// Merged and skipped cells have their own counters and do not add to TableCells, which
		/// only counts StartTableCell.
		/// </summary>
		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
			MergedTableCells++;
		}
		
		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
			SkippedTableCells++;
		}

		/// <summary>
		/// Only starts are counted, so each hyperlink adds one regardless of its end call.
		/// </summary>
		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			Hyperlinks++;
		}
		
		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
		}

		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			BookmarkRanges++;
		}
		
		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
		}

		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			BookmarkRanges++;
		}
	}
}
