// Stand-in for the piece table of the rich-text model (DevExpress.XtraRichEdit.Model): the text of a
// document part held for real as a text buffer, the runs over it (each with its character
// properties) and the paragraphs (each a range of runs that ends with a paragraph mark), with the
// insertions, fields, bookmarks and lists that the desktop program's callers make.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>The runs of a piece table, by run index.</summary>
	public class TextRunCollection : IReadOnlyList<TextRunBase>
	{
		internal readonly List<TextRunBase> Items = new List<TextRunBase>();

		/// <summary>The run at <paramref name="index"/>.</summary>
		public TextRunBase this[RunIndex index] => Items[index.ToInt()];

		TextRunBase IReadOnlyList<TextRunBase>.this[int index] => Items[index];

		/// <summary>The number of runs.</summary>
		public int Count => Items.Count;

		/// <summary>The last run.</summary>
		public TextRunBase Last => Items[Items.Count - 1];

		/// <summary>The first run.</summary>
		public TextRunBase First => Items[0];

		/// <inheritdoc/>
		public IEnumerator<TextRunBase> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The paragraphs of a piece table, by paragraph index.</summary>
	public class ParagraphCollection : IReadOnlyList<Paragraph>
	{
		internal readonly List<Paragraph> Items = new List<Paragraph>();

		/// <summary>The paragraph at <paramref name="index"/>.</summary>
		public Paragraph this[ParagraphIndex index] => Items[index.ToInt()];

		Paragraph IReadOnlyList<Paragraph>.this[int index] => Items[index];

		/// <summary>The number of paragraphs.</summary>
		public int Count => Items.Count;

		/// <summary>The last paragraph.</summary>
		public Paragraph Last => Items[Items.Count - 1];

		/// <summary>The first paragraph.</summary>
		public Paragraph First => Items[0];

		/// <inheritdoc/>
		public IEnumerator<Paragraph> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The run that an insertion produced (or grew) and the position after it.</summary>
	public class LastInsertedRunInfo<TRun>
		where TRun : TextRunBase
	{
		/// <summary>The run.</summary>
		public TRun Run { get; internal set; }

		/// <summary>The position after the run's end.</summary>
		public DocumentLogPosition LogPosition { get; internal set; }
	}

	/// <summary>The hyperlink infos of a piece table's fields, by field index.</summary>
	public class HyperlinkInfoCollection
	{
		private readonly Dictionary<int, HyperlinkInfo> items = new Dictionary<int, HyperlinkInfo>();

		/// <summary>The hyperlink info of the field at <paramref name="fieldIndex"/>, if it is a hyperlink.</summary>
		public bool TryGetHyperlinkInfo(int fieldIndex, out HyperlinkInfo info) => items.TryGetValue(fieldIndex, out info);

		/// <summary>Sets the hyperlink info of a field.</summary>
		public void Add(int fieldIndex, HyperlinkInfo info) => items[fieldIndex] = info;

		/// <summary>The number of hyperlinks.</summary>
		public int Count => items.Count;
	}

	/// <summary>The fields of a piece table.</summary>
	public class FieldCollection : List<Field>
	{
	}

	/// <summary>The tables of a piece table.</summary>
	public class TableCollection : List<Table>
	{
	}

	/// <summary>Assigns paragraphs to table cells.</summary>
	public class TableCellsManager
	{
		private readonly PieceTable pieceTable;

		/// <summary>Makes the manager of <paramref name="pieceTable"/>.</summary>
		public TableCellsManager(PieceTable pieceTable) { this.pieceTable = pieceTable; }

		/// <summary>Makes the paragraphs from <paramref name="startParagraph"/> to <paramref name="endParagraph"/> the content of <paramref name="cell"/>.</summary>
		public void InitializeTableCell(TableCell cell, ParagraphIndex startParagraph, ParagraphIndex endParagraph)
		{
			cell.StartParagraphIndex = startParagraph;
			cell.EndParagraphIndex = endParagraph;
			for (var i = startParagraph.ToInt(); i <= endParagraph.ToInt() && i < pieceTable.Paragraphs.Count; i++)
				pieceTable.Paragraphs.Items[i].Cell = cell;
		}
	}

	/// <summary>
	/// The text of a document part: a text buffer, the runs over it and the paragraphs. A new piece
	/// table holds one empty paragraph (its paragraph mark); text and paragraph marks are inserted
	/// before a position, usually the final mark.
	/// </summary>
	public class PieceTable
	{
		/// <summary>The character of a paragraph mark.</summary>
		public const char ParagraphMark = '\r';

		/// <summary>Makes a piece table of <paramref name="documentModel"/> with one empty paragraph.</summary>
		public PieceTable(DocumentModel documentModel)
		{
			DocumentModel = documentModel;
			TableCellsManager = new TableCellsManager(this);
			Clear();
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The characters of the piece table, in order.</summary>
		public StringBuilder TextBuffer { get; } = new StringBuilder();

		/// <summary>The runs.</summary>
		public TextRunCollection Runs { get; } = new TextRunCollection();

		/// <summary>The paragraphs.</summary>
		public ParagraphCollection Paragraphs { get; } = new ParagraphCollection();

		/// <summary>The fields (hyperlinks among them).</summary>
		public FieldCollection Fields { get; } = new FieldCollection();

		/// <summary>The hyperlinks of the fields.</summary>
		public HyperlinkInfoCollection HyperlinkInfos { get; } = new HyperlinkInfoCollection();

		/// <summary>The bookmarks.</summary>
		public List<Bookmark> Bookmarks { get; } = new List<Bookmark>();

		/// <summary>The tables.</summary>
		public TableCollection Tables { get; } = new TableCollection();

		/// <summary>Assigns paragraphs to table cells.</summary>
		public TableCellsManager TableCellsManager { get; }

		/// <summary>The text run that the last text insertion made or grew, else null.</summary>
		public LastInsertedRunInfo<TextRun> LastInsertedRunInfo { get; private set; }

		/// <summary>The picture run that the last picture insertion made, else null.</summary>
		public LastInsertedRunInfo<InlinePictureRun> LastInsertedInlinePictureRunInfo { get; private set; }

		/// <summary>The separator run that the last separator insertion made, else null.</summary>
		public LastInsertedRunInfo<SeparatorTextRun> LastInsertedSeparatorRunInfo { get; private set; }

		/// <summary>The position of the first character.</summary>
		public DocumentLogPosition DocumentStartLogPosition => DocumentLogPosition.Zero;

		/// <summary>The position of the final paragraph mark (where appended text goes).</summary>
		public DocumentLogPosition DocumentEndLogPosition => new DocumentLogPosition(Math.Max(0, TextBuffer.Length - 1));

		/// <summary>Whether this is the main text of the document.</summary>
		public bool IsMain => DocumentModel == null || ReferenceEquals(DocumentModel.MainPieceTable, this);

		/// <summary>Makes the piece table one empty paragraph again.</summary>
		public void Clear()
		{
			TextBuffer.Clear();
			Runs.Items.Clear();
			Paragraphs.Items.Clear();
			Fields.Clear();
			Bookmarks.Clear();
			Tables.Clear();
			var paragraph = new Paragraph(this);
			Paragraphs.Items.Add(paragraph);
			TextBuffer.Append(ParagraphMark);
			Runs.Items.Add(new ParagraphRun(paragraph) { StartIndex = 0, Length = 1 });
			Renumber();
		}

		/// <summary>The whole text (paragraph marks as '\r').</summary>
		public string GetText() => TextBuffer.ToString();

		/// <summary>The text from <paramref name="start"/>, <paramref name="length"/> characters (cut to the text).</summary>
		public string GetText(DocumentLogPosition start, int length)
		{
			var from = Math.Clamp(start.ToInt(), 0, TextBuffer.Length);
			var count = Math.Clamp(length, 0, TextBuffer.Length - from);
			return TextBuffer.ToString(from, count);
		}

		/// <summary>The index of the paragraph that holds <paramref name="logPosition"/> (the last one past the end).</summary>
		public ParagraphIndex FindParagraphIndex(DocumentLogPosition logPosition)
		{
			var position = logPosition.ToInt();
			for (var i = 0; i < Paragraphs.Count; i++)
			{
				var paragraph = Paragraphs.Items[i];
				if (position < paragraph.LogPosition.ToInt() + paragraph.Length)
					return new ParagraphIndex(i);
			}
			return new ParagraphIndex(Paragraphs.Count - 1);
		}

		/// <summary>The index of the run that holds <paramref name="logPosition"/> (the last one past the end).</summary>
		public RunIndex FindRunIndex(DocumentLogPosition logPosition)
		{
			var position = logPosition.ToInt();
			for (var i = 0; i < Runs.Count; i++)
			{
				var run = Runs.Items[i];
				if (position < run.StartIndex + run.Length)
					return new RunIndex(i);
			}
			return new RunIndex(Runs.Count - 1);
		}

		/// <summary>
		/// Finds the run of <paramref name="paragraph"/> that holds <paramref name="logPosition"/>:
		/// sets <paramref name="runIndex"/> to it and returns the run's start.
		/// </summary>
		public DocumentLogPosition FindRunStartLogPosition(Paragraph paragraph, DocumentLogPosition logPosition, ref RunIndex runIndex)
		{
			var position = logPosition.ToInt();
			for (var i = paragraph.FirstRunIndex.ToInt(); i <= paragraph.LastRunIndex.ToInt(); i++)
			{
				var run = Runs.Items[i];
				if (position < run.StartIndex + run.Length || i == paragraph.LastRunIndex.ToInt())
				{
					runIndex = new RunIndex(i);
					return new DocumentLogPosition(run.StartIndex);
				}
			}
			runIndex = paragraph.LastRunIndex;
			return new DocumentLogPosition(Runs.Items[runIndex.ToInt()].StartIndex);
		}

		/// <summary>
		/// Inserts <paramref name="text"/> before the input position, with its character formatting.
		/// Text that follows a text run of the same formatting grows that run. The input position
		/// moves past the text.
		/// </summary>
		public void InsertTextCore(InputPosition position, string text)
		{
			if (string.IsNullOrEmpty(text))
				return;
			var at = position.LogPosition.ToInt();
			var runIndex = SplitRunAt(at);
			var previous = runIndex > 0 ? Runs.Items[runIndex - 1] : null;
			TextRun run;
			var merged = false;
			if (previous is TextRun textRun && previous.GetType() == typeof(TextRun) && previous.StartIndex + previous.Length == at && textRun.CharacterProperties.HasSameValues(position.CharacterFormatting))
			{
				merged = true;
				run = textRun;
				ShiftAfter(at, text.Length);
				TextBuffer.Insert(at, text);
				run.Length += text.Length;
			}
			else
			{
				var paragraph = Paragraphs.Items[FindParagraphIndex(new DocumentLogPosition(at)).ToInt()];
				run = new TextRun(paragraph) { StartIndex = at, Length = text.Length };
				run.CharacterProperties.CopyFrom(position.CharacterFormatting);
				ShiftAfter(at, text.Length);
				TextBuffer.Insert(at, text);
				Runs.Items.Insert(runIndex, run);
			}
			Renumber();
			position.LogPosition = new DocumentLogPosition(at + text.Length);
			position.ParagraphIndex = run.Paragraph.Index;
			LastInsertedRunInfo = new LastInsertedRunInfo<TextRun> { Run = run, LogPosition = new DocumentLogPosition(run.StartIndex + run.Length) };
			LastInsertedInlinePictureRunInfo = null;
			LastInsertedSeparatorRunInfo = null;
			if (merged)
				DocumentModel?.RaiseRunMerged(this, run.Paragraph.Index, run.GetRunIndex(), text.Length);
			else
				DocumentModel?.RaiseRunInserted(this, run.Paragraph.Index, run.GetRunIndex(), text.Length, 0);
		}

		/// <summary>
		/// Inserts a paragraph mark before the input position: the text before it becomes a paragraph
		/// of its own (with the paragraph's properties), and the input position moves to the next
		/// paragraph.
		/// </summary>
		public void InsertParagraphCore(InputPosition position)
		{
			var at = position.LogPosition.ToInt();
			var runIndex = SplitRunAt(at);
			var paragraphIndex = FindParagraphIndex(new DocumentLogPosition(at)).ToInt();
			var paragraph = Paragraphs.Items[paragraphIndex];
			var next = new Paragraph(this);
			next.ParagraphProperties.CopyFrom(paragraph.ParagraphProperties);
			next.Tabs.SetTabs(paragraph.Tabs.GetTabs());
			next.ParagraphStyle = paragraph.ParagraphStyle;
			next.Cell = paragraph.Cell;
			var mark = new ParagraphRun(paragraph) { StartIndex = at, Length = 1 };
			mark.CharacterProperties.CopyFrom(position.CharacterFormatting);
			ShiftAfter(at, 1);
			TextBuffer.Insert(at, ParagraphMark);
			Runs.Items.Insert(runIndex, mark);
			// the runs after the new mark belong to the next paragraph
			for (var i = runIndex + 1; i < Runs.Count && Runs.Items[i].Paragraph == paragraph; i++)
				Runs.Items[i].Paragraph = next;
			Paragraphs.Items.Insert(paragraphIndex + 1, next);
			Renumber();
			position.LogPosition = new DocumentLogPosition(at + 1);
			position.ParagraphIndex = next.Index;
			DocumentModel?.RaiseParagraphInserted(this, SectionIndex.Zero, paragraph.Index, mark.GetRunIndex(), paragraph.Cell, false, paragraph.Index, 0);
		}

		/// <summary>
		/// Inserts a picture before the input position, as a run of one character; the input
		/// position moves past it.
		/// </summary>
		public InlinePictureRun AppendImage(InputPosition position, DevExpress.Office.Utils.OfficeImage image, System.Drawing.Size size)
		{
			var at = position.LogPosition.ToInt();
			var runIndex = SplitRunAt(at);
			var paragraph = Paragraphs.Items[FindParagraphIndex(new DocumentLogPosition(at)).ToInt()];
			var run = new InlinePictureRun(paragraph) { StartIndex = at, Length = 1, Image = image, ActualSize = size };
			run.CharacterProperties.CopyFrom(position.CharacterFormatting);
			ShiftAfter(at, 1);
			TextBuffer.Insert(at, InlinePictureRun.ObjectCharacter);
			Runs.Items.Insert(runIndex, run);
			Renumber();
			position.LogPosition = new DocumentLogPosition(at + 1);
			LastInsertedRunInfo = null;
			LastInsertedInlinePictureRunInfo = new LastInsertedRunInfo<InlinePictureRun> { Run = run, LogPosition = position.LogPosition };
			LastInsertedSeparatorRunInfo = null;
			return run;
		}


		/// <summary>
		/// Removes an empty last paragraph that follows another one, so that the text does not end
		/// with an empty line.
		/// </summary>
		public void FixLastParagraph()
		{
			if (Paragraphs.Count < 2)
				return;
			var last = Paragraphs.Last;
			if (last.Length != 1)
				return;
			var mark = Runs.Items[last.LastRunIndex.ToInt()];
			TextBuffer.Remove(mark.StartIndex, 1);
			Runs.Items.Remove(mark);
			Paragraphs.Items.Remove(last);
			Renumber();
		}

		/// <summary>
		/// Makes the range a hyperlink: its runs become a field of their own with the given target.
		/// </summary>
		public Field CreateHyperlink(DocumentLogPosition start, int length, HyperlinkInfo hyperlinkInfo)
		{
			var from = start.ToInt();
			var to = from + Math.Max(0, length);
			var first = SplitRunAt(from);
			var end = SplitRunAt(to);
			Renumber();
			var field = new Field(this) { FirstRunIndex = new RunIndex(first), LastRunIndex = new RunIndex(Math.Max(first, end - 1)), Index = Fields.Count };
			Fields.Add(field);
			HyperlinkInfos.Add(field.Index, hyperlinkInfo);
			return field;
		}

		/// <summary>Makes a bookmark of the given name over the range.</summary>
		public Bookmark CreateBookmark(DocumentLogPosition start, int length, string name)
		{
			var bookmark = new Bookmark(this, start, new DocumentLogPosition(start.ToInt() + length)) { Name = name };
			Bookmarks.Add(bookmark);
			return bookmark;
		}

		/// <summary>Makes <paramref name="paragraph"/> an item of a numbering list at the given level.</summary>
		public void AddNumberingListToParagraph(Paragraph paragraph, NumberingListIndex numberingListIndex, int listLevelIndex)
		{
			paragraph.NumberingListIndex = numberingListIndex;
			paragraph.ListLevelIndex = listLevelIndex;
		}

		/// <summary>Removes <paramref name="paragraph"/> from its numbering list.</summary>
		public void RemoveNumberingFromParagraph(Paragraph paragraph)
		{
			paragraph.NumberingListIndex = NumberingListIndex.NoNumberingList;
			paragraph.ListLevelIndex = 0;
		}

		/// <summary>
		/// Deletes <paramref name="length"/> characters from <paramref name="start"/>: the runs lose
		/// their characters, a run left empty goes, and a deleted paragraph mark joins its paragraph
		/// with the next one.
		/// </summary>
		public void DeleteContent(DocumentLogPosition start, int length)
		{
			var from = Math.Clamp(start.ToInt(), 0, TextBuffer.Length);
			var to = Math.Clamp(from + length, from, TextBuffer.Length - 1);
			if (to <= from)
				return;
			var first = SplitRunAt(from);
			var end = SplitRunAt(to);
			var removed = Runs.Items.GetRange(first, end - first);
			for (var i = removed.Count - 1; i >= 0; i--)
				DocumentModel?.RaiseRunRemoved(this, removed[i].Paragraph.Index, new RunIndex(first + i), removed[i].Length, 0);
			foreach (var run in removed.OfType<ParagraphRun>())
			{
				var paragraph = run.Paragraph;
				var index = Paragraphs.Items.IndexOf(paragraph);
				var next = Paragraphs.Items[index + 1];
				foreach (var other in Runs.Items.Where(r => r.Paragraph == paragraph))
					other.Paragraph = next;
				next.ParagraphProperties.CopyFrom(paragraph.ParagraphProperties);
				Paragraphs.Items.RemoveAt(index);
				DocumentModel?.RaiseParagraphMerged(this, SectionIndex.Zero, new ParagraphIndex(index), next.FirstRunIndex, 0);
			}
			Runs.Items.RemoveRange(first, end - first);
			TextBuffer.Remove(from, to - from);
			ShiftAfter(from, -(to - from));
			Renumber();
		}

		/// <summary>
		/// Makes a run boundary at <paramref name="logPosition"/>: a run that spans it is split in two
		/// (the tail keeps the formatting). Returns the index of the run that starts there.
		/// </summary>
		public int SplitRunAt(int logPosition)
		{
			for (var i = 0; i < Runs.Count; i++)
			{
				var run = Runs.Items[i];
				if (run.StartIndex == logPosition)
					return i;
				if (logPosition > run.StartIndex && logPosition < run.StartIndex + run.Length)
				{
					var tail = run.CloneForSplit();
					tail.StartIndex = logPosition;
					tail.Length = run.StartIndex + run.Length - logPosition;
					run.Length = logPosition - run.StartIndex;
					Runs.Items.Insert(i + 1, tail);
					foreach (var field in Fields)
					{
						if (field.FirstRunIndex.ToInt() > i) field.FirstRunIndex = field.FirstRunIndex + 1;
						if (field.LastRunIndex.ToInt() >= i) field.LastRunIndex = field.LastRunIndex + 1;
					}
					DocumentModel?.RaiseRunSplit(this, run.Paragraph.Index, new RunIndex(i), run.Length);
					return i + 1;
				}
			}
			return Runs.Count;
		}

		private void ShiftAfter(int logPosition, int delta)
		{
			foreach (var run in Runs.Items)
				if (run.StartIndex >= logPosition)
					run.StartIndex += delta;
			foreach (var bookmark in Bookmarks)
				bookmark.Shift(logPosition, delta);
		}

		internal void Renumber()
		{
			for (var p = 0; p < Paragraphs.Count; p++)
			{
				var paragraph = Paragraphs.Items[p];
				paragraph.Index = new ParagraphIndex(p);
				paragraph.FirstRunIndex = new RunIndex(-1);
			}
			for (var r = 0; r < Runs.Count; r++)
			{
				var run = Runs.Items[r];
				var paragraph = run.Paragraph;
				if (paragraph.FirstRunIndex.ToInt() < 0)
				{
					paragraph.FirstRunIndex = new RunIndex(r);
					paragraph.LogPosition = new DocumentLogPosition(run.StartIndex);
				}
				paragraph.LastRunIndex = new RunIndex(r);
			}
		}
	}

	/// <summary>
	/// Where the text that a piece table receives goes: the position, its paragraph and the
	/// character formatting that inserted text gets.
	/// </summary>
	public class InputPosition
	{
		/// <summary>Makes an input position at the start of <paramref name="pieceTable"/>.</summary>
		public InputPosition(PieceTable pieceTable)
		{
			PieceTable = pieceTable;
			CharacterFormatting = new CharacterProperties(pieceTable.DocumentModel);
			LogPosition = DocumentLogPosition.Zero;
			ParagraphIndex = ParagraphIndex.Zero;
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The position before which text goes.</summary>
		public DocumentLogPosition LogPosition { get; set; }

		/// <summary>The paragraph of the position.</summary>
		public ParagraphIndex ParagraphIndex { get; set; }

		/// <summary>The character formatting that inserted text gets.</summary>
		public CharacterFormattingBase CharacterFormatting { get; }
	}

	/// <summary>
	/// A paragraph of a piece table: a range of runs that ends with a paragraph mark, its paragraph
	/// properties, tab stops and list membership.
	/// </summary>
	public class Paragraph
	{
		/// <summary>Makes an empty paragraph of <paramref name="pieceTable"/>.</summary>
		public Paragraph(PieceTable pieceTable)
		{
			PieceTable = pieceTable;
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => PieceTable.DocumentModel;

		/// <summary>The index of the paragraph.</summary>
		public ParagraphIndex Index { get; internal set; }

		/// <summary>The index of the paragraph's first run.</summary>
		public RunIndex FirstRunIndex { get; internal set; }

		/// <summary>The index of the paragraph's last run (its paragraph mark).</summary>
		public RunIndex LastRunIndex { get; internal set; }

		/// <summary>The position of the paragraph's first character.</summary>
		public DocumentLogPosition LogPosition { get; internal set; }

		/// <summary>The number of characters, the paragraph mark included.</summary>
		public int Length
		{
			get
			{
				var last = PieceTable.Runs.Items[LastRunIndex.ToInt()];
				return last.StartIndex + last.Length - LogPosition.ToInt();
			}
		}

		/// <summary>The position of the paragraph's last character (its paragraph mark).</summary>
		public DocumentLogPosition EndLogPosition => new DocumentLogPosition(LogPosition.ToInt() + Length - 1);

		/// <summary>The paragraph properties.</summary>
		public ParagraphProperties ParagraphProperties { get; } = new ParagraphProperties();

		/// <summary>The paragraph's style, or null.</summary>
		public ParagraphStyle ParagraphStyle { get; set; }

		/// <summary>The tab stops.</summary>
		public TabProperties Tabs { get; } = new TabProperties();

		/// <summary>The numbering list of the paragraph, or <see cref="NumberingListIndex.NoNumberingList"/>.</summary>
		public NumberingListIndex NumberingListIndex { get; internal set; } = NumberingListIndex.NoNumberingList;

		/// <summary>The level of the paragraph in its numbering list.</summary>
		public int ListLevelIndex { get; internal set; }

		internal TableCell Cell { get; set; }

		/// <summary>The alignment.</summary>
		public ParagraphAlignment Alignment { get => ParagraphProperties.Alignment; set => ParagraphProperties.Alignment = value; }
		/// <summary>The indent on the left.</summary>
		public int LeftIndent { get => ParagraphProperties.LeftIndent; set => ParagraphProperties.LeftIndent = value; }
		/// <summary>The indent on the right.</summary>
		public int RightIndent { get => ParagraphProperties.RightIndent; set => ParagraphProperties.RightIndent = value; }
		/// <summary>The first-line indent.</summary>
		public int FirstLineIndent { get => ParagraphProperties.FirstLineIndent; set => ParagraphProperties.FirstLineIndent = value; }
		/// <summary>The kind of the first-line indent.</summary>
		public ParagraphFirstLineIndent FirstLineIndentType { get => ParagraphProperties.FirstLineIndentType; set => ParagraphProperties.FirstLineIndentType = value; }
		/// <summary>The space before the paragraph.</summary>
		public int SpacingBefore { get => ParagraphProperties.SpacingBefore; set => ParagraphProperties.SpacingBefore = value; }
		/// <summary>The space after the paragraph.</summary>
		public int SpacingAfter { get => ParagraphProperties.SpacingAfter; set => ParagraphProperties.SpacingAfter = value; }
		/// <summary>The line spacing.</summary>
		public float LineSpacing { get => ParagraphProperties.LineSpacing; set => ParagraphProperties.LineSpacing = value; }
		/// <summary>The kind of the line spacing.</summary>
		public ParagraphLineSpacing LineSpacingType { get => ParagraphProperties.LineSpacingType; set => ParagraphProperties.LineSpacingType = value; }
		/// <summary>Whether the paragraph runs right to left.</summary>
		public bool RightToLeft { get => ParagraphProperties.RightToLeft; set => ParagraphProperties.RightToLeft = value; }

		/// <summary>The tab stops.</summary>
		public TabFormattingInfo GetTabs() => Tabs.GetTabs();

		/// <summary>The table cell that holds the paragraph, or null.</summary>
		public TableCell GetCell() => Cell;

		/// <summary>Whether the paragraph is an item of a numbering list.</summary>
		public bool IsInList() => NumberingListIndex.ToInt() >= 0;

		/// <summary>The numbering list of the paragraph.</summary>
		public NumberingListIndex GetNumberingListIndex() => NumberingListIndex;

		/// <summary>The level of the paragraph in its numbering list.</summary>
		public int GetListLevelIndex() => ListLevelIndex;

		/// <summary>The character properties that the paragraph gives its runs: the document defaults.</summary>
		public MergedCharacterProperties GetMergedCharacterProperties(CharacterPropertiesMergerFlags flags)
		{
			var merger = new CharacterPropertiesMerger(DocumentModel, (CharacterFormattingBase)null);
			if (DocumentModel != null)
				merger.Merge(DocumentModel.DefaultCharacterProperties);
			return merger.MergedProperties;
		}

		/// <summary>The text of the paragraph, its paragraph mark included.</summary>
		public string GetText() => PieceTable.GetText(LogPosition, Length);

		/// <summary>The id of the HTML division that the paragraph came from (0: none).</summary>
		public int DivId { get; set; }

		/// <summary>True when the paragraph holds nothing but its paragraph mark.</summary>
		public bool IsEmpty => Length <= 1;

		/// <summary>The shading colour behind the paragraph.</summary>
		public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Empty;

		/// <summary>The outline level (0: body text).</summary>
		public int OutlineLevel { get; set; }

		/// <summary>The index of the paragraph's style in the document's paragraph styles.</summary>
		public int ParagraphStyleIndex { get; set; }

		/// <summary>The list level that the paragraph itself sets.</summary>
		public int GetOwnListLevelIndex() => ListLevelIndex;

		/// <summary>The numbering list that the paragraph itself sets.</summary>
		public NumberingListIndex GetOwnNumberingListIndex() => NumberingListIndex;

		/// <summary>The abstract list behind the paragraph's numbering list.</summary>
		public AbstractNumberingListIndex GetAbstractNumberingListIndex() => DocumentModel.NumberingLists[NumberingListIndex].AbstractNumberingListIndex;
	}

	/// <summary>A named paragraph style.</summary>
	public class ParagraphStyle
	{
		/// <summary>Makes a paragraph style.</summary>
		public ParagraphStyle(string styleName) { StyleName = styleName; }

		/// <summary>The style's name.</summary>
		public string StyleName { get; }

		/// <summary>The style's paragraph properties.</summary>
		public ParagraphProperties ParagraphProperties { get; } = new ParagraphProperties();
	}

	/// <summary>
	/// A run of a piece table: <see cref="Length"/> characters of the text buffer from
	/// <see cref="StartIndex"/>, with the run's own character properties over those of its style,
	/// its paragraph and the document defaults.
	/// </summary>
	public class TextRunBase
	{
		/// <summary>Makes a run of <paramref name="paragraph"/>.</summary>
		protected TextRunBase(Paragraph paragraph)
		{
			Paragraph = paragraph;
			PieceTable = paragraph.PieceTable;
			CharacterProperties = new CharacterProperties(PieceTable.DocumentModel);
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel => PieceTable.DocumentModel;

		/// <summary>The paragraph of the run.</summary>
		public Paragraph Paragraph { get; internal set; }

		/// <summary>The offset of the run's first character in the text buffer (its log position).</summary>
		public int StartIndex { get; internal set; }

		/// <summary>The number of characters.</summary>
		public int Length { get; internal set; }

		/// <summary>The offset of the run's last character.</summary>
		public int EndIndex => StartIndex + Length - 1;

		/// <summary>The run's own character properties.</summary>
		public CharacterProperties CharacterProperties { get; private set; }

		/// <summary>The run's character style, or null.</summary>
		public CharacterStyle CharacterStyle { get; set; }

		/// <summary>The index of the run.</summary>
		public RunIndex GetRunIndex() => new RunIndex(PieceTable.Runs.Items.IndexOf(this));

		/// <summary>The run's characters, read from <paramref name="textBuffer"/>.</summary>
		public string GetPlainText(StringBuilder textBuffer) => textBuffer.ToString(StartIndex, Length);

		/// <summary>The run's characters.</summary>
		public string GetText() => GetPlainText(PieceTable.TextBuffer);

		/// <summary>A run of the same kind and formatting, for the tail of a split.</summary>
		internal TextRunBase CloneForSplit()
		{
			var clone = (TextRunBase)MemberwiseClone();
			clone.CharacterProperties = new CharacterProperties(DocumentModel);
			clone.CharacterProperties.CopyFrom(CharacterProperties);
			return clone;
		}

		/// <summary>The character values in force: the run's own over its style's, its paragraph's and the defaults.</summary>
		public CharacterFormattingInfo MergedCharacterFormatting
		{
			get
			{
				var merger = new CharacterPropertiesMerger(DocumentModel, CharacterProperties);
				if (CharacterStyle != null)
					merger.Merge(CharacterStyle.GetMergedCharacterProperties());
				merger.Merge(Paragraph.GetMergedCharacterProperties(CharacterPropertiesMergerFlags.None));
				return merger.MergedProperties.Info;
			}
		}

		/// <summary>The font name in force.</summary>
		public string FontName => MergedCharacterFormatting.FontName;
		/// <summary>The font name of ASCII text in force.</summary>
		public string FontNameAscii => MergedCharacterFormatting.FontNameAscii;
		/// <summary>The font name of complex-script text in force.</summary>
		public string FontNameComplexScript => MergedCharacterFormatting.FontNameComplexScript;
		/// <summary>The font name of East Asian text in force.</summary>
		public string FontNameEastAsia => MergedCharacterFormatting.FontNameEastAsia;
		/// <summary>The font name of high-ANSI text in force.</summary>
		public string FontNameHighAnsi => MergedCharacterFormatting.FontNameHighAnsi;
		/// <summary>The background colour in force.</summary>
		public System.Drawing.Color BackColor => MergedCharacterFormatting.BackColor;
		/// <summary>The bidirectional embedding level of the run: 1 when it runs right to left, else 0.</summary>
		public int BidiLevel => RightToLeft ? 1 : 0;
		/// <summary>The index of the run's character style in the document's styles (0, the default style, when it has none).</summary>
		public int CharacterStyleIndex => CharacterStyle == null ? 0 : DocumentModel.CharacterStyles.IndexOf(CharacterStyle);
		/// <summary>Twice the font size in force.</summary>
		public int DoubleFontSize => MergedCharacterFormatting.DoubleFontSize;
		/// <summary>Twice the complex-script font size in force.</summary>
		public int DoubleFontSizeComplexScript => MergedCharacterFormatting.DoubleFontSizeComplexScript;
		/// <summary>Bold in force.</summary>
		public bool FontBold => MergedCharacterFormatting.FontBold;
		/// <summary>Complex-script bold in force.</summary>
		public bool FontBoldComplexScript => MergedCharacterFormatting.FontBoldComplexScript;
		/// <summary>Italic in force.</summary>
		public bool FontItalic => MergedCharacterFormatting.FontItalic;
		/// <summary>Complex-script italic in force.</summary>
		public bool FontItalicComplexScript => MergedCharacterFormatting.FontItalicComplexScript;
		/// <summary>The underline in force.</summary>
		public UnderlineType FontUnderlineType => MergedCharacterFormatting.FontUnderlineType;
		/// <summary>The strike-out in force.</summary>
		public StrikeoutType FontStrikeoutType => MergedCharacterFormatting.FontStrikeoutType;
		/// <summary>The script in force.</summary>
		public CharacterFormattingScript Script => MergedCharacterFormatting.Script;
		/// <summary>The text colour index in force.</summary>
		public int ForeColorIndex => MergedCharacterFormatting.ForeColorIndex;
		/// <summary>The highlight colour index in force.</summary>
		public int HighlightColorIndex => MergedCharacterFormatting.HighlightColorIndex;
		/// <summary>Whether the run is right to left.</summary>
		public bool RightToLeft => MergedCharacterFormatting.RightToLeft;
		/// <summary>The languages in force.</summary>
		public LangInfo LangInfo => MergedCharacterFormatting.LangInfo;
		/// <summary>Whether proofing is off.</summary>
		public bool NoProof => MergedCharacterFormatting.NoProof;
		/// <summary>Whether the run is hidden.</summary>
		public bool Hidden => MergedCharacterFormatting.Hidden;
	}

	/// <summary>A run of plain text.</summary>
	public class TextRun : TextRunBase
	{
		/// <summary>Makes a text run of <paramref name="paragraph"/>.</summary>
		public TextRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that holds a paragraph mark.</summary>
	public class ParagraphRun : TextRunBase
	{
		/// <summary>Makes the mark run of <paramref name="paragraph"/>.</summary>
		public ParagraphRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that holds a section mark.</summary>
	public class SectionRun : ParagraphRun
	{
		/// <summary>Makes a section mark run.</summary>
		public SectionRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that holds a separator.</summary>
	public class SeparatorTextRun : TextRunBase
	{
		/// <summary>Makes a separator run.</summary>
		public SeparatorTextRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A run of one character that holds an object.</summary>
	public class InlineObjectRun : TextRunBase
	{
		/// <summary>The character that stands for an object in the text.</summary>
		public const char ObjectCharacter = '\uFFFC';

		/// <summary>Makes an object run.</summary>
		public InlineObjectRun(Paragraph paragraph) : base(paragraph) { }

		/// <summary>The object's size in model units.</summary>
		public System.Drawing.Size ActualSize { get; set; }
	}

	/// <summary>A run that holds a picture in the text.</summary>
	public class InlinePictureRun : InlineObjectRun
	{
		/// <summary>Makes a picture run.</summary>
		public InlinePictureRun(Paragraph paragraph) : base(paragraph) { }

		/// <summary>The picture.</summary>
		public DevExpress.Office.Utils.OfficeImage Image { get; set; }
	}

	/// <summary>A run that starts or ends a field's code (a text run of its own kind).</summary>
	public abstract class FieldCodeRunBase : TextRun
	{
		/// <summary>Makes the run.</summary>
		protected FieldCodeRunBase(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that starts a field's code.</summary>
	public class FieldCodeStartRun : FieldCodeRunBase
	{
		/// <summary>Makes the run.</summary>
		public FieldCodeStartRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that ends a field's code.</summary>
	public class FieldCodeEndRun : FieldCodeRunBase
	{
		/// <summary>Makes the run.</summary>
		public FieldCodeEndRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>The run that ends a field's result.</summary>
	public class FieldResultEndRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public FieldResultEndRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A run that holds a check box.</summary>
	public class CheckBoxRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public CheckBoxRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A run of custom content.</summary>
	public class CustomRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public CustomRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A run that holds data.</summary>
	public class DataContainerRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public DataContainerRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A run that holds a drawing object.</summary>
	public class DrawingObjectRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public DrawingObjectRun(Paragraph paragraph) : base(paragraph) { }

		/// <summary>The drawing object.</summary>
		public DrawingObject DrawingObject { get; set; }

		/// <summary>The object's size in model units.</summary>
		public System.Drawing.Size ActualSize { get; set; }
	}

	/// <summary>A footnote reference run.</summary>
	public class FootnoteRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public FootnoteRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>An endnote reference run.</summary>
	public class EndnoteRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public EndnoteRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A non-breaking hyphen.</summary>
	public class NonBreakingHyphenRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public NonBreakingHyphenRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>An optional hyphen.</summary>
	public class OptionalHyphenRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public OptionalHyphenRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A note separator.</summary>
	public class NoteSeparatorRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public NoteSeparatorRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A note continuation separator.</summary>
	public class NoteContinuationSeparatorRun : TextRunBase
	{
		/// <summary>Makes the run.</summary>
		public NoteContinuationSeparatorRun(Paragraph paragraph) : base(paragraph) { }
	}

	/// <summary>A field of a piece table: the runs from <see cref="FirstRunIndex"/> to <see cref="LastRunIndex"/>.</summary>
	public class Field
	{
		/// <summary>Makes a field of <paramref name="pieceTable"/>.</summary>
		public Field(PieceTable pieceTable) { PieceTable = pieceTable; }

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The index of the field.</summary>
		public int Index { get; internal set; }

		/// <summary>The first run of the field.</summary>
		public RunIndex FirstRunIndex { get; internal set; }

		/// <summary>The last run of the field.</summary>
		public RunIndex LastRunIndex { get; internal set; }
	}

	/// <summary>The target of a hyperlink field: an address or an anchor (bookmark name).</summary>
	public class HyperlinkInfo
	{
		/// <summary>The address.</summary>
		public string NavigateUri { get; set; }

		/// <summary>The bookmark that the link goes to.</summary>
		public string Anchor { get; set; }

		/// <summary>The tool tip.</summary>
		public string ToolTip { get; set; }

		/// <summary>The target frame.</summary>
		public string Target { get; set; }

		/// <summary>Whether the link was visited.</summary>
		public bool Visited { get; set; }
	}

	/// <summary>A range of a piece table: from <see cref="Start"/> to <see cref="End"/>.</summary>
	public class BookmarkBase
	{
		/// <summary>Makes a range of <paramref name="pieceTable"/>.</summary>
		public BookmarkBase(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end)
		{
			PieceTable = pieceTable;
			Start = start;
			End = end;
		}

		/// <summary>The piece table.</summary>
		public PieceTable PieceTable { get; }

		/// <summary>The start.</summary>
		public DocumentLogPosition Start { get; private set; }

		/// <summary>The end.</summary>
		public DocumentLogPosition End { get; private set; }

		/// <summary>The number of characters.</summary>
		public int Length => End - Start;

		/// <summary>The lower of start and end.</summary>
		public DocumentLogPosition NormalizedStart => Start <= End ? Start : End;

		/// <summary>The higher of start and end.</summary>
		public DocumentLogPosition NormalizedEnd => Start <= End ? End : Start;

		internal void Shift(int logPosition, int delta)
		{
			if (Start.ToInt() >= logPosition) Start = Start + delta;
			if (End.ToInt() >= logPosition) End = End + delta;
		}
	}

	/// <summary>A named range of a piece table.</summary>
	public class Bookmark : BookmarkBase
	{
		/// <summary>Makes a bookmark of <paramref name="pieceTable"/>.</summary>
		public Bookmark(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }

		/// <summary>The name.</summary>
		public string Name { get; set; }
	}

	/// <summary>A comment on a range of a piece table.</summary>
	public class Comment : BookmarkBase
	{
		/// <summary>Makes a comment of <paramref name="pieceTable"/>.</summary>
		public Comment(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
	}

	/// <summary>A permission on a range of a piece table.</summary>
	public class RangePermission : BookmarkBase
	{
		/// <summary>Makes a range permission of <paramref name="pieceTable"/>.</summary>
		public RangePermission(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
	}

	/// <summary>A "moved from" revision range.</summary>
	public class MoveFromRevisionBookmark : BookmarkBase
	{
		/// <summary>Makes the range.</summary>
		public MoveFromRevisionBookmark(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
	}

	/// <summary>A "moved to" revision range.</summary>
	public class MoveToRevisionBookmark : BookmarkBase
	{
		/// <summary>Makes the range.</summary>
		public MoveToRevisionBookmark(PieceTable pieceTable, DocumentLogPosition start, DocumentLogPosition end) : base(pieceTable, start, end) { }
	}
}
