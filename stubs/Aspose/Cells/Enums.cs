// Stand-in for the enumerations of the spreadsheet library (Aspose.Cells) that the desktop program
// uses: value types of cells, alignments, fonts, borders, fills and file formats. Only the values
// that the callers name.
namespace Aspose.Cells
{
	/// <summary>The kind of value a cell holds.</summary>
	public enum CellValueType
	{
		IsNull,
		IsNumeric,
		IsString,
		IsBool,
		IsDateTime,
		IsError,
		IsUnknown,
	}

	/// <summary>Horizontal and vertical alignment of a cell's text.</summary>
	public enum TextAlignmentType
	{
		General,
		Left,
		Center,
		Right,
		Justify,
		Top,
		Bottom,
	}

	/// <summary>Underline kinds of a cell font.</summary>
	public enum FontUnderlineType
	{
		None,
		Single,
		Double,
		Accounting,
		DoubleAccounting,
		Dash,
		DashDotDotHeavy,
		DashDotHeavy,
		DashedHeavy,
		DashLong,
		DashLongHeavy,
		DotDash,
		DotDotDash,
		Dotted,
		DottedHeavy,
		Heavy,
		Wave,
		WavyDouble,
		WavyHeavy,
		Words,
	}

	/// <summary>Strike-through kinds of a cell font.</summary>
	public enum TextStrikeType
	{
		None,
		Single,
		Double,
	}

	/// <summary>Which border of a cell.</summary>
	public enum BorderType
	{
		LeftBorder,
		RightBorder,
		TopBorder,
		BottomBorder,
		DiagonalDown,
		DiagonalUp,
	}

	/// <summary>Line style of a cell border.</summary>
	public enum CellBorderType
	{
		None,
		Thin,
		Medium,
		Dashed,
		Dotted,
		Thick,
		Double,
		Hair,
	}

	/// <summary>Fill pattern of a cell.</summary>
	public enum BackgroundType
	{
		None,
		Solid,
		Gray50,
		Gray75,
		Gray25,
	}

	/// <summary>File formats a workbook is saved in.</summary>
	public enum SaveFormat
	{
		Auto,
		Csv,
		Xlsx,
		Excel97To2003,
		Ods,
		Html,
		Pdf,
		TabDelimited,
	}

	/// <summary>File formats a workbook is loaded from.</summary>
	public enum LoadFormat
	{
		Auto,
		Csv,
		Xlsx,
		Excel97To2003,
		Ods,
		TabDelimited,
		Html,
	}

	/// <summary>The file format of a workbook in memory.</summary>
	public enum FileFormatType
	{
		Unknown,
		Csv,
		Xlsx,
		Excel2007Xlsx = Xlsx,
		Excel97To2003,
		Ods,
	}
}
