/*
 * Turns document events into a flat sequence of short text tokens, such as P and /P around a
 * paragraph, quoted text followed by its run id, and markers for tables, rows, cells, lists,
 * images and hyperlinks. Each token goes to the emit action, which is either the caller's delegate
 * or a StringBuilder that separates tokens with a space. Attributes that differ from the defaults
 * come first, in braces. The right-to-left flag set when a paragraph or next paragraph run starts
 * decides how later text runs are wrapped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NLog;
using RENVETIX.ElsaTia.Common.Text.Destinations;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public sealed class EncodedDestination : IDestination
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
		private readonly Action<String> _emitAction;

		/// <summary>
		/// Set from the paragraph style's direction by StartParagraph, StartListParagraph and
		/// EmitNextParagraphRun, and read by EmitTextRun; it keeps its value until one of those
		/// runs again.
		/// </summary>
		private Boolean isParagraphRightToLeft;

		public EncodedDestination(Action<String> emitAction)
		{
			Contract.RequiresNotNull(emitAction, nameof(emitAction));
			_emitAction = emitAction;
		}

		public EncodedDestination(StringBuilder stringBuilder)
		{
			Contract.RequiresNotNull(stringBuilder, nameof(stringBuilder));
			_emitAction = text => {
				// A space goes before every token unless the builder is empty, so a builder that
				// already holds text also gets a space before the first token.
				if (stringBuilder.Length > 0) {
					stringBuilder.Append(' ');
				}
				stringBuilder.Append(text);
			};
		}

		private void Emit(String text)
		{
			_emitAction(text);
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}

		void IDestination.StartDocument(IDocument document)
		{
			Log.Trace(String.Empty);
		}

		void IDestination.EndDocument(IDocument document)
		{
			Log.Trace(String.Empty);
		}

		void IDestination.RegisterParagraphStyle(ParagraphStyle paragraphStyle, Int32 paragraphStyleId)
		{
		}

		void IDestination.RegisterCharacterStyle(CharacterStyle characterStyle, Int32 characterStyleId)
		{
		}

		void IDestination.RegisterTableStyle(TableStyle tableStyle, Int32 tableStyleId)
		{
		}

		void IDestination.RegisterTableCellStyle(TableCellStyle tableCellStyle, Int32 tableCellStyleId)
		{
		}

		void IDestination.StartParagraph(IParagraph paragraph)
		{
			Log.Trace(String.Empty);
			this.isParagraphRightToLeft = paragraph.ParagraphStyle.Direction == Direction.RightToLeft;
			String options = OptionsFromParagraphStyle(paragraph.ParagraphStyle);
			// A default style emits "P"; a style with 120 tw spacing after emits "{A120}P".
			Emit(options + "P");
		}

		void IDestination.EndParagraph(IParagraph paragraph)
		{
			Log.Trace(String.Empty);
			Emit("/P");
		}

		void IDestination.StartListParagraph(IListParagraph listParagraph)
		{
			Log.Trace(String.Empty);
			this.isParagraphRightToLeft = listParagraph.ParagraphStyle.Direction == Direction.RightToLeft;
			String options = OptionsFromParagraphStyle(listParagraph.ParagraphStyle);
			ITextRun textRun = listParagraph.ListItemText;
			ListItem listItem = listParagraph.ListItem;
			// Unordered items emit L, an optional symbol code, U, the quoted marker text and then
			// the run id.
			if (listItem is UnorderedListItem unordered) {
				// Search for special characters that are encoded differently
				// See http://www.w3schools.com/cssref/pr_list-style-type.asp
				var specialCharacter = String.Empty;
				var s = unordered.Text;
				// Only the first character is checked, so Text must not be empty, because
				// Substring(0, 1) throws on an empty string. Bullet, white bullet, black small
				// square and white small square map to D, C, S and B.
				switch (s.Substring(0, 1)) {
					case "\u2022":
						specialCharacter = "D";
						break;
					case "\u25E6":
						specialCharacter = "C";
						break;
					case "\u25AA":
						specialCharacter = "S";
						break;
					case "\u25AB":
						specialCharacter = "B";
						break;
				}
				var symbolAttribute = String.Empty;
				// A recognized symbol moves into braces and is removed from the text: "• " on run
				// 7 with default options becomes "L {D}U' '7". An unknown marker such as "-" stays
				// inside the quotes, giving "L U'-'7".
				if (specialCharacter.Length > 0) {
					symbolAttribute = "{" + specialCharacter + "}";
					s = s.Substring(1);
				}
				Emit($"{options}L {symbolAttribute}U'{s}'{textRun.RunId}");
			} else {
				// Any item that is not unordered is cast to OrderedListItem, which throws
				// InvalidCastException for any other ListItem type.
				var ordered = (OrderedListItem)listItem;
				// N is the fallback for numbering styles not listed in the switch.
				var specialCharacter = "N";
				switch (ordered.Style) {
					case OrderedListStyle.NumberWithLeadingZero:
						specialCharacter = "Z";
						break;
					case OrderedListStyle.LowerAlpha:
						specialCharacter = "a";
						break;
					case OrderedListStyle.UpperAlpha:
						specialCharacter = "A";
						break;
					case OrderedListStyle.LowerRoman:
						specialCharacter = "r";
						break;
					case OrderedListStyle.UpperRoman:
						specialCharacter = "R";
						break;
				}
				// The doubled braces are literal braces: LowerRoman with value 3 and suffix "." on
				// run 5 emits "L {r 3}O'.'5".
				var symbolAttribute = $"{{{specialCharacter} {ordered.Value}}}";
				Emit($"{options}L {symbolAttribute}O'{ordered.Suffix}'{textRun.RunId}");
			}
		}

		void IDestination.EndListParagraph(IListParagraph listParagraph)
		{
			Log.Trace(String.Empty);
			Emit("/L");
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
			Log.Trace(String.Format("{0}", nextParagraphRun.RunId));
			this.isParagraphRightToLeft = paragraph.ParagraphStyle.Direction == Direction.RightToLeft;
			var attributes = String.Empty;
			// The size is written only when it differs from CharacterStyle.Default, for example
			// {Z12}N4 for a 12-point run 4.
			if (!nextParagraphRun.CharacterStyle.FontSize.Equals(CharacterStyle.Default.FontSize)) {
				var fontSize = nextParagraphRun.CharacterStyle.FontSize.Points;
				attributes = "{Z" + fontSize + "}";
				Log.Trace("Non-default font size: " + fontSize + " pt");
			}
			Emit(attributes + "N" + nextParagraphRun.RunId);
		}

		void IDestination.StartTable(ITable table)
		{
			Log.Trace(String.Empty);
			var columnCount = table.ColumnDefinitions.Count;
			// Only the column count is emitted: three column definitions give "{3}T".
			Emit("{" + columnCount + "}T");
		}

		void IDestination.EndTable(ITable table)
		{
			Log.Trace(String.Empty);
			Emit("/T");
		}

		void IDestination.StartTableRow(ITableRow row)
		{
			Log.Trace(String.Format("{0}", row.RowIndex));
			// The row token carries the row's RowIndex, so the first row gives "R0" when indexes
			// start at 0.
			Emit("R" + row.RowIndex);
		}

		void IDestination.EndTableRow(ITableRow row)
		{
			Log.Trace(String.Format("{0}", row.RowIndex));
			Emit("/R");
		}

		void IDestination.StartTableCell(ITableCell cell)
		{
			Log.Trace(String.Format("column {0}", cell.ColumnIndex));
			var attributes = "";
			var rowSpan = cell.RowSpan;
			var columnSpan = cell.ColumnSpan;
			// Spans are written only when a cell covers more than one row or column: row span 2
			// and column span 1 in column 0 give "{2 1}C0", and a plain cell gives "C0".
			if (rowSpan > 1 || columnSpan > 1) {
				attributes = "{" + rowSpan + " " + columnSpan + "}";
			}
			Emit(attributes + "C" + cell.ColumnIndex);
		}

		void IDestination.EndTableCell(ITableCell cell)
		{
			Log.Trace(String.Format("column {0}", cell.ColumnIndex));
			Emit("/C");
		}

		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
			Log.Trace(String.Format("column {0}", cell.ColumnIndex));
			// Merged cells emit both spans, the row and column where the merge starts, and this
			// cell's own row and column, all inside the braces before M.
			Emit("{" + cell.RowSpan + " " + cell.ColumnSpan
			                     + " " + cell.StartRow.RowIndex + " " + cell.StartColumnIndex
			                     + " " + cell.Row.RowIndex + " " + cell.ColumnIndex + "}M"
			);
		}

		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
			Log.Trace(String.Format("column {0}", cell.ColumnIndex));
			Emit("{" + cell.Row.RowIndex + " " + cell.ColumnIndex + "}S");
		}

		void IDestination.EmitTextRun(ITextRun textRun)
		{
			Log.Trace(String.Format("{0} '{1}'", textRun.RunId, textRun.Text));
			var attributes = String.Empty;

			if (!textRun.CharacterStyle.FontSize.Equals(CharacterStyle.Default.FontSize)) {
				var fontSize = textRun.CharacterStyle.FontSize.Points;
				attributes = "{Z" + fontSize + "}";
				Log.Trace("Non-default font size: " + fontSize + " pt");
			}

			String text = textRun.Text;
			// In right-to-left paragraphs the text is preceded by a right-to-left mark and
			// followed by a left-to-right mark.
			if (isParagraphRightToLeft) {
				text = "\u200F" + text + "\u200E";
			}

			Emit(attributes + "'" + text + "'" + textRun.RunId);
		}

		void IDestination.EmitImage(IImageRun imageRun)
		{
			// Width and height are the raw Value of each dimension, which the trace labels as
			// twips; a 1440 by 720 image on run 2 gives "{1440 720}I2".
			var width = imageRun.Width.Value;
			var height = imageRun.Height.Value;
			Log.Trace(String.Format("{0} [{1}×{2} tw]", imageRun.RunId, width, height));
			var size = "{" + width + " " + height + "}";
			Emit(size + "I" + imageRun.RunId);
		}

		void IDestination.StartHyperlink(IHyperlinkStart hyperlink)
		{
			Log.Trace(String.Format("{0} <{1}>", hyperlink.StartRunId, hyperlink.Href));
			// The href follows the start run id inside angle brackets, as in "H3<target>".
			Emit("H" + hyperlink.StartRunId + "<" + hyperlink.Href + ">");
		}

		void IDestination.EndHyperlink(IHyperlinkEnd hyperlink)
		{
			Log.Trace(String.Format("{0}", hyperlink.StartRunId));
			Emit("/H");
		}

		void IDestination.StartBookmarkRange(IBookmarkRangeStart bookmarkRange)
		{
			Log.Trace(String.Format("{0} ({1})", bookmarkRange.StartRunId, bookmarkRange.BookmarkId));
			throw new NotImplementedException();
		}

		void IDestination.EndBookmarkRange(IBookmarkRangeEnd bookmarkRange)
		{
			Log.Trace(String.Format("{0} ({1})", bookmarkRange.EndRunId, bookmarkRange.BookmarkId));
			throw new NotImplementedException();
		}

		void IDestination.CollapsedBookmarkRange(ICollapsedBookmarkRange bookmarkRange)
		{
			Log.Trace(String.Format("{0} ({1})", bookmarkRange.RunId, bookmarkRange.BookmarkId));
			throw new NotImplementedException();
		}

		private String OptionsFromParagraphStyle(ParagraphStyle paragraphStyle)
		{
			// Options are checked in a fixed order, A, B, D, F, G, L, R, S, U, and each is added
			// only when it differs from ParagraphStyle.Default. Direction and alignment are
			// written as their integer enum values.
			var options = new List<String>();
			ParagraphStyle defaultStyle = ParagraphStyle.Default;

			Int32 spacingAfter = paragraphStyle.SpacingAfter.Value;
			if (spacingAfter != defaultStyle.SpacingAfter.Value) {
				options.Add("A" + spacingAfter);
				Log.Trace("Non-default spacing after: " + spacingAfter + " tw");
			}
			Int32 spacingBefore = paragraphStyle.SpacingBefore.Value;
			if (spacingBefore != defaultStyle.SpacingBefore.Value) {
				options.Add("B" + spacingBefore);
				Log.Trace("Non-default spacing before: " + spacingBefore + " tw");
			}
			Direction direction = paragraphStyle.Direction;
			if (direction != defaultStyle.Direction) {
				options.Add("D" + (Int32)direction);
				Log.Trace("Non-default direction: " + direction);
			}
			Int32 firstLineIndent = paragraphStyle.FirstLineIndent.Value;
			if (firstLineIndent != defaultStyle.FirstLineIndent.Value) {
				options.Add("F" + firstLineIndent);
				Log.Trace("Non-default first-line indent: " + firstLineIndent + " tw");
			}
			ParagraphAlignment alignment = paragraphStyle.Alignment;
			if (alignment != defaultStyle.Alignment) {
				options.Add("G" + (Int32)alignment);
				Log.Trace("Non-default alignment: " + alignment);
			}
			Int32 leftIndent = paragraphStyle.LeftIndent.Value;
			if (leftIndent != defaultStyle.LeftIndent.Value) {
				options.Add("L" + leftIndent);
				Log.Trace("Non-default left indent: " + leftIndent + " tw");
			}
			Int32 rightIndent = paragraphStyle.RightIndent.Value;
			if (rightIndent != defaultStyle.RightIndent.Value) {
				options.Add("R" + rightIndent);
				Log.Trace("Non-default right indent: " + rightIndent + " tw");
			}
			LineSpacing lineSpacing = paragraphStyle.LineSpacing;
			// Line spacing is compared as a whole value, but only its Lines count is written.
			if (lineSpacing != defaultStyle.LineSpacing) {
				var s = lineSpacing.Lines;
				options.Add("S" + s);
				Log.Trace("Non-default line spacing: " + s + " lines");
			}
			Int32 tabStopSpacing = paragraphStyle.DefaultTabStopSpacing.Value;
			if (tabStopSpacing != defaultStyle.DefaultTabStopSpacing.Value) {
				options.Add("U" + tabStopSpacing);
				Log.Trace("Non-default tab stop spacing: " + tabStopSpacing + " tw");
			}
			// If every value is the default, the result is an empty string with no braces.
			// Otherwise, for example, spacing after 120 and left indent 360 give "{A120 L360}".
			if (options.Count == 0) {
				return String.Empty;
			}
			var joined = String.Join(" ", options);
			return "{" + joined + "}";
		}
	}
}
