// Stand-in for the document API of the rich-text library (DevExpress.XtraRichEdit.API.Native):
// documents and sub-documents over a model piece table, positions, ranges, paragraphs, character
// properties, hyperlinks, selections, sections and numbering lists. What a caller writes through it
// goes into the piece table, and what it reads comes from there. Written from the desktop program's
// callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Office;
using DevExpress.XtraRichEdit.API.Native.Implementation;
using ModelPieceTable = DevExpress.XtraRichEdit.Model.PieceTable;
using ModelLogPosition = DevExpress.XtraRichEdit.Model.DocumentLogPosition;

namespace DevExpress.XtraRichEdit.API.Native
{
	/// <summary>How the text is searched.</summary>
	[Flags]
	public enum SearchOptions
	{
		/// <summary>Case-insensitive, anywhere.</summary>
		None = 0,
		/// <summary>Case-sensitive.</summary>
		CaseSensitive = 1,
		/// <summary>Whole words only.</summary>
		WholeWord = 2,
	}

	/// <summary>How inserted content is formatted.</summary>
	public enum InsertOptions
	{
		/// <summary>It takes the formatting of the place it goes to.</summary>
		MatchDestinationFormatting,
		/// <summary>It keeps its own formatting.</summary>
		KeepSourceFormatting,
		/// <summary>It keeps only its text.</summary>
		KeepTextOnly,
	}

	/// <summary>The kind of an underline.</summary>
	public enum UnderlineType
	{
		/// <summary>None.</summary>
		None,
		/// <summary>A single line.</summary>
		Single,
		/// <summary>A double line.</summary>
		Double,
	}

	/// <summary>A position in a document: an offset of its text.</summary>
	public class DocumentPosition : IComparable<DocumentPosition>
	{
		/// <summary>Makes the position <paramref name="logPosition"/> of <paramref name="pieceTable"/>.</summary>
		public DocumentPosition(ModelPieceTable pieceTable, ModelLogPosition logPosition)
		{
			ModelPieceTable = pieceTable;
			LogPosition = logPosition;
		}

		internal ModelPieceTable ModelPieceTable { get; }

		internal ModelLogPosition LogPosition { get; }

		/// <summary>The offset of the position.</summary>
		public int ToInt() => LogPosition.ToInt();

		/// <summary>Starts a batch of changes of the position's sub-document.</summary>
		public SubDocument BeginUpdateDocument() => new NativeSubDocument(ModelPieceTable);

		/// <summary>Ends a batch of changes of the position's sub-document.</summary>
		public void EndUpdateDocument(SubDocument document) { }

		/// <summary>Compares by offset.</summary>
		public int CompareTo(DocumentPosition other) => other is null ? 1 : ToInt().CompareTo(other.ToInt());

		/// <summary>Equal when the offsets and sub-documents are.</summary>
		public override bool Equals(object obj) => obj is DocumentPosition other && ToInt() == other.ToInt() && ReferenceEquals(ModelPieceTable, other.ModelPieceTable);

		/// <inheritdoc/>
		public override int GetHashCode() => ToInt();

		/// <inheritdoc/>
		public override string ToString() => ToInt().ToString(System.Globalization.CultureInfo.InvariantCulture);

		/// <summary>Compares by offset.</summary>
		public static bool operator <(DocumentPosition a, DocumentPosition b) => a.ToInt() < b.ToInt();
		/// <summary>Compares by offset.</summary>
		public static bool operator >(DocumentPosition a, DocumentPosition b) => a.ToInt() > b.ToInt();
		/// <summary>Compares by offset.</summary>
		public static bool operator <=(DocumentPosition a, DocumentPosition b) => a.ToInt() <= b.ToInt();
		/// <summary>Compares by offset.</summary>
		public static bool operator >=(DocumentPosition a, DocumentPosition b) => a.ToInt() >= b.ToInt();
		/// <summary>Equal when both are null or equal.</summary>
		public static bool operator ==(DocumentPosition a, DocumentPosition b) => a is null ? b is null : a.Equals(b);
		/// <summary>Not equal.</summary>
		public static bool operator !=(DocumentPosition a, DocumentPosition b) => !(a == b);
	}

	/// <summary>A range of a document: from <see cref="Start"/>, <see cref="Length"/> characters.</summary>
	public class DocumentRange
	{
		/// <summary>Makes the range of <paramref name="pieceTable"/> from <paramref name="start"/> to <paramref name="end"/>.</summary>
		public DocumentRange(ModelPieceTable pieceTable, ModelLogPosition start, ModelLogPosition end)
		{
			ModelPieceTable = pieceTable;
			StartPosition = start <= end ? start : end;
			EndPosition = start <= end ? end : start;
		}

