/*
 * Writes the document as RTF to a stream. Body content is buffered in a temporary writer while
 * generation runs, because the font and colour tables must come before the body but are only
 * complete after the last run. At EndDocument the header, font table, colour table and the
 * buffered body are written to the stream, so nothing reaches it before that call. Table rows
 * temporarily redirect BodyWriter into per-row buffers kept on a stack. Character formatting is
 * tracked in the Current fields, reset at each paragraph start, and compared on each run so that
 * control words are written only for changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common.Text.DocumentModel;
using RENVETIX.ElsaTia.Common.Text.Destinations.Rtf;
using RENVETIX.ElsaTia.Common.Text.Generation;

namespace RENVETIX.ElsaTia.Common.Text.Destinations
{
	public class RtfDestination : IDestination
	{
		public RtfDestination(Stream outputStream)
		{
			Contract.RequiresNotNull(outputStream, nameof(outputStream));
			OutputStream = outputStream;
			// Buffer for everything between the tables and the closing brace; copied into the
			// stream in EndDocument.
			BodyWriter = Rtf.Writer.CreateTemporaryWriter();
		}

		void IDestination.SetUpstreamContext(IUpstreamContext upstreamContext)
		{
		}
		
		void IDestination.StartDocument(IDocument document)
		{
		}
		
		/// <summary>
		/// Must be the last callback: it is the only place that touches OutputStream and it reads
		/// the tables filled while the body was written.
		/// </summary>
		void IDestination.EndDocument(IDocument document)
		{
			var output = new Writer(OutputStream);
			
			output.OpenGroup(formatOnNewLine: false);
			
				output.WriteControlWord("\\rtf1", 1);
				output.WriteControlWord("\\ansi");
				output.WriteControlWord("\\ansicpg", 1252);
				
				// Placed in an ignorable group so readers that don't know this destination can
				// skip it.
				output.OpenIgnorableGroup(formatOnNewLine: true);
				output.WriteControlWord("\\generator");
				output.WriteText("ATLAS.ti A-TEXT 3.0 RTF Writer 1.0");
				output.CloseGroup(formatOnNewLine: false);
				
				// Omitted entirely when no named font was used. Font id 0 is used for unnamed
				// fonts but never gets a table entry.
				if(FontTable.Count != 0)
				{
					output.OpenGroup(formatOnNewLine: true);
					output.WriteControlWord("\\fonttbl");
					// Entries are written in id order so each \f number in the body matches its
					// entry.
					foreach(var i in FontTable.OrderBy(p => p.Value))
					{
						var font = i.Key;
						var id = i.Value;
						output.OpenGroup(formatOnNewLine: false);
						output.WriteControlWord("\\f", id);
						output.WriteControlWord(font.GenericFont.ToRtf());
						if(font.PrimaryFont == null)
							output.WriteText("UNKNOWN_FONT");
						else
							output.WriteText(font.PrimaryFont);
						// Only the first secondary font is written, as the \falt alternative.
						if(font.SecondaryFonts.Length != 0)
						{
							output.OpenIgnorableGroup(formatOnNewLine: false);
							output.WriteControlWord("\\falt");
							output.WriteText(font.SecondaryFonts[0]);
							output.CloseGroup(formatOnNewLine: false);
						}
						output.WriteText(";");
						output.CloseGroup(formatOnNewLine: false);
					}
					output.CloseGroup(formatOnNewLine: false);
				}

				if(ColorTable.Count != 0)
				{
					output.OpenGroup(formatOnNewLine: true);
					output.WriteControlWord("\\colortbl");
					// The leading semicolon defines entry 0 as the automatic colour. This is why
					// GetColorId maps default colours to 0 and numbers the rest from 1.
					output.WriteText(";");
					foreach(var kvp in ColorTable.OrderBy(p => p.Value))
					{
						var color = kvp.Key;
						output.WriteControlWord("\\red", color.Red);
						output.WriteControlWord("\\green", color.Green);
						output.WriteControlWord("\\blue", color.Blue);
						output.WriteText(";");
					}
					output.CloseGroup(formatOnNewLine: false);
				}
				
				// The body is copied only after both tables, inside the same outer group.
				output.WriteContents(BodyWriter);
			
			output.CloseGroup(formatOnNewLine: false);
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

		/// <summary>
		/// Each paragraph gets its own group. \pard and \plain reset paragraph and character
		/// formatting, and \intbl marks paragraphs written while a table row is open.
		/// </summary>
		void IDestination.StartParagraph(IParagraph paragraph)
		{
			BodyWriter.OpenGroup(formatOnNewLine: true);
			
			BodyWriter.WriteControlWord("\\pard");
			BodyWriter.WriteControlWord("\\plain");
			if(TableStack.Count != 0)
				BodyWriter.WriteControlWord("\\intbl");
			
			if(paragraph.ParagraphStyle.Direction == Direction.RightToLeft)
				BodyWriter.WriteControlWord("\\rtlpar");
				
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.SpacingBefore.ToRtfOptional(controlWord: "\\sb", optionalValue: default(Twip)));
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.SpacingAfter.ToRtfOptional(controlWord: "\\sa", optionalValue: default(Twip)));
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.LeftIndent.ToRtfOptional(controlWord: "\\li", optionalValue: default(Twip)));
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.RightIndent.ToRtfOptional(controlWord: "\\ri", optionalValue: default(Twip)));
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.FirstLineIndent.ToRtfOptional(controlWord: "\\fi", optionalValue: default(Twip)));
			BodyWriter.WriteControlWord(paragraph.ParagraphStyle.Alignment.ToRtfOptional(optionalValue: ParagraphAlignment.Left));
			
			if(paragraph.ParagraphStyle.LineSpacing.Lines != 1.0)
			{
				// Line height in twentieths of a point, where 240 is single spacing. With \slmult
				// 1 it reads as a multiple, for example 1.5 lines gives \sl360.
				var lineSpacing = (int)Math.Round(paragraph.ParagraphStyle.LineSpacing.Lines * 240);
				// Line spacing
				BodyWriter.WriteControlWord("\\sl", lineSpacing);
				// Multiple line spacing
				BodyWriter.WriteControlWord("\\slmult", 1);
			}
			
			// Brings the tracked character state in line with what \plain just reset, so the next
			// run writes the control words it needs.
			ResetCharacterProperties(rtl: paragraph.ParagraphStyle.Direction == Direction.RightToLeft);
		}
		
		/// <summary>
		/// Closes the group opened in StartParagraph; the two calls must stay paired.
		/// </summary>
		void IDestination.EndParagraph(IParagraph paragraph)
		{
			BodyWriter.WriteControlWord("\\par");
			BodyWriter.CloseGroup(formatOnNewLine: true);
		}

		void IDestination.StartListParagraph(IListParagraph paragraph)
		{
		}

		void IDestination.EndListParagraph(IListParagraph paragraph)
		{
		}

		void IDestination.EmitNextParagraphRun(IParagraph paragraph, ITextRun nextParagraphRun)
		{
		}

		/// <summary>
		/// Each setter compares the run's value with the tracked state before the text is written,
		/// so formatting precedes the text it applies to.
		/// </summary>
		void IDestination.EmitTextRun(ITextRun text)
		{
			SetCharacterFont(text.CharacterStyle.FontFamily);
			SetCharacterFontSize(text.CharacterStyle.FontSize);
			SetCharacterFontStyle(text.CharacterStyle.FontStyle);
			SetCharacterUnderline(text.CharacterStyle.Underline);
			SetCharacterEffects(text.CharacterStyle.Effects);
			SetCharacterColor(text.CharacterStyle.Color);
			SetCharacterBackground(text.CharacterStyle.Background);
			SetCharacterDirection(text.IsRightToLeft);
			SetLanguage(text.Language);
			
			BodyWriter.WriteText(text.Text);
		}

		/// <summary>
		/// The image goes in its own \pict group with its type word, goal size and data written as
		/// hex. The data stream is disposed once it has been copied.
		/// </summary>
		void IDestination.EmitImage(IImageRun image)
		{
			BodyWriter.OpenGroup(formatOnNewLine: false);
			
			BodyWriter.WriteControlWord("\\pict");

			BodyWriter.WriteControlWord(image.ImageType.ToRtf());
			
			BodyWriter.WriteControlWord("\\picwgoal", image.Width.Value);
			BodyWriter.WriteControlWord("\\pichgoal", image.Height.Value);
			
			using(var imageStream = image.ImageData.GetData())
				BodyWriter.WriteHexEncoded(imageStream);

			BodyWriter.CloseGroup(formatOnNewLine: false);
		}

		void IDestination.StartTable(ITable table)
		{
		}
		
		void IDestination.EndTable(ITable table)
		{
		}
		
		/// <summary>
		/// The current writer becomes the row's outer writer, and BodyWriter is switched to the
		/// row's contents buffer so the cells' paragraphs land there. A row opened inside a cell
		/// nests, because its outer writer is the enclosing row's contents buffer.
		/// </summary>
		void IDestination.StartTableRow(ITableRow row)
		{
			var tableRow = new TableRow(BodyWriter, row);

			BodyWriter = tableRow.ContentsWriter;
			TableStack.Push(tableRow);
		}
		
		/// <summary>
		/// Pops the row and restores the enclosing writer. It then writes, in one group, the row
		/// definition, the cell contents, the definition again and \row.
		/// </summary>
		void IDestination.EndTableRow(ITableRow row)
		{
			var tableRow = TableStack.Pop();
			BodyWriter = tableRow.OuterWriter;
			
			BodyWriter.OpenGroup(formatOnNewLine: true);
			
			BodyWriter.WriteContents(tableRow.DefinitionWriter);
			BodyWriter.WriteContents(tableRow.ContentsWriter);
			BodyWriter.WriteContents(tableRow.DefinitionWriter);
			BodyWriter.WriteControlWord("\\row");
			
			BodyWriter.CloseGroup(formatOnNewLine: true);
		}

		/// <summary>
		/// Adds the cell's right border to the row definition, while the cell's content keeps going
		/// to BodyWriter.
		/// </summary>
		void IDestination.StartTableCell(ITableCell cell)
		{
			TableStack.Peek().WriteCellDefinition(cell);
		}
		
		void IDestination.EndTableCell(ITableCell cell)
		{
			// Every cell's content ends with \cell in the contents buffer.
			BodyWriter.WriteControlWord("\\cell");
		}
		
		/// <summary>
		/// Merged and skipped cells add neither a \cellx border nor a \cell marker.
		/// </summary>
		void IDestination.MergedTableCell(IMergedTableCell cell)
		{
		}
		
		void IDestination.SkippedTableCell(ISkippedTableCell cell)
		{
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

		/// <summary>
		/// Holds one open row's buffers: the definition (\trowd and \cellx words) and the cell
		/// contents, plus the writer to restore when the row ends.
		/// </summary>
		private class TableRow
		{
			public readonly Writer OuterWriter;
			public readonly Writer DefinitionWriter;
			public readonly Writer ContentsWriter;
			
			public TableRow(Writer outerWriter, ITableRow row)
			{
				OuterWriter = outerWriter;
				DefinitionWriter = Writer.CreateTemporaryWriter();
				ContentsWriter = Writer.CreateTemporaryWriter();
				
				WriteTableDefinition(row);
			}

			private void WriteTableDefinition(ITableRow row)
			{
				// Starts the definition with \trowd, writes the row index as both \irow and
				// \irowband, then adds the table style's alignment.
				DefinitionWriter.WriteControlWord("\\trowd");
				
				DefinitionWriter.WriteControlWord("\\irow", row.RowIndex);
				DefinitionWriter.WriteControlWord("\\irowband", row.RowIndex);
				
				var style = row.Table.TableStyle;
				DefinitionWriter.WriteControlWord(style.Alignment.ToRtf());
			}
			
			/// <summary>
			/// Borders are cumulative positions. For example, with column widths 1000, 2000 and
			/// 1500, a cell in column 0 spanning two columns gives \cellx3000. The next cell, in
			/// column 2, gives \cellx4500.
			/// </summary>
			public void WriteCellDefinition(ITableCell cell)
			{
				int width = 0;
				for(int i = 0; i < cell.ColumnSpan; i++)
				{
					var columnDefinition = cell.Row.Table.ColumnDefinitions[cell.ColumnIndex + i];
					width += columnDefinition.Width.Value;
				}
				
				int nextCellBorder = CellStart + width;
				DefinitionWriter.WriteControlWord("\\cellx", nextCellBorder);
				CellStart = nextCellBorder;
			}
			
			/// <summary>
			/// Right edge of the previous cell in this row; it starts at 0 for each new row.
			/// </summary>
			private int CellStart;
		}

		/// <summary>
		/// Default colours map to 0, the automatic entry. Any other colour keeps the id it was
		/// given on first use, computed as Count + 1, so with an empty table the first colour gets
		/// 1.
		/// </summary>
		private int GetColorId(Color color)
		{
			if(color.IsDefault) return 0;
			return ColorTable.GetOrAddValue(color, _ => ColorTable.Count + 1);
		}

		/// <summary>
		/// Fonts with a blank primary name map to 0 and are never added to the table.
		/// </summary>
		private int GetFontId(FontFamily font)
		{
			if(string.IsNullOrWhiteSpace(font.PrimaryFont)) return 0;
			return FontTable.GetOrAddValue(font, _ => FontTable.Count + 1);
		}

		private void ResetCharacterProperties(bool rtl)
		{
			CurrentBackground = 0;
			CurrentColor = 0;
			CurrentDirectionIsRtl = rtl;
			CurrentTextEffects = TextEffects.None;
			// -1 matches no font id, so the first run in each paragraph always writes \f, even for
			// font 0.
			CurrentFont = -1;
			// 12 points is taken as the size in effect after \plain.
			CurrentFontSize = FontSize.FromPoints(12);
			CurrentFontStyle = FontStyle.Normal;
			CurrentTextUnderline = Underline.None;
		}
		
		/// <summary>
		/// \f is written only when the id changes from the previous run in the paragraph.
		/// </summary>
		private void SetCharacterFont(FontFamily font)
		{
			int newFont = GetFontId(font);
			if(CurrentFont != newFont)
				BodyWriter.WriteControlWord("\\f", newFont);
			CurrentFont = newFont;
		}
		
		/// <summary>
		/// The current size is passed as the value to compare the new one against, and then becomes
		/// the tracked size.
		/// </summary>
		private void SetCharacterFontSize(FontSize size)
		{
			BodyWriter.WriteControlWord(size.ToRtfOptional(CurrentFontSize));
			CurrentFontSize = size;
		}
		
		private void SetCharacterFontStyle(FontStyle style)
		{
			BodyWriter.WriteControlWord(style.ToRtfOptional(CurrentFontStyle));
			CurrentFontStyle = style;
		}
		
		private void SetCharacterUnderline(Underline underline)
		{
			BodyWriter.WriteControlWord(underline.ToRtfOptional(CurrentTextUnderline));
			CurrentTextUnderline = underline;
		}
		
		/// <summary>
		/// Script and strike-through are each compared with the previous run's effects.
		/// </summary>
		private void SetCharacterEffects(TextEffects effects)
		{
			BodyWriter.WriteControlWord(effects.Script.ToRtfOptional(CurrentTextEffects.Script));
			// Only applies to Latin1: https://msdn.microsoft.com/en-us/library/Aa140283(v=office.10).aspx
			BodyWriter.WriteControlWord(effects.StrikeTrough.ToRtfOptional(CurrentTextEffects.StrikeTrough));
			CurrentTextEffects = effects;
		}
		
		private void SetCharacterColor(Color color)
		{
			int newColor = GetColorId(color);
			if(CurrentColor != newColor)
				BodyWriter.WriteControlWord("\\cf", newColor);
			CurrentColor = newColor;
		}
		
		/// <summary>
		/// Uses the same colour table as the foreground, so one colour shares one id in \cf and
		/// \highlight.
		/// </summary>
		private void SetCharacterBackground(Color color)
		{
			int newColor = GetColorId(color);
			if(CurrentBackground != newColor)
				BodyWriter.WriteControlWord("\\highlight", newColor);
			CurrentBackground = newColor;
		}
		
		/// <summary>
		/// Starts equal to the paragraph's direction after a reset, so runs that match the
		/// paragraph write neither \rtlch nor \ltrch.
		/// </summary>
		private void SetCharacterDirection(bool rtl)
		{
			if(CurrentDirectionIsRtl != rtl)
			{
				if(rtl)
					BodyWriter.WriteControlWord("\\rtlch");
				else
					BodyWriter.WriteControlWord("\\ltrch");
				
				CurrentDirectionIsRtl = rtl;
			}
		}
		
		/// <summary>
		/// Not reset per paragraph: \lang is written whenever the language differs from the last
		/// run's, across paragraph boundaries. CurrentLanguage starts as null.
		/// </summary>
		private void SetLanguage(string lang)
		{
			if(CurrentLanguage != lang)
			{
				var id = Builder.GetLang(lang);
				BodyWriter.WriteControlWord("\\lang", id);
				CurrentLanguage = lang;
			}
		}
		
		private readonly Stream OutputStream;
		/// <summary>
		/// Points to the document buffer, or to the contents buffer of the innermost open table
		/// row.
		/// </summary>
		private Writer BodyWriter;
		
		private readonly Dictionary<Color, int> ColorTable = new Dictionary<Color, int>();
		private readonly Dictionary<FontFamily, int> FontTable = new Dictionary<FontFamily, int>();
		private int CurrentBackground;
		private int CurrentColor;
		private bool CurrentDirectionIsRtl;
		private TextEffects CurrentTextEffects;
		private int CurrentFont;
		private FontSize CurrentFontSize;
		private FontStyle CurrentFontStyle;
		private Underline CurrentTextUnderline;
		private string CurrentLanguage;
		
		/// <summary>
		/// Non-empty exactly while a row is open; StartParagraph checks this to add \intbl.
		/// </summary>
		private readonly Stack<TableRow> TableStack = new Stack<TableRow>();
	}
}
