// Stand-in for the enumerations of the word-processing library (Aspose.Words) in its main
// namespace that the desktop program uses. Only the values that the callers name, plus the few
// that the stand-in's readers and writers need.
namespace Aspose.Words
{
	/// <summary>The kind of a node in the document tree.</summary>
	public enum NodeType
	{
		Any,
		Document,
		Section,
		Body,
		HeaderFooter,
		Table,
		Row,
		Cell,
		Paragraph,
		Run,
		FieldStart,
		FieldSeparator,
		FieldEnd,
		FormField,
		Shape,
		GroupShape,
		Comment,
		CommentRangeStart,
		CommentRangeEnd,
		Footnote,
		SmartTag,
		StructuredDocumentTag,
		BookmarkStart,
		BookmarkEnd,
	}

	/// <summary>Formats a document is saved in.</summary>
	public enum SaveFormat
	{
		Unknown,
		Doc,
		Dot,
		Docx,
		Docm,
		Dotx,
		Rtf,
		Odt,
		Html,
		Mhtml,
		Epub,
		Text,
		Pdf,
		Xps,
		Png,
		Jpeg,
		Bmp,
		Tiff,
		Svg,
	}

	/// <summary>Formats a document is loaded from.</summary>
	public enum LoadFormat
	{
		Auto,
		Doc,
		Dot,
		Docx,
		Docm,
		Dotx,
		Rtf,
		Odt,
		Html,
		Mhtml,
		Text,
		Markdown,
		Pdf,
		Mobi,
		Epub,
		Unknown,
	}

	/// <summary>Horizontal alignment of a paragraph.</summary>
	public enum ParagraphAlignment
	{
		Left,
		Center,
		Right,
		Justify,
		Distributed,
	}

	/// <summary>Underline kinds of a font.</summary>
	public enum Underline
	{
		None,
		Single,
		Words,
		Double,
		Dotted,
		Thick,
		Dash,
		Wavy,
	}

	/// <summary>How a paragraph's line spacing is measured.</summary>
	public enum LineSpacingRule
	{
		AtLeast,
		Exactly,
		Multiple,
	}

	/// <summary>Line style of a border.</summary>
	public enum LineStyle
	{
		None,
		Single,
		Thick,
		Double,
		Hairline,
		Dot,
		DashLargeGap,
		DotDash,
	}

	/// <summary>Which border of a paragraph or cell.</summary>
	public enum BorderType
	{
		Bottom,
		Left,
		Right,
		Top,
	}

	/// <summary>Alignment of a tab stop.</summary>
	public enum TabAlignment
	{
		Left,
		Center,
		Right,
		Decimal,
		Bar,
		List,
		Clear,
	}

	/// <summary>Leader of a tab stop.</summary>
	public enum TabLeader
	{
		None,
		Dots,
		Dashes,
		Line,
		Heavy,
		MiddleDot,
	}

	/// <summary>Built-in styles.</summary>
	public enum StyleIdentifier
	{
		Normal = 0,
		Heading1 = 1,
		Heading2 = 2,
		Heading3 = 3,
		Heading4 = 4,
		Heading5 = 5,
		Heading6 = 6,
		Heading7 = 7,
		Heading8 = 8,
		Heading9 = 9,
		Title = 62,
		Subtitle = 74,
		Quote = 180,
		IntenseQuote = 181,
		ListParagraph = 179,
		User = 4094,
		Nil = 4095,
	}

	/// <summary>The kind of a style.</summary>
	public enum StyleType
	{
		Paragraph,
		Character,
		Table,
		List,
	}

	/// <summary>Paper sizes of a section.</summary>
	public enum PaperSize
	{
		A3,
		A4,
		A5,
		B4,
		B5,
		Executive,
		Folio,
		Ledger,
		Legal,
		Letter,
		EnvelopeDL,
		Quarto,
		Statement,
		Tabloid,
		Paper10x14,
		Paper11x17,
		Custom,
	}

	/// <summary>What a visitor does after visiting a node.</summary>
	public enum VisitorAction
	{
		Continue,
		SkipThisNode,
		Stop,
	}

	/// <summary>How formatting is kept when nodes move between documents.</summary>
	public enum ImportFormatMode
	{
		UseDestinationStyles,
		KeepSourceFormatting,
		KeepDifferentStyles,
	}

	/// <summary>The kind of a warning raised while loading or saving.</summary>
	public enum WarningType
	{
		DataLossCategory,
		DataLoss,
		MajorFormattingLoss,
		MinorFormattingLoss,
		FontSubstitution,
		FontEmbedding,
		UnexpectedContent,
		Hint,
	}

	/// <summary>Where a warning comes from.</summary>
	public enum WarningSource
	{
		Unknown,
		Docx,
		Html,
		Text,
		Layout,
	}
}