		internal ModelPieceTable ModelPieceTable { get; }

		internal ModelLogPosition StartPosition { get; }

		internal ModelLogPosition EndPosition { get; }

		/// <summary>The start.</summary>
		public DocumentPosition Start => new NativeDocumentPosition(ModelPieceTable, StartPosition);

		/// <summary>The end (after the last character).</summary>
		public DocumentPosition End => new NativeDocumentPosition(ModelPieceTable, EndPosition);

		/// <summary>The number of characters.</summary>
		public int Length => EndPosition - StartPosition;

		/// <summary>Whether <paramref name="position"/> lies in the range (the end included).</summary>
		public bool Contains(DocumentPosition position) => position.ToInt() >= StartPosition.ToInt() && position.ToInt() <= EndPosition.ToInt();

		/// <summary>Starts a batch of changes of the range's sub-document.</summary>
		public SubDocument BeginUpdateDocument() => new NativeSubDocument(ModelPieceTable);

		/// <summary>Ends a batch of changes of the range's sub-document.</summary>
		public void EndUpdateDocument(SubDocument document) { }

		/// <inheritdoc/>
		public override string ToString() => $"{StartPosition}..{EndPosition}";
	}

	/// <summary>A range given by its start and length.</summary>
	public class FixedRange
	{
		/// <summary>Makes the range.</summary>
		public FixedRange(int start, int length)
		{
			Start = start;
			Length = length;
		}

		/// <summary>The start.</summary>
		public int Start { get; }

		/// <summary>The number of characters.</summary>
		public int Length { get; }

		/// <summary>The end (after the last character).</summary>
		public int End => Start + Length;

		/// <summary>Whether the ranges share a character or touch.</summary>
		public bool Intersect(FixedRange other) => other != null && Start <= other.End && other.Start <= End;

		/// <summary>Whether <paramref name="position"/> lies in the range.</summary>
		public bool Contains(int position) => position >= Start && position <= End;

		/// <summary>Whether <paramref name="other"/> lies wholly in the range.</summary>
		public bool Contains(FixedRange other) => other != null && other.Start >= Start && other.End <= End;

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is FixedRange other && Start == other.Start && Length == other.Length;

		/// <inheritdoc/>
		public override int GetHashCode() => HashCode.Combine(Start, Length);

		/// <inheritdoc/>
		public override string ToString() => $"{Start}+{Length}";
	}

	/// <summary>A character style of a document.</summary>
	public class CharacterStyle
	{
		/// <summary>Makes the style of the model style <paramref name="modelStyle"/>.</summary>
		public CharacterStyle(DevExpress.XtraRichEdit.Model.CharacterStyle modelStyle) { ModelStyle = modelStyle; }

		internal DevExpress.XtraRichEdit.Model.CharacterStyle ModelStyle { get; }

		/// <summary>The style's name.</summary>
		public string Name => ModelStyle.StyleName;

		/// <summary>The style's text colour.</summary>
		public System.Drawing.Color? ForeColor
		{
			get => ModelStyle.CharacterProperties.Options.IsUsed(nameof(DevExpress.XtraRichEdit.Model.CharacterFormattingInfo.ForeColor)) ? ModelStyle.CharacterProperties.ForeColor : null;
			set { if (value.HasValue) ModelStyle.CharacterProperties.ForeColor = value.Value; }
		}

		/// <summary>The style's underline.</summary>
		public UnderlineType? Underline
		{
			get => ModelStyle.CharacterProperties.Options.UseFontUnderlineType
				? ModelStyle.CharacterProperties.FontUnderlineType == DevExpress.XtraRichEdit.Model.UnderlineType.None ? UnderlineType.None : UnderlineType.Single
				: null;
			set
			{
				if (value.HasValue)
					ModelStyle.CharacterProperties.FontUnderlineType = value.Value == UnderlineType.None ? DevExpress.XtraRichEdit.Model.UnderlineType.None : DevExpress.XtraRichEdit.Model.UnderlineType.Single;
			}
		}
	}

	/// <summary>The character styles of a document, by name.</summary>
	public class CharacterStyleCollection : IEnumerable<CharacterStyle>
	{
		private readonly DevExpress.XtraRichEdit.Model.DocumentModel documentModel;

		internal CharacterStyleCollection(DevExpress.XtraRichEdit.Model.DocumentModel documentModel) { this.documentModel = documentModel; }

		/// <summary>The style of the given name, or null.</summary>
		public CharacterStyle this[string name]
		{
			get
			{
				var style = documentModel.CharacterStyles.GetStyleByName(name);
				return style == null ? null : new CharacterStyle(style);
			}
		}

		/// <summary>The number of styles.</summary>
		public int Count => documentModel.CharacterStyles.Count;

