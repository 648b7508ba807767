/*
 * Turns the generator's callbacks into plain text, handing each piece to an emit callback or
 * appending it to a StringBuilder. Text runs and list-item text go out verbatim, and images become
 * a single placeholder character. A paragraph break is written before each paragraph that is not
 * the first. Unless NoTableLayout is set, each table row starts on a new line and cells are
 * separated by tabs, and breaks between paragraphs inside a cell are suppressed. Options can be
 * changed at any time and is read on each call, so a change applies from the next callback on.
 */
using System;
using System.Text;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public sealed class PlainTextDestination : IDestination
	{
		public PlainTextOptions Options { get; set; }
		
		/// <summary>
		/// Every piece of output, including separators, goes through this single delegate, in call
		/// order.
		/// </summary>
		private readonly Action<string> EmitAction;
		
		public PlainTextDestination(Action<string> emitAction, PlainTextOptions options = PlainTextOptions.Default)
		{
			Contract.RequiresNotNull(emitAction, nameof(emitAction));
			EmitAction = emitAction;
			Options = options;
		}
		
		public PlainTextDestination(StringBuilder stringBuilder, PlainTextOptions options = PlainTextOptions.Default)
		{
			Contract.RequiresNotNull(stringBuilder, nameof(stringBuilder));
			// Wraps the builder so both constructors share one emit path.
			EmitAction = s => stringBuilder.Append(s);
			Options = options;
		}
		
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
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, int characterStyleId)
		{
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, int tableStyleId)
		{
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, int tableCellStyleId)
		{
		}

		void IDestination.StartParagraph(IParagraph paragraph)
		{
			// Inside a cell the row start has already written the line break, so the cell's
			// paragraphs are joined without separators. With NoTableLayout set, cell paragraphs
			// break like any other.
			if(TableLayout && paragraph.TableCell != null)
				return;
			
			if(paragraph.IsFirst == false)
				EmitNewParagraph(isTable: false);
		}
		
		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			((IDestination)this).StartParagraph(paragraph);
			Emit(paragraph.ListItem.Text);
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
		}

		void IDestination.EmitTextRun(ITextRun text)
		{
			Emit(text.Text);
		}
		
		private const string CellSeparator = "\t";
		/// <summary>
		/// Written instead of U+FFFC when NoImagePlaceholder is set.
		/// </summary>
		private const string AltImagePlaceholder = " "; // One space
		private const string Cr = "\r";
		private const string Lf = "\n";
		private const string CrLf = Cr + Lf;
		
		void IDestination.EmitImage(IImageRun image)
		{
			if((Options & PlainTextOptions.NoImagePlaceholder) != 0)
				Emit(AltImagePlaceholder);
			else
				// Object replacement character. May not conform to all encodings.
				Emit("\uFFFC");
		}

		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
		}

		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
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

		private void Emit(string text)
		{
			EmitAction(text);
		}
		
		void IDestination.StartTable(ITable table)
		{
		}
		
		void IDestination.EndTable(ITable table)
		{
		}
		
		void IDestination.StartTableRow(ITableRow row)
		{
			if(TableLayout == false)
				return;
			
			// Every row gets a break except the first row of a table that reports IsFirst. Row 0
			// is treated as a non-table break, so DoubleParagraphSeparator applies there. For
			// example, with Lf and double separators, a table after a paragraph gets "\n\n" before
			// row 0 and "\n" before each later row.
			if(row.RowIndex != 0 || row.Table.IsFirst == false)
				EmitNewParagraph(isTable: row.RowIndex != 0);
		}
		
		void IDestination.EndTableRow(ITableRow row)
		{
		}
		
		void IDestination.StartTableCell(ITableCell cell)
		{
			if(TableLayout == false)
				return;
			
			// A tab goes before every cell but the one in column 0. Merged and skipped cells do
			// the same so later columns keep their tab positions.
			if(cell.ColumnIndex != 0)
				Emit(CellSeparator);
		}
		
		void IDestination.EndTableCell(ITableCell cell)
		{
		}
		
		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
			if(TableLayout == false)
				return;
			
			if(cell.ColumnIndex != 0)
				Emit(CellSeparator);
		}
		
		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
			if(TableLayout == false)
				return;
			
			if(cell.ColumnIndex != 0)
				Emit(CellSeparator);
		}

		/// <summary>
		/// Picks the separator from the flags: Cr and Lf give CRLF, Cr alone gives CR, Lf alone
		/// gives LF, and neither gives U+2029, the Unicode paragraph separator. The separator is
		/// written twice only for non-table breaks when DoubleParagraphSeparator is set.
		/// </summary>
		private void EmitNewParagraph(bool isTable)
		{
			bool cr = (Options & PlainTextOptions.ParagraphSeparatorCr) != 0;
			bool lf = (Options & PlainTextOptions.ParagraphSeparatorLf) != 0;
			int count = isTable == false && (Options & PlainTextOptions.DoubleParagraphSeparator) != 0 ? 2 : 1;
			for(int i = 0; i < count; i++)
			{
				if(cr)
				{
					if(lf)
						EmitAction(CrLf);
					else
						EmitAction(Cr);
				}
				else
				{
					if(lf)
						EmitAction(Lf);
					else
						EmitAction("\u2029");
				}
			}
		}
		
		/// <summary>
		/// True unless NoTableLayout is set, so tab/row layout is the default behaviour.
		/// </summary>
		private bool TableLayout => (Options & PlainTextOptions.NoTableLayout) == 0;
	}
}
