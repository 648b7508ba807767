// Stand-in for the formatting objects of the word-processing library (Aspose.Words): Font,
// ParagraphFormat, Style and its collection, borders, shading, tab stops and page setup. A font or
// paragraph format keeps what is set on it directly and takes the rest from its style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Aspose.Words
{
	/// <summary>Character formatting of a run, a style or a document builder.</summary>
	public class Font
	{
		private readonly Dictionary<string, object> Values = new Dictionary<string, object>();
		internal Func<Font> Parent;

		internal Font(Func<Font> parent = null)
		{
			Parent = parent;
		}

		private T Get<T>(string name, T fallback)
		{
			for (Font font = this; font != null; font = font.Parent?.Invoke())
			{
				if (font.Values.TryGetValue(name, out object value))
					return (T)value;
			}
			return fallback;
		}

		private void Set(string name, object value) => Values[name] = value;

		internal bool HasOwn(string name) => Values.ContainsKey(name);

		internal void CopyFrom(Font other)
		{
			Values.Clear();
			foreach (var pair in other.Values)
				Values[pair.Key] = pair.Value;
		}

		/// <summary>Copies every effective value of the other font (its own and inherited) as own values.</summary>
		internal void FlattenFrom(Font other)
		{
			foreach (var name in new[] { nameof(Name), nameof(NameBi), nameof(Size), nameof(SizeBi), nameof(Bold), nameof(BoldBi), nameof(Italic), nameof(ItalicBi), nameof(Bidi), nameof(Color), nameof(HighlightColor), nameof(Underline), nameof(StrikeThrough), nameof(Subscript), nameof(Superscript), nameof(AllCaps), nameof(SmallCaps), nameof(Hidden) })
			{
				for (Font font = other; font != null; font = font.Parent?.Invoke())
				{
					if (font.Values.TryGetValue(name, out object value))
					{
						Values[name] = value;
						break;
					}
				}
			}
		}

		/// <summary>Removes every setting of its own.</summary>
		public void ClearFormatting() => Values.Clear();

		/// <summary>Font name (of all scripts when set).</summary>
		public string Name { get => Get(nameof(Name), "Times New Roman"); set => Set(nameof(Name), value); }

		/// <summary>Font name of ASCII text.</summary>
		public string NameAscii { get => Get(nameof(NameAscii), Name); set => Set(nameof(NameAscii), value); }

		/// <summary>Font name of right-to-left text.</summary>
		public string NameBi { get => Get(nameof(NameBi), Name); set => Set(nameof(NameBi), value); }

		/// <summary>Size in points.</summary>
		public double Size { get => Get(nameof(Size), 12.0); set => Set(nameof(Size), value); }

		/// <summary>Size of right-to-left text in points.</summary>
		public double SizeBi { get => Get(nameof(SizeBi), Size); set => Set(nameof(SizeBi), value); }

		/// <summary>Bold.</summary>
		public bool Bold { get => Get(nameof(Bold), false); set => Set(nameof(Bold), value); }

		/// <summary>Bold right-to-left text.</summary>
		public bool BoldBi { get => Get(nameof(BoldBi), Bold); set => Set(nameof(BoldBi), value); }

		/// <summary>Italic.</summary>
		public bool Italic { get => Get(nameof(Italic), false); set => Set(nameof(Italic), value); }

		/// <summary>Italic right-to-left text.</summary>
		public bool ItalicBi { get => Get(nameof(ItalicBi), Italic); set => Set(nameof(ItalicBi), value); }

		/// <summary>Right-to-left text.</summary>
		public bool Bidi { get => Get(nameof(Bidi), false); set => Set(nameof(Bidi), value); }

		/// <summary>Text colour; <see cref="System.Drawing.Color.Empty"/> for automatic.</summary>
		public Color Color { get => Get(nameof(Color), Color.Empty); set => Set(nameof(Color), value); }

		/// <summary>Highlight colour; <see cref="System.Drawing.Color.Empty"/> for none.</summary>
		public Color HighlightColor { get => Get(nameof(HighlightColor), Color.Empty); set => Set(nameof(HighlightColor), value); }

		/// <summary>Underline kind.</summary>
		public Underline Underline { get => Get(nameof(Underline), Underline.None); set => Set(nameof(Underline), value); }

		/// <summary>Struck through.</summary>
		public bool StrikeThrough { get => Get(nameof(StrikeThrough), false); set => Set(nameof(StrikeThrough), value); }

		/// <summary>Subscript.</summary>
		public bool Subscript { get => Get(nameof(Subscript), false); set => Set(nameof(Subscript), value); }

		/// <summary>Superscript.</summary>
		public bool Superscript { get => Get(nameof(Superscript), false); set => Set(nameof(Superscript), value); }

		/// <summary>Shown in capitals.</summary>
		public bool AllCaps { get => Get(nameof(AllCaps), false); set => Set(nameof(AllCaps), value); }

		/// <summary>Shown in small capitals.</summary>
		public bool SmallCaps { get => Get(nameof(SmallCaps), false); set => Set(nameof(SmallCaps), value); }

		/// <summary>Hidden text.</summary>
		public bool Hidden { get => Get(nameof(Hidden), false); set => Set(nameof(Hidden), value); }
	}

	/// <summary>One border line.</summary>
	public class Border
	{
		/// <summary>Line style.</summary>
		public LineStyle LineStyle { get; set; } = LineStyle.None;

		/// <summary>Line width in points.</summary>
		public double LineWidth { get; set; }

		/// <summary>Line colour.</summary>
		public Color Color { get; set; } = Color.Empty;

		/// <summary>Distance from the text in points.</summary>
		public double DistanceFromText { get; set; }

		/// <summary>Whether a line is drawn.</summary>
		public bool IsVisible => LineStyle != LineStyle.None;

		internal Border Copy() => new Border { LineStyle = LineStyle, LineWidth = LineWidth, Color = Color, DistanceFromText = DistanceFromText };
	}

	/// <summary>The borders of a paragraph or cell.</summary>
	public class BorderCollection : IEnumerable<Border>
	{
		private readonly Dictionary<BorderType, Border> Items = new Dictionary<BorderType, Border>();

		/// <summary>The border of the side.</summary>
		public Border this[BorderType borderType]
		{
			get
			{
				if (!Items.TryGetValue(borderType, out Border border))
				{
					border = new Border();
					Items[borderType] = border;
				}
				return border;
			}
		}

		/// <summary>Left border.</summary>
		public Border Left => this[BorderType.Left];

		/// <summary>Right border.</summary>
		public Border Right => this[BorderType.Right];

		/// <summary>Top border.</summary>
		public Border Top => this[BorderType.Top];

		/// <summary>Bottom border.</summary>
		public Border Bottom => this[BorderType.Bottom];

		/// <summary>Line style of all four borders (set).</summary>
		public LineStyle LineStyle
		{
			get => Left.LineStyle;
			set { foreach (var b in this) b.LineStyle = value; }
		}

		/// <summary>Line width of all four borders (set).</summary>
		public double LineWidth
		{
			get => Left.LineWidth;
			set { foreach (var b in this) b.LineWidth = value; }
		}

		/// <summary>Colour of all four borders (set).</summary>
		public Color Color
		{
			get => Left.Color;
			set { foreach (var b in this) b.Color = value; }
		}

		/// <summary>Removes every border.</summary>
		public void ClearFormatting() => Items.Clear();

		internal void CopyFrom(BorderCollection other)
		{
			Items.Clear();
			foreach (var pair in other.Items)
				Items[pair.Key] = pair.Value.Copy();
		}

		/// <inheritdoc/>
		public IEnumerator<Border> GetEnumerator() => new[] { Left, Right, Top, Bottom }.AsEnumerable().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>Background of a paragraph or cell.</summary>
	public class Shading
	{
		/// <summary>Background colour; <see cref="Color.Empty"/> for none.</summary>
		public Color BackgroundPatternColor { get; set; } = Color.Empty;

		/// <summary>Foreground pattern colour.</summary>
		public Color ForegroundPatternColor { get; set; } = Color.Empty;

		/// <summary>Removes the shading.</summary>
		public void ClearFormatting()
		{
			BackgroundPatternColor = Color.Empty;
			ForegroundPatternColor = Color.Empty;
		}
	}

	/// <summary>A tab stop.</summary>
	public class TabStop
	{
		/// <summary>A tab stop at the position (points).</summary>
		public TabStop(double position, TabAlignment alignment = TabAlignment.Left, TabLeader leader = TabLeader.None)
		{
			Position = position;
			Alignment = alignment;
			Leader = leader;
		}

		/// <summary>Position in points.</summary>
		public double Position { get; }

		/// <summary>Alignment.</summary>
		public TabAlignment Alignment { get; set; }

		/// <summary>Leader.</summary>
		public TabLeader Leader { get; set; }

		/// <summary>Whether this stop clears an inherited one.</summary>
		public bool IsClear => Alignment == TabAlignment.Clear;
	}

	/// <summary>The tab stops of a paragraph.</summary>
	public class TabStopCollection : IEnumerable<TabStop>
	{
		internal readonly List<TabStop> Items = new List<TabStop>();

		/// <summary>Number of tab stops.</summary>
		public int Count => Items.Count;

		/// <summary>The tab stop at the index.</summary>
		public TabStop this[int index] => Items[index];

		/// <summary>Adds a tab stop (replacing one at the same position).</summary>
		public void Add(TabStop tabStop)
		{
			Items.RemoveAll(t => Math.Abs(t.Position - tabStop.Position) < 0.01);
			Items.Add(tabStop);
			Items.Sort((a, b) => a.Position.CompareTo(b.Position));
		}

		/// <summary>Adds a tab stop at the position (points).</summary>
		public void Add(double position, TabAlignment alignment, TabLeader leader) => Add(new TabStop(position, alignment, leader));

		/// <summary>Removes every tab stop.</summary>
		public void Clear() => Items.Clear();

		internal void CopyFrom(TabStopCollection other)
		{
			Items.Clear();
			Items.AddRange(other.Items.Select(t => new TabStop(t.Position, t.Alignment, t.Leader)));
		}

		/// <inheritdoc/>
		public IEnumerator<TabStop> GetEnumerator() => Items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>Paragraph formatting of a paragraph, a style or a document builder.</summary>
	public class ParagraphFormat
	{
		private readonly Dictionary<string, object> Values = new Dictionary<string, object>();
		internal Func<ParagraphFormat> Parent;
		internal DocumentBase Owner;

		internal ParagraphFormat(DocumentBase owner, Func<ParagraphFormat> parent = null)
		{
			Owner = owner;
			Parent = parent;
		}

		private T Get<T>(string name, T fallback)
		{
			for (ParagraphFormat format = this; format != null; format = format.Parent?.Invoke())
			{
				if (format.Values.TryGetValue(name, out object value))
					return (T)value;
			}
			return fallback;
		}

		private void Set(string name, object value) => Values[name] = value;

		internal void CopyFrom(ParagraphFormat other)
		{
			Values.Clear();
			foreach (var pair in other.Values)
				Values[pair.Key] = pair.Value;
			Borders.CopyFrom(other.Borders);
			Shading.BackgroundPatternColor = other.Shading.BackgroundPatternColor;
			Shading.ForegroundPatternColor = other.Shading.ForegroundPatternColor;
			TabStops.CopyFrom(other.TabStops);
		}

		/// <summary>Removes every setting of its own.</summary>
		public void ClearFormatting()
		{
			Values.Clear();
			Borders.ClearFormatting();
			Shading.ClearFormatting();
			TabStops.Clear();
		}

		/// <summary>Alignment.</summary>
		public ParagraphAlignment Alignment { get => Get(nameof(Alignment), ParagraphAlignment.Left); set => Set(nameof(Alignment), value); }

		/// <summary>Right-to-left paragraph.</summary>
		public bool Bidi { get => Get(nameof(Bidi), false); set => Set(nameof(Bidi), value); }

		/// <summary>Line spacing in points (with <see cref="LineSpacingRule.Multiple"/>, 12 points per line).</summary>
		public double LineSpacing { get => Get(nameof(LineSpacing), 12.0); set => Set(nameof(LineSpacing), value); }

		/// <summary>How the line spacing is measured.</summary>
		public LineSpacingRule LineSpacingRule { get => Get(nameof(LineSpacingRule), LineSpacingRule.Multiple); set => Set(nameof(LineSpacingRule), value); }

		/// <summary>First line indent in points (negative for a hanging indent).</summary>
		public double FirstLineIndent { get => Get(nameof(FirstLineIndent), 0.0); set => Set(nameof(FirstLineIndent), value); }

		/// <summary>Left indent in points.</summary>
		public double LeftIndent { get => Get(nameof(LeftIndent), 0.0); set => Set(nameof(LeftIndent), value); }

		/// <summary>Right indent in points.</summary>
		public double RightIndent { get => Get(nameof(RightIndent), 0.0); set => Set(nameof(RightIndent), value); }

		/// <summary>Space before in points.</summary>
		public double SpaceBefore { get => Get(nameof(SpaceBefore), 0.0); set => Set(nameof(SpaceBefore), value); }

		/// <summary>Space after in points.</summary>
		public double SpaceAfter { get => Get(nameof(SpaceAfter), 0.0); set => Set(nameof(SpaceAfter), value); }

		/// <summary>No space between paragraphs of the same style.</summary>
		public bool NoSpaceBetweenParagraphsOfSameStyle { get => Get(nameof(NoSpaceBetweenParagraphsOfSameStyle), false); set => Set(nameof(NoSpaceBetweenParagraphsOfSameStyle), value); }

		/// <summary>Keep with the next paragraph.</summary>
		public bool KeepWithNext { get => Get(nameof(KeepWithNext), false); set => Set(nameof(KeepWithNext), value); }

		/// <summary>Page break before the paragraph.</summary>
		public bool PageBreakBefore { get => Get(nameof(PageBreakBefore), false); set => Set(nameof(PageBreakBefore), value); }

		/// <summary>The paragraph style.</summary>
		public Style Style
		{
			get => Values.TryGetValue(nameof(Style), out object style) ? (Style)style : Owner?.Styles.DefaultParagraphStyle;
			set
			{
				if (value != null && Owner != null && value.Styles != Owner.Styles)
					value = Owner.Styles.AddCopy(value);
				Set(nameof(Style), value);
			}
		}

		/// <summary>Name of the paragraph style.</summary>
		public string StyleName
		{
			get => Style?.Name ?? "Normal";
			set => Style = Owner?.Styles[value] ?? Style;
		}

		/// <summary>Built-in identifier of the paragraph style.</summary>
		public StyleIdentifier StyleIdentifier
		{
			get => Style?.StyleIdentifier ?? StyleIdentifier.Normal;
			set => Style = Owner?.Styles[value] ?? Style;
		}

		/// <summary>Borders.</summary>
		public BorderCollection Borders { get; } = new BorderCollection();

		/// <summary>Shading.</summary>
		public Shading Shading { get; } = new Shading();

		/// <summary>Tab stops.</summary>
		public TabStopCollection TabStops { get; } = new TabStopCollection();
	}

	/// <summary>A style of a document.</summary>
	public class Style
	{
		internal Style(StyleCollection styles, StyleType type, string name, StyleIdentifier identifier)
		{
			Styles = styles;
			Type = type;
			Name = name;
			StyleIdentifier = identifier;
			Font = new Font(() => BaseStyle?.Font);
			ParagraphFormat = new ParagraphFormat(styles?.Document, () => BaseStyle?.ParagraphFormat);
		}

		internal StyleCollection Styles { get; }

		/// <summary>The style's name.</summary>
		public string Name { get; set; }

		/// <summary>The style's kind.</summary>
		public StyleType Type { get; }

		/// <summary>Built-in identifier (<see cref="StyleIdentifier.User"/> for user styles).</summary>
		public StyleIdentifier StyleIdentifier { get; internal set; }

		/// <summary>The style it is based on.</summary>
		public Style BaseStyle { get; internal set; }

		/// <summary>Name of the style it is based on.</summary>
		public string BaseStyleName
		{
			get => BaseStyle?.Name ?? string.Empty;
			set => BaseStyle = Styles?[value];
		}

		/// <summary>Character formatting.</summary>
		public Font Font { get; }

		/// <summary>Paragraph formatting.</summary>
		public ParagraphFormat ParagraphFormat { get; }

		/// <summary>The document the style belongs to.</summary>
		public DocumentBase Document => Styles?.Document;
	}

	/// <summary>The styles of a document.</summary>
	public class StyleCollection : IEnumerable<Style>
	{
		private readonly List<Style> Items = new List<Style>();

		internal StyleCollection(DocumentBase document)
		{
			Document = document;
			var normal = new Style(this, StyleType.Paragraph, "Normal", StyleIdentifier.Normal);
			Items.Add(normal);
			for (int level = 1; level <= 9; level++)
			{
				var heading = new Style(this, StyleType.Paragraph, "Heading " + level, (StyleIdentifier)level) { BaseStyle = normal };
				heading.Font.Bold = true;
				heading.Font.Size = level == 1 ? 16 : level == 2 ? 14 : 12;
				heading.ParagraphFormat.SpaceBefore = 12;
				heading.ParagraphFormat.SpaceAfter = 3;
				heading.ParagraphFormat.KeepWithNext = true;
				Items.Add(heading);
			}
			var title = new Style(this, StyleType.Paragraph, "Title", StyleIdentifier.Title) { BaseStyle = normal };
			title.Font.Size = 28;
			Items.Add(title);
			var subtitle = new Style(this, StyleType.Paragraph, "Subtitle", StyleIdentifier.Subtitle) { BaseStyle = normal };
			subtitle.Font.Size = 14;
			subtitle.Font.Italic = true;
			Items.Add(subtitle);
			Items.Add(new Style(this, StyleType.Paragraph, "Quote", StyleIdentifier.Quote) { BaseStyle = normal });
			Items.Add(new Style(this, StyleType.Paragraph, "Intense Quote", StyleIdentifier.IntenseQuote) { BaseStyle = normal });
			Items.Add(new Style(this, StyleType.Paragraph, "List Paragraph", StyleIdentifier.ListParagraph) { BaseStyle = normal });
		}

		internal DocumentBase Document { get; }

		internal Style DefaultParagraphStyle => Items[0];

		/// <summary>Number of styles.</summary>
		public int Count => Items.Count;

		/// <summary>The style at the index.</summary>
		public Style this[int index] => Items[index];

		/// <summary>The style with the name (ignoring case and spaces), or null.</summary>
		public Style this[string name]
		{
			get
			{
				if (name == null)
					return null;
				string key = name.Replace(" ", string.Empty);
				return Items.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase))
					?? Items.FirstOrDefault(s => string.Equals(s.Name.Replace(" ", string.Empty), key, StringComparison.OrdinalIgnoreCase));
			}
		}

		/// <summary>The built-in style, or null.</summary>
		public Style this[StyleIdentifier identifier] => Items.FirstOrDefault(s => s.StyleIdentifier == identifier);

		/// <summary>Adds a user style based on Normal.</summary>
		public Style Add(StyleType type, string name)
		{
			if (this[name] != null)
				throw new ArgumentException("A style with the name \"" + name + "\" already exists.");
			var style = new Style(this, type, name, StyleIdentifier.User) { BaseStyle = type == StyleType.Paragraph ? DefaultParagraphStyle : null };
			Items.Add(style);
			return style;
		}

		/// <summary>Adds a copy of a style (of this or another document); a name in use gets a suffix.</summary>
		public Style AddCopy(Style style)
		{
			string name = style.Name;
			int n = 1;
			while (this[name] != null)
				name = style.Name + "_" + n++;
			var copy = new Style(this, style.Type, name, style.StyleIdentifier == StyleIdentifier.User ? StyleIdentifier.User : style.StyleIdentifier)
			{
				BaseStyle = style.BaseStyle == null ? null : this[style.BaseStyle.Name] ?? DefaultParagraphStyle,
			};
			copy.Font.FlattenFrom(style.Font);
			copy.ParagraphFormat.CopyFrom(style.ParagraphFormat);
			if (copy.StyleIdentifier != StyleIdentifier.User)
				copy.StyleIdentifier = StyleIdentifier.User;
			Items.Add(copy);
			return copy;
		}

		/// <inheritdoc/>
		public IEnumerator<Style> GetEnumerator() => Items.ToList().GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	/// <summary>Page size, orientation and margins of a section (points).</summary>
	public class PageSetup
	{
		private PaperSize paperSize = PaperSize.A4;

		/// <summary>Paper size; setting it sets the page width and height.</summary>
		public PaperSize PaperSize
		{
			get => paperSize;
			set
			{
				paperSize = value;
				switch (value)
				{
					case PaperSize.A3: PageWidth = 841.9; PageHeight = 1190.55; break;
					case PaperSize.A4: PageWidth = 595.3; PageHeight = 841.9; break;
					case PaperSize.A5: PageWidth = 419.55; PageHeight = 595.3; break;
					case PaperSize.B4: PageWidth = 708.65; PageHeight = 1000.65; break;
					case PaperSize.B5: PageWidth = 498.9; PageHeight = 708.65; break;
					case PaperSize.Executive: PageWidth = 522; PageHeight = 756; break;
					case PaperSize.Legal: PageWidth = 612; PageHeight = 1008; break;
					case PaperSize.Letter: PageWidth = 612; PageHeight = 792; break;
					case PaperSize.Tabloid: PageWidth = 792; PageHeight = 1224; break;
				}
			}
		}

		/// <summary>Page width.</summary>
		public double PageWidth { get; set; } = 595.3;

		/// <summary>Page height.</summary>
		public double PageHeight { get; set; } = 841.9;

		/// <summary>Top margin.</summary>
		public double TopMargin { get; set; } = 72;

		/// <summary>Bottom margin.</summary>
		public double BottomMargin { get; set; } = 72;

		/// <summary>Left margin.</summary>
		public double LeftMargin { get; set; } = 72;

		/// <summary>Right margin.</summary>
		public double RightMargin { get; set; } = 72;

		internal void CopyFrom(PageSetup other)
		{
			paperSize = other.paperSize;
			PageWidth = other.PageWidth;
			PageHeight = other.PageHeight;
			TopMargin = other.TopMargin;
			BottomMargin = other.BottomMargin;
			LeftMargin = other.LeftMargin;
			RightMargin = other.RightMargin;
		}
	}
}