		/// <inheritdoc/>
		public IEnumerator<CharacterStyle> GetEnumerator() => documentModel.CharacterStyles.Select(s => new CharacterStyle(s)).GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// The character properties of a range, as <see cref="SubDocument.BeginUpdateCharacters"/> gives
	/// them: a property read gives the value of the range's first run (null where the runs differ);
	/// a property set applies to the whole range when <see cref="SubDocument.EndUpdateCharacters"/>
	/// is called.
	/// </summary>
	public class CharacterProperties
	{
		internal CharacterProperties(DocumentRange range) { Range = range; }

		internal DocumentRange Range { get; }

		internal readonly List<Action<DevExpress.XtraRichEdit.Model.CharacterFormattingBase>> Changes = new List<Action<DevExpress.XtraRichEdit.Model.CharacterFormattingBase>>();

		private T? Read<T>(Func<DevExpress.XtraRichEdit.Model.TextRunBase, T> value)
			where T : struct
		{
			var runs = SubDocument.RunsOf(Range).ToList();
			if (runs.Count == 0) return null;
			var first = value(runs[0]);
			return runs.All(r => EqualityComparer<T>.Default.Equals(value(r), first)) ? first : null;
		}

		/// <summary>Bold.</summary>
		public bool? Bold
		{
			get => Read(r => r.FontBold);
			set { if (value.HasValue) Changes.Add(f => f.FontBold = value.Value); }
		}

		/// <summary>Italic.</summary>
		public bool? Italic
		{
			get => Read(r => r.FontItalic);
			set { if (value.HasValue) Changes.Add(f => f.FontItalic = value.Value); }
		}

		/// <summary>The underline.</summary>
		public UnderlineType? Underline
		{
			get => Read(r => r.FontUnderlineType == DevExpress.XtraRichEdit.Model.UnderlineType.None ? UnderlineType.None : UnderlineType.Single);
			set
			{
				if (value.HasValue)
					Changes.Add(f => f.FontUnderlineType = value.Value == UnderlineType.None ? DevExpress.XtraRichEdit.Model.UnderlineType.None : DevExpress.XtraRichEdit.Model.UnderlineType.Single);
			}
		}

		/// <summary>The font name.</summary>
		public string FontName
		{
			get
			{
				var runs = SubDocument.RunsOf(Range).Select(r => r.FontName).Distinct().ToList();
				return runs.Count == 1 ? runs[0] : null;
			}
			set { if (value != null) Changes.Add(f => f.SetFontNameAll(value)); }
		}

		/// <summary>The font size in points.</summary>
		public float? FontSize
		{
			get => Read(r => r.DoubleFontSize / 2f);
			set { if (value.HasValue) Changes.Add(f => f.DoubleFontSize = (int)Math.Round(value.Value * 2)); }
		}

		/// <summary>The text colour.</summary>
		public System.Drawing.Color? ForeColor
		{
			get => Read(r => r.DocumentModel.GetColor(r.ForeColorIndex));
			set { if (value.HasValue) Changes.Add(f => f.ForeColor = value.Value); }
		}

		/// <summary>The background colour.</summary>
		public System.Drawing.Color? BackColor
		{
			get => Read(r => r.DocumentModel.GetColor(r.HighlightColorIndex));
			set { if (value.HasValue) Changes.Add(f => f.BackColor = value.Value); }
		}

		/// <summary>The character style of the range's runs.</summary>
		public CharacterStyle Style
		{
			get
			{
				var styles = SubDocument.RunsOf(Range).Select(r => r.CharacterStyle).Distinct().ToList();
				return styles.Count == 1 && styles[0] != null ? new CharacterStyle(styles[0]) : null;
			}
			set => StyleToSet = value;
		}

		internal CharacterStyle StyleToSet { get; private set; }
	}

	/// <summary>A hyperlink of a document: a range and its target.</summary>
	public class Hyperlink
	{
		private readonly DevExpress.XtraRichEdit.Model.HyperlinkInfo info;

		internal Hyperlink(DocumentRange range, DevExpress.XtraRichEdit.Model.HyperlinkInfo info)
		{
			Range = range;
			this.info = info;
		}

		/// <summary>The linked text.</summary>
		public DocumentRange Range { get; }

		/// <summary>The address.</summary>
		public string NavigateUri { get => info.NavigateUri; set => info.NavigateUri = value; }

		/// <summary>The bookmark that the link goes to.</summary>
		public string Anchor { get => info.Anchor; set => info.Anchor = value; }

		/// <summary>The tool tip.</summary>
		public string ToolTip { get => info.ToolTip; set => info.ToolTip = value; }
	}

