/*
 * Turns the document into plain text, passed piece by piece to a caller's action or appended to a
 * StringBuilder. Run text, list item text and an image placeholder are emitted as they arrive,
 * while paragraphs, table rows and cells add separators between them as chosen by the
 * PlainTextOptions flags. Styles, hyperlinks and bookmarks leave no trace. Options is read on each
 * call, so changing it mid-document affects only later output.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using JetBrains.Annotations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	[PublicAPI]
	public sealed class PlainTextDestination : IDestination
	{
		private const string CellSeparator = "\t";
		private const string AltImagePlaceholder = " ";
		private const string Cr = "\r";
		private const string Lf = "\n";
		private const string CrLf = "\r\n";

		private readonly Action<string> EmitAction;

		public PlainTextOptions Options { get; set; } 


		public PlainTextDestination([NotNull] Action<string> emitAction, PlainTextOptions options = PlainTextOptions.Default)
		{
			Contract.RequiresNotNull(emitAction, nameof(emitAction));
			EmitAction   = emitAction;
			Options      = options;
		}


		public PlainTextDestination([NotNull] StringBuilder stringBuilder, PlainTextOptions options = PlainTextOptions.Default)
		{
			Contract.RequiresNotNull(stringBuilder, nameof(stringBuilder));
			EmitAction = text => stringBuilder.Append(text);
			Options    = options;
		}


		private void Emit([NotNull] string text)
		{
			EmitAction(text);
		}

		
		/// <summary>
		/// Writes one separator, or two when DoubleParagraphSeparator is set and isTable is false:
		/// Cr and Lf together give \r\n, one alone gives \r or \n, neither gives U+2029, the
		/// Unicode paragraph separator. With Cr, Lf and Double set, a paragraph break is \r\n\r\n
		/// but a break between table rows is \r\n.
		/// </summary>
		private void EmitNewParagraph(bool isTable)
		{
			bool useCr = (Options & PlainTextOptions.ParagraphSeparatorCr) != 0;
			bool useLf = (Options & PlainTextOptions.ParagraphSeparatorLf) != 0;
			int  n     = !isTable && (Options & PlainTextOptions.DoubleParagraphSeparator) != 0 ? 2 : 1;

			for (int i = 0; i < n; i++)
			{
				if (useCr)
				{
					if (useLf)
						EmitAction(CrLf);
					else
						EmitAction(Cr);
				}
				else
				{
					if (useLf)
						EmitAction(Lf);
					else
						EmitAction("\u2029");
				}
			}
		}


		/// <summary>
		/// True unless NoTableLayout is set; without table layout, cells add no tabs and paragraphs
		/// inside cells are separated like any others.
		/// </summary>
		private bool TableLayout => (Options & PlainTextOptions.NoTableLayout) == 0;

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
			// With table layout the row and cell handlers supply the separators, so several
			// paragraphs in one cell run together with nothing between them.
			if (TableLayout && paragraph.TableCell != null)
				return;

			// A paragraph marked IsFirst gets no leading separator, so breaks appear only between
			// paragraphs.
			if (!paragraph.IsFirst)
				EmitNewParagraph(false);
		}


		void IDestination.EndParagraph(IParagraph paragraph)
		{
		}


		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
			((IDestination)this).StartParagraph(paragraph);
			// The list item text follows the usual separator and precedes the paragraph's runs.
			Emit(paragraph.ListItem.Text);
		}


		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}


		void IDestination.EmitTextRun(ITextRun text)
		{
			Emit(text.Text);
		}


		void IDestination.EmitImage(IImageRun image)
		{
			// NoImagePlaceholder swaps U+FFFC, the object replacement character, for a single
			// space, so each image still takes one character.
			if ((Options & PlainTextOptions.NoImagePlaceholder) != 0)
				Emit(AltImagePlaceholder);
			else
				Emit("\xfffc");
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


		void IDestination.StartTable(ITable table)
		{
		}


		void IDestination.EndTable(ITable table)
		{
		}


		void IDestination.StartTableRow(ITableRow row)
		{
			if (!TableLayout) return;

			// The first row of a table not marked IsFirst still needs a break from the content
			// before it, and that break may be doubled; later rows get a single break.
			if (row.RowIndex != 0 || !row.Table.IsFirst)
				EmitNewParagraph(row.RowIndex != 0);
		}


		void IDestination.EndTableRow(ITableRow row)
		{
		}


		void IDestination.StartTableCell(ITableCell cell)
		{
			if (!TableLayout) return;
			// A tab goes before every cell but the first, so a three-cell row reads "a\tb\tc".
			if (cell.ColumnIndex != 0) Emit(CellSeparator);
		}


		void IDestination.EndTableCell(ITableCell cell)
		{
		}

		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
			if (!TableLayout) return;
			// Merged and skipped cells still emit their tab so later cells keep their column: with
			// the middle of three cells merged, the row reads "a\t\tc".
			if (cell.ColumnIndex != 0) Emit(CellSeparator);
		}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
			if (!TableLayout) return;
			if (cell.ColumnIndex != 0) Emit(CellSeparator);
		}
	}
}
