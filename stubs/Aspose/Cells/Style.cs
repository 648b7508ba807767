// Stand-in for the style objects of the spreadsheet library (Aspose.Cells): Style, Font, the borders
// of a style, StyleFlag, FontSetting and CellsFactory. A style is a detached value: Cell.GetStyle
// reads it from the cell (through ClosedXML) and Cell.SetStyle writes it back.
using System.Collections.Generic;
using System.Drawing;
using ClosedXML.Excel;

namespace Aspose.Cells
{
	/// <summary>
	/// The font of a cell style, or of a run of characters in a cell (see <see cref="Cell.Characters"/>);
	/// in the latter case each change is written straight to the cell's rich text through ClosedXML.
	/// </summary>
	public class Font
	{
		private readonly IXLFormattedText<IXLRichText> Run;
		private bool bold;
		private bool italic;
		private string name = "Calibri";
		private int size = 11;
		private Color color = Color.Empty;
		private FontUnderlineType underline;
		private TextStrikeType strikeType;

		internal Font()
		{
		}

		internal Font(IXLFormattedText<IXLRichText> run)
		{
			Run = run;
		}

		/// <summary>Bold text.</summary>
		public bool IsBold { get => bold; set { bold = value; Run?.SetBold(value); } }

		/// <summary>Italic text.</summary>
		public bool IsItalic { get => italic; set { italic = value; Run?.SetItalic(value); } }

		/// <summary>Font name.</summary>
		public string Name { get => name; set { name = value; if (value != null) Run?.SetFontName(value); } }

		/// <summary>Font size in points.</summary>
		public int Size { get => size; set { size = value; Run?.SetFontSize(value); } }

		/// <summary>Text colour; <see cref="Color.Empty"/> means the automatic colour.</summary>
		public Color Color
		{
			get => color;
			set
			{
				color = value;
				if (Run != null && !value.IsEmpty)
					Run.SetFontColor(XLColor.FromColor(value));
			}
		}

		/// <summary>Underline kind.</summary>
		public FontUnderlineType Underline { get => underline; set { underline = value; Run?.SetUnderline(CellsConvert.ToXL(value)); } }

		/// <summary>Strike-through kind; <see cref="IsStrikeout"/> follows it.</summary>
		public TextStrikeType StrikeType { get => strikeType; set { strikeType = value; Run?.SetStrikethrough(value != TextStrikeType.None); } }

		/// <summary>Struck-through text.</summary>
		public bool IsStrikeout
		{
			get => strikeType != TextStrikeType.None;
			set
			{
				if (value != IsStrikeout)
					strikeType = value ? TextStrikeType.Single : TextStrikeType.None;
				Run?.SetStrikethrough(value);
			}
		}

		internal void CopyFrom(Font other)
		{
			bold = other.bold;
			italic = other.italic;
			name = other.name;
			size = other.size;
			color = other.color;
			underline = other.underline;
			strikeType = other.strikeType;
		}
	}

	/// <summary>One border of a cell style.</summary>
	public class Border
	{
		/// <summary>Line style; <see cref="CellBorderType.None"/> for no line.</summary>
		public CellBorderType LineStyle { get; set; }

		/// <summary>Line colour.</summary>
		public Color Color { get; set; } = Color.Black;
	}

	/// <summary>The borders of a cell style, by <see cref="BorderType"/>.</summary>
	public class BorderCollection
	{
		private readonly Dictionary<BorderType, Border> Items = new Dictionary<BorderType, Border>();

		/// <summary>The border of the given side.</summary>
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

		internal void CopyFrom(BorderCollection other)
		{
			Items.Clear();
			foreach (var pair in other.Items)
				Items[pair.Key] = new Border { LineStyle = pair.Value.LineStyle, Color = pair.Value.Color };
		}
	}

	/// <summary>The formatting of a cell: font, alignment, wrap, fill, borders and number format.</summary>
	public class Style
	{
		/// <summary>Creates a style with the library's defaults (Calibri 11, general alignment).</summary>
		public Style()
		{
		}

		/// <summary>The font.</summary>
		public Font Font { get; } = new Font();

		/// <summary>Horizontal alignment.</summary>
		public TextAlignmentType HorizontalAlignment { get; set; } = TextAlignmentType.General;

		/// <summary>Vertical alignment.</summary>
		public TextAlignmentType VerticalAlignment { get; set; } = TextAlignmentType.Bottom;

		/// <summary>Text wraps inside the cell.</summary>
		public bool IsTextWrapped { get; set; }

		/// <summary>Fill colour (used with a <see cref="Pattern"/> other than None).</summary>
		public Color ForegroundColor { get; set; } = Color.Empty;

		/// <summary>Fill pattern.</summary>
		public BackgroundType Pattern { get; set; }

		/// <summary>Built-in number format id (0 = General, 1 = "0", 2 = "0.00", 9/10 = percent, 14/15 = dates…).</summary>
		public int Number { get; set; }

		/// <summary>Custom number format; empty when a built-in <see cref="Number"/> is used.</summary>
		public string Custom { get; set; } = string.Empty;

		/// <summary>A leading apostrophe that keeps the cell's text from being read as a number.</summary>
		public bool QuotePrefix { get; set; }

		/// <summary>The borders.</summary>
		public BorderCollection Borders { get; } = new BorderCollection();

		/// <summary>Copies every setting of another style into this one.</summary>
		public void Copy(Style style)
		{
			Font.CopyFrom(style.Font);
			HorizontalAlignment = style.HorizontalAlignment;
			VerticalAlignment = style.VerticalAlignment;
			IsTextWrapped = style.IsTextWrapped;
			ForegroundColor = style.ForegroundColor;
			Pattern = style.Pattern;
			Number = style.Number;
			Custom = style.Custom;
			QuotePrefix = style.QuotePrefix;
			Borders.CopyFrom(style.Borders);
		}

		internal Style Clone()
		{
			var style = new Style();
			style.Copy(this);
			return style;
		}
	}

	/// <summary>Which parts of a style <see cref="Cell.SetStyle(Style, StyleFlag)"/> applies.</summary>
	public class StyleFlag
	{
		/// <summary>Every part.</summary>
		public bool All { get; set; }

		/// <summary>The number format (built-in or custom).</summary>
		public bool NumberFormat { get; set; }

		/// <summary>The whole font.</summary>
		public bool Font { get; set; }

		/// <summary>Horizontal alignment.</summary>
		public bool HorizontalAlignment { get; set; }

		/// <summary>Vertical alignment.</summary>
		public bool VerticalAlignment { get; set; }

		/// <summary>Text wrapping.</summary>
		public bool WrapText { get; set; }

		/// <summary>Fill colour and pattern.</summary>
		public bool CellShading { get; set; }

		/// <summary>All four borders.</summary>
		public bool Borders { get; set; }
	}

	/// <summary>The font of a run of characters inside one cell's text.</summary>
	public class FontSetting
	{
		internal FontSetting(Font font)
		{
			Font = font;
		}

		/// <summary>The run's font; changes go straight to the cell.</summary>
		public Font Font { get; }
	}

	/// <summary>Creates free-standing styles.</summary>
	public class CellsFactory
	{
		/// <summary>A new style with the defaults.</summary>
		public Style CreateStyle()
		{
			return new Style();
		}
	}
}
