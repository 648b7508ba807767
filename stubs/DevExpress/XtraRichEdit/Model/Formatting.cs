// Stand-in for the character and paragraph formatting of the rich-text model
// (DevExpress.XtraRichEdit.Model): formatting values, which of them are set, character properties of
// runs, styles and defaults, and their merge. Written from the desktop program's callers.
using System;
using System.Collections.Generic;
using System.Globalization;
using DrawingColor = System.Drawing.Color;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>
	/// The languages of a run: Latin, East Asian and bidirectional text. The default value has none.
	/// </summary>
	public readonly struct LangInfo : IEquatable<LangInfo>
	{
		/// <summary>Makes the languages of a run.</summary>
		public LangInfo(CultureInfo latin, CultureInfo bidi, CultureInfo eastAsia)
		{
			Latin = latin;
			Bidi = bidi;
			EastAsia = eastAsia;
		}

		/// <summary>The language of Latin text, or null.</summary>
		public CultureInfo Latin { get; }

		/// <summary>The language of bidirectional text, or null.</summary>
		public CultureInfo Bidi { get; }

		/// <summary>The language of East Asian text, or null.</summary>
		public CultureInfo EastAsia { get; }

		/// <summary>Equal when the three languages are.</summary>
		public bool Equals(LangInfo other) => Equals(Latin, other.Latin) && Equals(Bidi, other.Bidi) && Equals(EastAsia, other.EastAsia);

		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is LangInfo other && Equals(other);

		/// <inheritdoc/>
		public override int GetHashCode() => HashCode.Combine(Latin, Bidi, EastAsia);
	}

	/// <summary>
	/// The character formatting values of a run, a style, the defaults or a merge of them.
	/// </summary>
	public class CharacterFormattingInfo : IEquatable<CharacterFormattingInfo>
	{
		/// <summary>The font name.</summary>
		public string FontName { get; set; }
		/// <summary>The font name of ASCII text.</summary>
		public string FontNameAscii { get; set; }
		/// <summary>The font name of complex-script (right-to-left) text.</summary>
		public string FontNameComplexScript { get; set; }
		/// <summary>The font name of East Asian text.</summary>
		public string FontNameEastAsia { get; set; }
		/// <summary>The font name of high-ANSI text.</summary>
		public string FontNameHighAnsi { get; set; }
		/// <summary>Twice the font size in points.</summary>
		public int DoubleFontSize { get; set; }
		/// <summary>Twice the font size of complex-script text in points.</summary>
		public int DoubleFontSizeComplexScript { get; set; }
		/// <summary>Bold.</summary>
		public bool FontBold { get; set; }
		/// <summary>Bold complex-script text.</summary>
		public bool FontBoldComplexScript { get; set; }
		/// <summary>Italic.</summary>
		public bool FontItalic { get; set; }
		/// <summary>Italic complex-script text.</summary>
		public bool FontItalicComplexScript { get; set; }
		/// <summary>The underline.</summary>
		public UnderlineType FontUnderlineType { get; set; }
		/// <summary>The strike-out.</summary>
		public StrikeoutType FontStrikeoutType { get; set; }
		/// <summary>Normal, subscript or superscript.</summary>
		public CharacterFormattingScript Script { get; set; }
		/// <summary>The index of the text colour in the document model's colour cache.</summary>
		public int ForeColorIndex { get; set; }
		/// <summary>The index of the highlight colour in the document model's colour cache.</summary>
		public int HighlightColorIndex { get; set; }
		/// <summary>The text colour.</summary>
		public DrawingColor ForeColor { get; set; }
		/// <summary>The background colour.</summary>
		public DrawingColor BackColor { get; set; }
		/// <summary>The languages.</summary>
		public LangInfo LangInfo { get; set; }
		/// <summary>Whether proofing is off.</summary>
		public bool NoProof { get; set; }
		/// <summary>Whether the text runs right to left.</summary>
		public bool RightToLeft { get; set; }
		/// <summary>Whether the text is hidden.</summary>
		public bool Hidden { get; set; }

		/// <summary>A copy of these values.</summary>
		public CharacterFormattingInfo Clone() => (CharacterFormattingInfo)MemberwiseClone();

		/// <summary>Equal when every value is.</summary>
		public bool Equals(CharacterFormattingInfo other) =>
			other != null && FontName == other.FontName && FontNameAscii == other.FontNameAscii
			&& FontNameComplexScript == other.FontNameComplexScript && FontNameEastAsia == other.FontNameEastAsia
			&& FontNameHighAnsi == other.FontNameHighAnsi && DoubleFontSize == other.DoubleFontSize
			&& DoubleFontSizeComplexScript == other.DoubleFontSizeComplexScript && FontBold == other.FontBold
			&& FontBoldComplexScript == other.FontBoldComplexScript && FontItalic == other.FontItalic
			&& FontItalicComplexScript == other.FontItalicComplexScript && FontUnderlineType == other.FontUnderlineType
			&& FontStrikeoutType == other.FontStrikeoutType && Script == other.Script
			&& ForeColorIndex == other.ForeColorIndex && HighlightColorIndex == other.HighlightColorIndex
			&& ForeColor == other.ForeColor && BackColor == other.BackColor && LangInfo.Equals(other.LangInfo)
			&& NoProof == other.NoProof && RightToLeft == other.RightToLeft && Hidden == other.Hidden;

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as CharacterFormattingInfo);

		/// <inheritdoc/>
		public override int GetHashCode() => HashCode.Combine(FontName, DoubleFontSize, FontBold, FontItalic, FontUnderlineType, ForeColorIndex, RightToLeft);
	}

	/// <summary>
	/// Which character formatting values are set (and so override the values behind them).
	/// </summary>
	public class CharacterFormattingOptions : IEquatable<CharacterFormattingOptions>
	{
		private readonly HashSet<string> used = new HashSet<string>(StringComparer.Ordinal);

		/// <summary>Whether the named value is set.</summary>
		public bool IsUsed(string name) => used.Contains(name);

		/// <summary>Marks the named value as set or not.</summary>
		public void SetUsed(string name, bool value)
		{
			if (value) used.Add(name); else used.Remove(name);
		}

		/// <summary>Whether no value is set.</summary>
		public bool IsEmpty => used.Count == 0;

		/// <summary>Whether the underline is set.</summary>
		public bool UseFontUnderlineType
		{
			get => IsUsed(nameof(CharacterFormattingInfo.FontUnderlineType));
			set => SetUsed(nameof(CharacterFormattingInfo.FontUnderlineType), value);
		}

		/// <summary>Whether the font size is set.</summary>
		public bool UseDoubleFontSize
		{
			get => IsUsed(nameof(CharacterFormattingInfo.DoubleFontSize));
			set => SetUsed(nameof(CharacterFormattingInfo.DoubleFontSize), value);
		}

		/// <summary>Whether the languages are set.</summary>
		public bool UseLangInfo
		{
			get => IsUsed(nameof(CharacterFormattingInfo.LangInfo));
			set => SetUsed(nameof(CharacterFormattingInfo.LangInfo), value);
		}

		/// <summary>The names of the set values.</summary>
		public IEnumerable<string> UsedNames => used;

		/// <summary>Sets no value.</summary>
		public void Clear() => used.Clear();

		/// <summary>A copy of these options.</summary>
		public CharacterFormattingOptions Clone()
		{
			var result = new CharacterFormattingOptions();
			result.used.UnionWith(used);
			return result;
		}

		/// <summary>Equal when the same values are set.</summary>
		public bool Equals(CharacterFormattingOptions other) => other != null && used.SetEquals(other.used);

		/// <inheritdoc/>
		public override bool Equals(object obj) => Equals(obj as CharacterFormattingOptions);

		/// <inheritdoc/>
		public override int GetHashCode() => used.Count;
	}

	/// <summary>
	/// A set of character formatting values, each of which is either set or left to the values behind
	/// it (the style, the paragraph, the document defaults). Setting a value marks it as set.
	/// </summary>
	public class CharacterFormattingBase
	{
		private int updateLevel;

		/// <summary>Makes an empty set of values.</summary>
		public CharacterFormattingBase()
			: this(null)
		{
		}

		/// <summary>Makes an empty set of values of <paramref name="documentModel"/>.</summary>
		public CharacterFormattingBase(DocumentModel documentModel)
		{
			DocumentModel = documentModel;
			Info = new CharacterFormattingInfo { DoubleFontSize = 22, DoubleFontSizeComplexScript = 22, ForeColor = DrawingColor.Empty, BackColor = DrawingColor.Empty };
			Options = new CharacterFormattingOptions();
		}

		/// <summary>The document model whose colour cache the colour values use, or null.</summary>
		public DocumentModel DocumentModel { get; internal set; }

		/// <summary>The values.</summary>
		public CharacterFormattingInfo Info { get; private set; }

		/// <summary>Which values are set.</summary>
		public CharacterFormattingOptions Options { get; private set; }

		/// <summary>Raised when a value changes outside an update.</summary>
		public event EventHandler Changed;

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate()
		{
			if (updateLevel > 0 && --updateLevel == 0)
				Changed?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>Starts setting the first values.</summary>
		public void BeginInit() => BeginUpdate();

		/// <summary>Ends setting the first values.</summary>
		public void EndInit() => EndUpdate();

		/// <summary>Clears every value: all are left to the values behind them.</summary>
		public void Reset()
		{
			Info = new CharacterFormattingInfo { DoubleFontSize = 22, DoubleFontSizeComplexScript = 22, ForeColor = DrawingColor.Empty, BackColor = DrawingColor.Empty };
			Options.Clear();
			OnChanged();
		}

		/// <summary>Takes the values and the set marks of <paramref name="source"/>.</summary>
		public void CopyFrom(CharacterFormattingBase source)
		{
			Info = source.Info.Clone();
			Options = source.Options.Clone();
			OnChanged();
		}

		/// <summary>Whether the values and set marks equal those of <paramref name="other"/>.</summary>
		public bool HasSameValues(CharacterFormattingBase other) => other != null && Info.Equals(other.Info) && Options.Equals(other.Options);

		private void OnChanged()
		{
			if (updateLevel == 0)
				Changed?.Invoke(this, EventArgs.Empty);
		}

		private void Set<T>(string name, T value, Action<CharacterFormattingInfo, T> setter)
		{
			setter(Info, value);
			Options.SetUsed(name, true);
			OnChanged();
		}

		/// <summary>Sets every font name (plain, ASCII, complex script, East Asian, high ANSI).</summary>
		public void SetFontNameAll(string fontName)
		{
			BeginUpdate();
			FontName = fontName;
			FontNameAscii = fontName;
			FontNameComplexScript = fontName;
			FontNameEastAsia = fontName;
			FontNameHighAnsi = fontName;
			EndUpdate();
		}

		/// <summary>The font name.</summary>
		public string FontName { get => Info.FontName; set => Set(nameof(FontName), value, (i, v) => i.FontName = v); }
		/// <summary>The font name of ASCII text.</summary>
		public string FontNameAscii { get => Info.FontNameAscii; set => Set(nameof(FontNameAscii), value, (i, v) => i.FontNameAscii = v); }
		/// <summary>The font name of complex-script text.</summary>
		public string FontNameComplexScript { get => Info.FontNameComplexScript; set => Set(nameof(FontNameComplexScript), value, (i, v) => i.FontNameComplexScript = v); }
		/// <summary>The font name of East Asian text.</summary>
		public string FontNameEastAsia { get => Info.FontNameEastAsia; set => Set(nameof(FontNameEastAsia), value, (i, v) => i.FontNameEastAsia = v); }
		/// <summary>The font name of high-ANSI text.</summary>
		public string FontNameHighAnsi { get => Info.FontNameHighAnsi; set => Set(nameof(FontNameHighAnsi), value, (i, v) => i.FontNameHighAnsi = v); }
		/// <summary>Twice the font size in points.</summary>
		public int DoubleFontSize { get => Info.DoubleFontSize; set => Set(nameof(DoubleFontSize), value, (i, v) => i.DoubleFontSize = v); }
		/// <summary>Twice the font size of complex-script text in points.</summary>
		public int DoubleFontSizeComplexScript { get => Info.DoubleFontSizeComplexScript; set => Set(nameof(DoubleFontSizeComplexScript), value, (i, v) => i.DoubleFontSizeComplexScript = v); }
		/// <summary>Bold.</summary>
		public bool FontBold { get => Info.FontBold; set => Set(nameof(FontBold), value, (i, v) => i.FontBold = v); }
		/// <summary>Bold complex-script text.</summary>
		public bool FontBoldComplexScript { get => Info.FontBoldComplexScript; set => Set(nameof(FontBoldComplexScript), value, (i, v) => i.FontBoldComplexScript = v); }
		/// <summary>Italic.</summary>
		public bool FontItalic { get => Info.FontItalic; set => Set(nameof(FontItalic), value, (i, v) => i.FontItalic = v); }
		/// <summary>Italic complex-script text.</summary>
		public bool FontItalicComplexScript { get => Info.FontItalicComplexScript; set => Set(nameof(FontItalicComplexScript), value, (i, v) => i.FontItalicComplexScript = v); }
		/// <summary>The underline.</summary>
		public UnderlineType FontUnderlineType { get => Info.FontUnderlineType; set => Set(nameof(FontUnderlineType), value, (i, v) => i.FontUnderlineType = v); }
		/// <summary>The strike-out.</summary>
		public StrikeoutType FontStrikeoutType { get => Info.FontStrikeoutType; set => Set(nameof(FontStrikeoutType), value, (i, v) => i.FontStrikeoutType = v); }
		/// <summary>Normal, subscript or superscript.</summary>
		public CharacterFormattingScript Script { get => Info.Script; set => Set(nameof(Script), value, (i, v) => i.Script = v); }
		/// <summary>The languages.</summary>
		public LangInfo LangInfo { get => Info.LangInfo; set => Set(nameof(LangInfo), value, (i, v) => i.LangInfo = v); }
		/// <summary>Whether proofing is off.</summary>
		public bool NoProof { get => Info.NoProof; set => Set(nameof(NoProof), value, (i, v) => i.NoProof = v); }
		/// <summary>Whether the text runs right to left.</summary>
		public bool RightToLeft { get => Info.RightToLeft; set => Set(nameof(RightToLeft), value, (i, v) => i.RightToLeft = v); }
		/// <summary>Whether the text is hidden.</summary>
		public bool Hidden { get => Info.Hidden; set => Set(nameof(Hidden), value, (i, v) => i.Hidden = v); }

		/// <summary>The index of the text colour in the document model's colour cache.</summary>
		public int ForeColorIndex
		{
			get => Info.ForeColorIndex;
			set
			{
				Set(nameof(ForeColorIndex), value, (i, v) => i.ForeColorIndex = v);
				if (DocumentModel != null) Set(nameof(ForeColor), DocumentModel.GetColor(value), (i, v) => i.ForeColor = v);
			}
		}

		/// <summary>The index of the highlight colour in the document model's colour cache.</summary>
		public int HighlightColorIndex
		{
			get => Info.HighlightColorIndex;
			set
			{
				Set(nameof(HighlightColorIndex), value, (i, v) => i.HighlightColorIndex = v);
				if (DocumentModel != null) Set(nameof(BackColor), DocumentModel.GetColor(value), (i, v) => i.BackColor = v);
			}
		}

		/// <summary>The text colour (kept in the document model's colour cache where there is one).</summary>
		public DrawingColor ForeColor
		{
			get => Info.ForeColor;
			set
			{
				Set(nameof(ForeColor), value, (i, v) => i.ForeColor = v);
				if (DocumentModel != null) Set(nameof(ForeColorIndex), DocumentModel.GetColorIndex(value), (i, v) => i.ForeColorIndex = v);
			}
		}

		/// <summary>The background colour (kept in the document model's colour cache where there is one).</summary>
		public DrawingColor BackColor
		{
			get => Info.BackColor;
			set
			{
				Set(nameof(BackColor), value, (i, v) => i.BackColor = v);
				if (DocumentModel != null) Set(nameof(HighlightColorIndex), DocumentModel.GetColorIndex(value), (i, v) => i.HighlightColorIndex = v);
			}
		}
	}

	/// <summary>
	/// The character properties of a run, a style, a list level or the document defaults.
	/// </summary>
	public class CharacterProperties : CharacterFormattingBase
	{
		/// <summary>Makes empty character properties.</summary>
		public CharacterProperties()
		{
		}

		/// <summary>Makes empty character properties of <paramref name="documentModel"/>.</summary>
		public CharacterProperties(DocumentModel documentModel)
			: base(documentModel)
		{
		}

		/// <summary>Whether the font size is set.</summary>
		public bool UseDoubleFontSize => Options.UseDoubleFontSize;
	}

	/// <summary>
	/// Character properties merged from a run, its style, its paragraph and the document defaults:
	/// the values and which of them are set.
	/// </summary>
	public class MergedCharacterProperties
	{
		/// <summary>Makes merged properties of the given values and marks.</summary>
		public MergedCharacterProperties(CharacterFormattingInfo info, CharacterFormattingOptions options)
		{
			Info = info;
			Options = options;
		}

		/// <summary>The values.</summary>
		public CharacterFormattingInfo Info { get; }

		/// <summary>Which values are set.</summary>
		public CharacterFormattingOptions Options { get; }
	}

	/// <summary>
	/// Merges character properties: it starts from the given properties, and each
	/// <see cref="Merge"/> fills in the values that are not set yet from the properties behind them.
	/// </summary>
	public class CharacterPropertiesMerger
	{
		/// <summary>Starts a merge from <paramref name="properties"/>.</summary>
		public CharacterPropertiesMerger(DocumentModel documentModel, CharacterFormattingBase properties)
			: this(documentModel, properties == null ? null : new MergedCharacterProperties(properties.Info.Clone(), properties.Options.Clone()))
		{
		}

		/// <summary>Starts a merge from merged properties.</summary>
		public CharacterPropertiesMerger(DocumentModel documentModel, MergedCharacterProperties properties)
		{
			DocumentModel = documentModel;
			MergedProperties = properties == null
				? new MergedCharacterProperties(new CharacterFormattingInfo(), new CharacterFormattingOptions())
				: new MergedCharacterProperties(properties.Info.Clone(), properties.Options.Clone());
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The result so far.</summary>
		public MergedCharacterProperties MergedProperties { get; }

		/// <summary>Fills in the values that are not set yet from <paramref name="properties"/>.</summary>
		public void Merge(MergedCharacterProperties properties)
		{
			if (properties == null)
				return;
			foreach (var name in properties.Options.UsedNames)
			{
				if (MergedProperties.Options.IsUsed(name))
					continue;
				var property = typeof(CharacterFormattingInfo).GetProperty(name);
				property.SetValue(MergedProperties.Info, property.GetValue(properties.Info));
				MergedProperties.Options.SetUsed(name, true);
			}
		}

		/// <summary>Fills in the values that are not set yet from <paramref name="properties"/>.</summary>
		public void Merge(CharacterFormattingBase properties)
		{
			if (properties != null)
				Merge(new MergedCharacterProperties(properties.Info, properties.Options));
		}

		/// <summary>
		/// Resolves theme fonts to font names. This model keeps no themes: the font names stay.
		/// </summary>
		public void ResolveThemeFonts(CharacterPropertiesMergerFlags flags)
		{
		}
	}

	/// <summary>A named character style: its properties and the style it is based on.</summary>
	public class CharacterStyle
	{
		/// <summary>Makes a style of <paramref name="documentModel"/>.</summary>
		public CharacterStyle(DocumentModel documentModel, string styleName)
		{
			DocumentModel = documentModel;
			StyleName = styleName;
			CharacterProperties = new CharacterProperties(documentModel);
		}

		/// <summary>The document model.</summary>
		public DocumentModel DocumentModel { get; }

		/// <summary>The style's name.</summary>
		public string StyleName { get; }

		/// <summary>The style it is based on, or null.</summary>
		public CharacterStyle Parent { get; set; }

		/// <summary>The style's own properties.</summary>
		public CharacterProperties CharacterProperties { get; }

		/// <summary>The style's properties merged with those of the styles it is based on.</summary>
		public MergedCharacterProperties GetMergedCharacterProperties()
		{
			var merger = new CharacterPropertiesMerger(DocumentModel, CharacterProperties);
			if (Parent != null)
				merger.Merge(Parent.GetMergedCharacterProperties());
			return merger.MergedProperties;
		}
	}

	/// <summary>The character styles of a document model, by name.</summary>
	public class CharacterStyleCollection : List<CharacterStyle>
	{
		/// <summary>The name of the default character style.</summary>
		public const string DefaultCharacterStyleName = "Default Paragraph Font";

		/// <summary>The name of the style of hyperlinks.</summary>
		public const string HyperlinkStyleName = "Hyperlink";

		/// <summary>The style of the given name, or null.</summary>
		public CharacterStyle GetStyleByName(string name) => Find(s => s.StyleName == name);
	}

	/// <summary>The first-line indent of a paragraph.</summary>
	public enum ParagraphFirstLineIndent
	{
		/// <summary>No first-line indent.</summary>
		None,
		/// <summary>The first line is indented.</summary>
		Indented,
		/// <summary>The lines after the first are indented.</summary>
		Hanging,
	}

	/// <summary>The line spacing of a paragraph.</summary>
	public enum ParagraphLineSpacing
	{
		/// <summary>Single spacing.</summary>
		Single,
		/// <summary>One and a half lines.</summary>
		Sesquialteral,
		/// <summary>Double spacing.</summary>
		Double,
		/// <summary>A multiple of a line.</summary>
		Multiple,
		/// <summary>Exactly the given spacing.</summary>
		Exactly,
		/// <summary>At least the given spacing.</summary>
		AtLeast,
	}

	/// <summary>The paragraph properties of a paragraph (measures in model units).</summary>
	public class ParagraphProperties
	{
		private int updateLevel;

		/// <summary>The alignment.</summary>
		public ParagraphAlignment Alignment { get; set; }
		/// <summary>The indent on the left.</summary>
		public int LeftIndent { get; set; }
		/// <summary>The indent on the right.</summary>
		public int RightIndent { get; set; }
		/// <summary>The first-line indent (its kind is <see cref="FirstLineIndentType"/>).</summary>
		public int FirstLineIndent { get; set; }
		/// <summary>The kind of the first-line indent.</summary>
		public ParagraphFirstLineIndent FirstLineIndentType { get; set; }
		/// <summary>The space before the paragraph.</summary>
		public int SpacingBefore { get; set; }
		/// <summary>The space after the paragraph.</summary>
		public int SpacingAfter { get; set; }
		/// <summary>The line spacing (its kind is <see cref="LineSpacingType"/>).</summary>
		public float LineSpacing { get; set; }
		/// <summary>The kind of the line spacing.</summary>
		public ParagraphLineSpacing LineSpacingType { get; set; }
		/// <summary>Whether the paragraph runs right to left.</summary>
		public bool RightToLeft { get; set; }

		/// <summary>Starts a group of changes.</summary>
		public void BeginUpdate() => updateLevel++;

		/// <summary>Ends a group of changes.</summary>
		public void EndUpdate()
		{
			if (updateLevel > 0) updateLevel--;
		}

		/// <summary>Starts setting the first values.</summary>
		public void BeginInit() => BeginUpdate();

		/// <summary>Ends setting the first values.</summary>
		public void EndInit() => EndUpdate();

		/// <summary>Takes the values of <paramref name="source"/>.</summary>
		public void CopyFrom(ParagraphProperties source)
		{
			Alignment = source.Alignment;
			LeftIndent = source.LeftIndent;
			RightIndent = source.RightIndent;
			FirstLineIndent = source.FirstLineIndent;
			FirstLineIndentType = source.FirstLineIndentType;
			SpacingBefore = source.SpacingBefore;
			SpacingAfter = source.SpacingAfter;
			LineSpacing = source.LineSpacing;
			LineSpacingType = source.LineSpacingType;
			RightToLeft = source.RightToLeft;
		}
	}

	/// <summary>A tab stop: its position (in model units), alignment and leader.</summary>
	public class TabInfo
	{
		/// <summary>Makes a tab stop that is not a default stop.</summary>
		public TabInfo(int position, TabAlignmentType alignment, TabLeaderType leader, bool deleted)
			: this(position, alignment, leader, deleted, false)
		{
		}

		/// <summary>Makes a left-aligned tab stop without leader.</summary>
		public TabInfo(int position)
			: this(position, TabAlignmentType.Left, TabLeaderType.None, false, false)
		{
		}

		/// <summary>Makes a tab stop.</summary>
		public TabInfo(int position, TabAlignmentType alignment, TabLeaderType leader, bool deleted, bool isDefault)
		{
			Position = position;
			Alignment = alignment;
			Leader = leader;
			Deleted = deleted;
			IsDefault = isDefault;
		}

		/// <summary>The position.</summary>
		public int Position { get; }
		/// <summary>The alignment.</summary>
		public TabAlignmentType Alignment { get; }
		/// <summary>The leader.</summary>
		public TabLeaderType Leader { get; }
		/// <summary>Whether the stop removes an inherited stop.</summary>
		public bool Deleted { get; }
		/// <summary>Whether the stop is a default stop.</summary>
		public bool IsDefault { get; }
	}

	/// <summary>The tab stops of a paragraph, in order of position.</summary>
	public class TabFormattingInfo : List<TabInfo>
	{
		/// <summary>Adds a stop, keeping the stops in order of position (a stop at the same position is replaced).</summary>
		public new void Add(TabInfo tab)
		{
			RemoveAll(t => t.Position == tab.Position);
			var index = FindIndex(t => t.Position > tab.Position);
			if (index < 0) base.Add(tab); else Insert(index, tab);
		}

		/// <summary>Adds the given stops.</summary>
		public void AddRange(TabFormattingInfo tabs)
		{
			foreach (var tab in tabs) Add(tab);
		}
	}

	/// <summary>The tab stops of a paragraph, as the paragraph keeps them.</summary>
	public class TabProperties
	{
		private TabFormattingInfo tabs = new TabFormattingInfo();

		/// <summary>The stops.</summary>
		public TabFormattingInfo GetTabs()
		{
			var result = new TabFormattingInfo();
			result.AddRange(tabs);
			return result;
		}

		/// <summary>Replaces the stops.</summary>
		public void SetTabs(TabFormattingInfo value)
		{
			tabs = new TabFormattingInfo();
			if (value != null) tabs.AddRange(value);
		}
	}
}