	/// <summary>The hyperlinks of a sub-document.</summary>
	public class HyperlinkCollection : IEnumerable<Hyperlink>
	{
		private readonly ModelPieceTable pieceTable;

		internal HyperlinkCollection(ModelPieceTable pieceTable) { this.pieceTable = pieceTable; }

		/// <summary>Makes the range a hyperlink (without target yet).</summary>
		public Hyperlink Create(DocumentRange range)
		{
			var info = new DevExpress.XtraRichEdit.Model.HyperlinkInfo();
			pieceTable.CreateHyperlink(range.StartPosition, range.Length, info);
			return new Hyperlink(new NativeDocumentRange(pieceTable, range.StartPosition, range.EndPosition), info);
		}

		/// <summary>The number of hyperlinks.</summary>
		public int Count => pieceTable.HyperlinkInfos.Count;

		/// <inheritdoc/>
		public IEnumerator<Hyperlink> GetEnumerator()
		{
			foreach (var field in pieceTable.Fields.ToList())
			{
				if (!pieceTable.HyperlinkInfos.TryGetHyperlinkInfo(field.Index, out var info))
					continue;
				var first = pieceTable.Runs[field.FirstRunIndex];
				var last = pieceTable.Runs[field.LastRunIndex];
				yield return new Hyperlink(new NativeDocumentRange(pieceTable, new ModelLogPosition(first.StartIndex), new ModelLogPosition(last.StartIndex + last.Length)), info);
			}
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>A paragraph of a document.</summary>
	public class Paragraph
	{
		internal Paragraph(DevExpress.XtraRichEdit.Model.Paragraph modelParagraph) { ModelParagraph = modelParagraph; }

		internal DevExpress.XtraRichEdit.Model.Paragraph ModelParagraph { get; }

		/// <summary>The paragraph's text, its paragraph mark included.</summary>
		public DocumentRange Range => new NativeDocumentRange(ModelParagraph.PieceTable, ModelParagraph.LogPosition, new ModelLogPosition(ModelParagraph.LogPosition.ToInt() + ModelParagraph.Length));

		/// <summary>The index of the paragraph.</summary>
		public int Index => ModelParagraph.Index.ToInt();

		/// <summary>Whether the paragraph is a list item.</summary>
		public bool IsInList => ModelParagraph.IsInList();

		/// <summary>The index of the paragraph's numbering list.</summary>
		public int ListIndex => ModelParagraph.GetNumberingListIndex().ToInt();

		/// <summary>The paragraph's level in its list.</summary>
		public int ListLevel => ModelParagraph.GetListLevelIndex();
	}

	/// <summary>The paragraphs of a sub-document.</summary>
	public class ReadOnlyParagraphCollection : IEnumerable<Paragraph>
	{
		internal ReadOnlyParagraphCollection(ModelPieceTable pieceTable) { PieceTable = pieceTable; }

		internal ModelPieceTable PieceTable { get; }

		/// <summary>The number of paragraphs.</summary>
		public int Count => PieceTable.Paragraphs.Count;

		/// <summary>The paragraph at <paramref name="index"/>.</summary>
		public Paragraph this[int index] => new NativeParagraph(PieceTable.Paragraphs[new DevExpress.XtraRichEdit.Model.ParagraphIndex(index)]);

		/// <summary>The paragraph that holds <paramref name="position"/>.</summary>
		public Paragraph Get(DocumentPosition position) => this[PieceTable.FindParagraphIndex(new ModelLogPosition(position.ToInt())).ToInt()];

		/// <summary>The paragraphs that <paramref name="range"/> touches.</summary>
		public IReadOnlyList<Paragraph> Get(DocumentRange range)
		{
			var first = PieceTable.FindParagraphIndex(range.StartPosition).ToInt();
			var last = PieceTable.FindParagraphIndex(new ModelLogPosition(Math.Max(range.StartPosition.ToInt(), range.EndPosition.ToInt() - 1))).ToInt();
			return Enumerable.Range(first, last - first + 1).Select(i => this[i]).ToList();
		}

		/// <inheritdoc/>
		public IEnumerator<Paragraph> GetEnumerator()
		{
			for (var i = 0; i < Count; i++)
				yield return this[i];
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The paragraphs of a sub-document, with list changes.</summary>
	public class ParagraphCollection : ReadOnlyParagraphCollection
	{
		internal ParagraphCollection(ModelPieceTable pieceTable) : base(pieceTable) { }

		/// <summary>Inserts a paragraph mark at <paramref name="position"/>; returns the paragraph that it ends.</summary>
		public Paragraph Insert(DocumentPosition position)
		{
			var input = new DevExpress.XtraRichEdit.Model.InputPosition(PieceTable) { LogPosition = new ModelLogPosition(position.ToInt()) };
			var index = PieceTable.FindParagraphIndex(input.LogPosition);
			PieceTable.InsertParagraphCore(input);
			return this[index.ToInt()];
		}

		/// <summary>Takes the paragraphs of <paramref name="range"/> out of their lists.</summary>
		public void RemoveNumberingFromParagraphs(DocumentRange range)
		{
			foreach (var paragraph in Get(range))
				PieceTable.RemoveNumberingFromParagraph(((NativeParagraph)paragraph).InnerParagraph);
		}
	}

	/// <summary>The selected ranges of a document.</summary>
	public class SelectionCollection : IEnumerable<DocumentRange>
	{
		internal readonly List<DocumentRange> Items = new List<DocumentRange>();

		/// <summary>The number of ranges.</summary>
		public int Count => Items.Count;

		/// <summary>The range at <paramref name="index"/>.</summary>
		public DocumentRange this[int index] => Items[index];

		/// <summary>Removes the range at <paramref name="index"/>.</summary>
		public void RemoveAt(int index) => Items.RemoveAt(index);

		/// <summary>Adds a range.</summary>
		public void Add(DocumentRange range) => Items.Add(range);

		/// <inheritdoc/>
		public IEnumerator<DocumentRange> GetEnumerator() => Items.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>The page settings of a section.</summary>
	public class SectionPage
	{
		/// <summary>The paper size.</summary>
		public DevExpress.Drawing.Printing.DXPaperKind PaperKind { get; set; } = DevExpress.Drawing.Printing.DXPaperKind.A4;
		/// <summary>Whether the page is landscape.</summary>
		public bool Landscape { get; set; }
		/// <summary>The width in document units.</summary>
		public float Width { get; set; }
		/// <summary>The height in document units.</summary>
		public float Height { get; set; }
	}

	/// <summary>The page margins of a section.</summary>
	public class SectionMargins
	{
		/// <summary>The left margin.</summary>
		public float Left { get; set; }
		/// <summary>The top margin.</summary>
		public float Top { get; set; }
		/// <summary>The right margin.</summary>
		public float Right { get; set; }
		/// <summary>The bottom margin.</summary>
		public float Bottom { get; set; }
	}

	/// <summary>A section of a document: its page and margins.</summary>
	public class Section
	{
		private readonly SubDocument document;

		internal Section(SubDocument document) { this.document = document; }

		/// <summary>The section's text (this model has one section: the whole text).</summary>
		public DocumentRange Range => document.Range;

		/// <summary>The page settings.</summary>
		public SectionPage Page { get; } = new SectionPage();

		/// <summary>The margins.</summary>
		public SectionMargins Margins { get; } = new SectionMargins();
	}

	/// <summary>A level of a numbering list of a document.</summary>
	public class NumberingListLevel
	{
		internal NumberingListLevel(DevExpress.XtraRichEdit.Model.IListLevel modelLevel) { ModelLevel = modelLevel; }

		internal DevExpress.XtraRichEdit.Model.IListLevel ModelLevel { get; }

		/// <summary>The number format.</summary>
		public NumberingFormat NumberingFormat => ModelLevel.ListLevelProperties.Format switch
		{
			DevExpress.Office.NumberConverters.NumberingFormat.Decimal => NumberingFormat.Decimal,
			DevExpress.Office.NumberConverters.NumberingFormat.DecimalZero => NumberingFormat.DecimalZero,
			DevExpress.Office.NumberConverters.NumberingFormat.UpperLetter => NumberingFormat.UpperLetter,
			DevExpress.Office.NumberConverters.NumberingFormat.LowerLetter => NumberingFormat.LowerLetter,
			DevExpress.Office.NumberConverters.NumberingFormat.UpperRoman => NumberingFormat.UpperRoman,
			DevExpress.Office.NumberConverters.NumberingFormat.LowerRoman => NumberingFormat.LowerRoman,
			DevExpress.Office.NumberConverters.NumberingFormat.Bullet => NumberingFormat.Bullet,
			_ => NumberingFormat.None,
		};

		/// <summary>The text of the item mark.</summary>
		public string DisplayFormatString => ModelLevel.ListLevelProperties.DisplayFormatString;

		/// <summary>The first number.</summary>
		public int Start => ModelLevel.ListLevelProperties.Start;
	}

	/// <summary>An abstract numbering list of a document.</summary>
	public class AbstractNumberingList
	{
		internal AbstractNumberingList(DevExpress.XtraRichEdit.Model.AbstractNumberingList modelList) { ModelList = modelList; }

		internal DevExpress.XtraRichEdit.Model.AbstractNumberingList ModelList { get; }

		/// <summary>The levels.</summary>
		public IReadOnlyList<NumberingListLevel> Levels => ModelList.Levels.Select(l => new NumberingListLevel(l)).ToList();

		/// <summary>The kind of the list: bulleted, numbered (one level) or multi-level.</summary>
		public NumberingType NumberingType =>
			ModelList.Levels.Count > 0 && ModelList.Levels[0].BulletLevel ? NumberingType.Bullet
			: ModelList.Levels.Skip(1).Any(l => l.ListLevelProperties.DisplayFormatString != null && l.ListLevelProperties.DisplayFormatString.Contains("%1")) ? NumberingType.MultiLevel
			: NumberingType.Simple;
	}

	/// <summary>A numbering list of a document.</summary>
	public class NumberingList
	{
		internal NumberingList(DevExpress.XtraRichEdit.Model.NumberingList modelList) { ModelList = modelList; }

		internal DevExpress.XtraRichEdit.Model.NumberingList ModelList { get; }

		/// <summary>The abstract list.</summary>
		public AbstractNumberingList AbstractNumberingList => new AbstractNumberingList(ModelList.AbstractNumberingList);

		/// <summary>The index of the abstract list.</summary>
		public int AbstractNumberingListIndex => ModelList.AbstractNumberingListIndex.ToInt();
	}

	/// <summary>The numbering lists of a document, by index.</summary>
	public class NumberingListCollection : IEnumerable<NumberingList>
	{
		private readonly DevExpress.XtraRichEdit.Model.DocumentModel documentModel;

		internal NumberingListCollection(DevExpress.XtraRichEdit.Model.DocumentModel documentModel) { this.documentModel = documentModel; }

		/// <summary>The list at <paramref name="index"/>.</summary>
		public NumberingList this[int index] => new NumberingList(documentModel.NumberingLists[index]);

		/// <summary>The number of lists.</summary>
		public int Count => documentModel.NumberingLists.Count;

		/// <inheritdoc/>
		public IEnumerator<NumberingList> GetEnumerator() => documentModel.NumberingLists.Select(l => new NumberingList(l)).GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>
	/// A part of a document (the main text, a header, ...) over a model piece table: its text,
	/// paragraphs and ranges, and the changes of them.
	/// </summary>
	public class SubDocument
	{
		private int updateLevel;

		/// <summary>Makes the sub-document of <paramref name="pieceTable"/>.</summary>
		protected SubDocument(ModelPieceTable pieceTable) { PieceTable = pieceTable; }

		/// <summary>The piece table.</summary>
		protected internal ModelPieceTable PieceTable { get; }

		/// <summary>The whole text, the final paragraph mark excluded.</summary>
		public DocumentRange Range => new NativeDocumentRange(PieceTable, ModelLogPosition.Zero, PieceTable.DocumentEndLogPosition);

		/// <summary>The paragraphs.</summary>
		public ParagraphCollection Paragraphs => new ParagraphCollection(PieceTable);

		/// <summary>The hyperlinks.</summary>
		public HyperlinkCollection Hyperlinks => new HyperlinkCollection(PieceTable);

		/// <summary>The character styles.</summary>
		public CharacterStyleCollection CharacterStyles => new CharacterStyleCollection(PieceTable.DocumentModel);

		/// <summary>The numbering lists.</summary>
		public NumberingListCollection NumberingLists => new NumberingListCollection(PieceTable.DocumentModel);

		/// <summary>Whether changes are being grouped.</summary>
		public bool IsUpdateLocked => updateLevel > 0;

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate() { if (updateLevel > 0) updateLevel--; }

		/// <summary>The position at offset <paramref name="position"/> (kept within the text).</summary>
		public DocumentPosition CreatePosition(int position) =>
			new NativeDocumentPosition(PieceTable, new ModelLogPosition(Math.Clamp(position, 0, PieceTable.DocumentEndLogPosition.ToInt())));

		/// <summary>The range from offset <paramref name="start"/>, <paramref name="length"/> characters.</summary>
		public DocumentRange CreateRange(int start, int length) => new NativeDocumentRange(PieceTable, new ModelLogPosition(start), new ModelLogPosition(start + length));

		/// <summary>The range from <paramref name="start"/>, <paramref name="length"/> characters.</summary>
		public DocumentRange CreateRange(DocumentPosition start, int length) => CreateRange(start.ToInt(), length);

		/// <summary>The range from <paramref name="start"/> to <paramref name="end"/>.</summary>
		public DocumentRange CreateRange(DocumentPosition start, DocumentPosition end) => CreateRange(start.ToInt(), end.ToInt() - start.ToInt());

		/// <summary>The text of <paramref name="range"/>, paragraph marks as "\r\n".</summary>
		public string GetText(DocumentRange range) =>
			PieceTable.GetText(range.StartPosition, range.Length).Replace("\r", "\r\n").Replace("\uFFFC", string.Empty);

		/// <summary>Inserts <paramref name="text"/> at <paramref name="position"/> ("\r\n", "\n" and "\r" make paragraphs); returns the inserted range.</summary>
		public DocumentRange InsertText(DocumentPosition position, string text)
		{
			var input = new DevExpress.XtraRichEdit.Model.InputPosition(PieceTable) { LogPosition = new ModelLogPosition(position.ToInt()) };
			var neighbour = RunsOf(new NativeDocumentRange(PieceTable, new ModelLogPosition(Math.Max(0, position.ToInt() - 1)), new ModelLogPosition(Math.Max(0, position.ToInt() - 1) + 1))).FirstOrDefault();
			if (neighbour != null)
				input.CharacterFormatting.CopyFrom(neighbour.CharacterProperties);
			var lines = (text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (var i = 0; i < lines.Length; i++)
			{
				if (i > 0) PieceTable.InsertParagraphCore(input);
				PieceTable.InsertTextCore(input, lines[i]);
			}
			return new NativeDocumentRange(PieceTable, new ModelLogPosition(position.ToInt()), input.LogPosition);
		}

		/// <summary>Inserts RTF content's text at <paramref name="position"/>; returns the inserted range.</summary>
		public DocumentRange InsertRtfText(DocumentPosition position, string rtfText, InsertOptions insertOptions) =>
			InsertText(position, RtfText.ToPlainText(rtfText));

		/// <summary>Inserts RTF content's text at <paramref name="position"/>; returns the inserted range.</summary>
		public DocumentRange InsertRtfText(DocumentPosition position, string rtfText) => InsertRtfText(position, rtfText, InsertOptions.KeepSourceFormatting);

		/// <summary>Deletes the text of <paramref name="range"/>.</summary>
		public void Delete(DocumentRange range) => PieceTable.DeleteContent(range.StartPosition, range.Length);

		/// <summary>Replaces the text of <paramref name="range"/> with <paramref name="text"/>.</summary>
		public void Replace(DocumentRange range, string text)
		{
			var start = range.Start;
			Delete(range);
			InsertText(start, text);
		}

		/// <summary>Replaces every occurrence of <paramref name="find"/>; returns how many there were.</summary>
		public int ReplaceAll(string find, string replaceWith, SearchOptions options)
		{
			if (string.IsNullOrEmpty(find))
				return 0;
			var comparison = options.HasFlag(SearchOptions.CaseSensitive) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			var count = 0;
			var from = 0;
			while (true)
			{
				var text = PieceTable.GetText();
				var index = text.IndexOf(find, from, comparison);
				if (index < 0)
					return count;
				Replace(CreateRange(index, find.Length), replaceWith ?? string.Empty);
				from = index + (replaceWith ?? string.Empty).Length;
				count++;
			}
		}

		/// <summary>The character properties of <paramref name="range"/>, to read or change.</summary>
		public CharacterProperties BeginUpdateCharacters(DocumentRange range) => new CharacterProperties(range);

		/// <summary>Applies the changes made to <paramref name="properties"/> to its range.</summary>
		public void EndUpdateCharacters(CharacterProperties properties)
		{
			var range = properties.Range;
			if (range.Length <= 0)
				return;
			var first = PieceTable.SplitRunAt(range.StartPosition.ToInt());
			var end = PieceTable.SplitRunAt(range.EndPosition.ToInt());
			PieceTable.Renumber();
			for (var i = first; i < end; i++)
			{
				var run = PieceTable.Runs[new DevExpress.XtraRichEdit.Model.RunIndex(i)];
				foreach (var change in properties.Changes)
					change(run.CharacterProperties);
				if (properties.StyleToSet != null)
					run.CharacterStyle = properties.StyleToSet.ModelStyle;
			}
		}

		internal static IEnumerable<DevExpress.XtraRichEdit.Model.TextRunBase> RunsOf(DocumentRange range)
		{
			var start = range.StartPosition.ToInt();
			var end = Math.Max(range.EndPosition.ToInt(), start + 1);
			return range.ModelPieceTable.Runs.Where(r => r.StartIndex < end && r.StartIndex + r.Length > start && !(r is DevExpress.XtraRichEdit.Model.ParagraphRun && range.Length > 0 && r.StartIndex >= range.EndPosition.ToInt()));
		}
	}

	/// <summary>The main document of a rich-text control or server: a sub-document (over its piece table) with selections, sections and units.</summary>
	public class Document : NativeSubDocument
	{
		private DocumentRange selection;

		/// <summary>Makes the document of <paramref name="pieceTable"/>.</summary>
		protected Document(ModelPieceTable pieceTable)
			: base(pieceTable)
		{
		}

		/// <summary>The unit of the document's measures.</summary>
		public DocumentUnit Unit { get; set; } = DocumentUnit.Document;

		/// <summary>Copies the text of <paramref name="range"/> to the clipboard.</summary>
		public void Copy(DocumentRange range)
		{
			var text = GetText(range);
			if (!string.IsNullOrEmpty(text))
				System.Windows.Clipboard.SetText(text);
		}

		/// <summary>The sections.</summary>
		public IReadOnlyList<Section> Sections => sections ??= new List<Section> { new Section(this) };

		private List<Section> sections;

		/// <summary>The selected ranges.</summary>
		public SelectionCollection Selections { get; } = new SelectionCollection();

		/// <summary>The sub-document that the selection is in.</summary>
		public SubDocument ActiveSubDocument => this;

		/// <summary>The main selection (an empty range at the caret when nothing is selected).</summary>
		public DocumentRange Selection
		{
			get => selection ?? CreateRange(0, 0);
			set
			{
				selection = value;
				Selections.Items.Clear();
				if (value != null) Selections.Items.Add(value);
			}
		}

		/// <summary>The caret: the end of the selection.</summary>
		public DocumentPosition CaretPosition
		{
			get => Selection.End;
			set => Selection = CreateRange(value, 0);
		}

		/// <summary>Selects from <paramref name="start"/> to <paramref name="end"/>.</summary>
		protected void SetSelectionCore(ModelLogPosition start, ModelLogPosition end, bool addSelection)
		{
			var range = new NativeDocumentRange(PieceTable, start, end);
			if (addSelection && selection != null)
			{
				Selections.Items.Add(range);
				selection = range;
			}
			else
			{
				Selection = range;
			}
		}

		/// <summary>Throws when the document was released.</summary>
		protected void CheckValid()
		{
			if (PieceTable == null)
				throw new InvalidOperationException("The document is no longer valid.");
		}

		/// <summary>The whole text, paragraph marks as "\r\n" (the final one excluded).</summary>
		public string Text => GetText(Range);
	}

	/// <summary>Reads the text of RTF content: paragraphs, line breaks, tabs and characters; formatting and pictures are left out.</summary>
	internal static class RtfText
	{
		public static string ToPlainText(string rtf)
		{
			if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith("{\\rtf", StringComparison.Ordinal))
				return rtf ?? string.Empty;
			var result = new StringBuilder();
			var skipDepth = new Stack<bool>();
			var skipping = false;
			var skipNext = 0;
			var ucSkip = 1;
			for (var i = 0; i < rtf.Length; i++)
			{
				var c = rtf[i];
				if (c == '{') { skipDepth.Push(skipping); continue; }
				if (c == '}') { skipping = skipDepth.Count > 0 && skipDepth.Pop(); continue; }
				if (c == '\r' || c == '\n') continue;
				if (c != '\\')
				{
					if (skipNext > 0) { skipNext--; continue; }
					if (!skipping) result.Append(c);
					continue;
				}
				if (i + 1 >= rtf.Length) break;
				var next = rtf[i + 1];
				if (next == '\\' || next == '{' || next == '}') { if (!skipping) result.Append(next); i++; continue; }
				if (next == '*') { skipping = true; i++; continue; }
				if (next == '\'')
				{
					if (i + 3 < rtf.Length && !skipping && skipNext == 0)
						result.Append(Encoding.Latin1.GetString(new[] { Convert.ToByte(rtf.Substring(i + 2, 2), 16) }));
					else if (skipNext > 0) skipNext--;
					i += 3;
					continue;
				}
				var j = i + 1;
				while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
				var word = rtf.Substring(i + 1, j - i - 1);
				var k = j;
				if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
				var parameter = rtf.Substring(j, k - j);
				if (k < rtf.Length && rtf[k] == ' ') k++;
				i = k - 1;
				if (word.Length == 0) { if (!skipping && next == '~') result.Append('\u00A0'); i = j; continue; }
				switch (word)
				{
					case "fonttbl": case "colortbl": case "stylesheet": case "info": case "pict": case "header": case "footer": case "listtable": case "listoverridetable":
						skipping = true; break;
					case "par": if (!skipping) result.Append('\n'); break;
					case "line": if (!skipping) result.Append('\u000B'); break;
					case "tab": if (!skipping) result.Append('\t'); break;
					case "uc": ucSkip = int.TryParse(parameter, out var n) ? n : 1; break;
					case "u":
						if (!skipping && int.TryParse(parameter, out var code)) result.Append((char)(code < 0 ? code + 65536 : code));
						skipNext = ucSkip;
						break;
				}
			}
			return result.ToString().TrimEnd('\n');
		}
	}
}
