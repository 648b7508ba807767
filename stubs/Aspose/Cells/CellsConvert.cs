// Stand-in for the spreadsheet library (Aspose.Cells): conversions between its styles and
// ClosedXML's, which does the work.
using System;
using System.Drawing;
using ClosedXML.Excel;

namespace Aspose.Cells
{
	internal static class CellsConvert
	{
		internal static XLFontUnderlineValues ToXL(FontUnderlineType underline)
		{
			switch (underline)
			{
				case FontUnderlineType.None:
					return XLFontUnderlineValues.None;
				case FontUnderlineType.Double:
				case FontUnderlineType.WavyDouble:
					return XLFontUnderlineValues.Double;
				case FontUnderlineType.Accounting:
					return XLFontUnderlineValues.SingleAccounting;
				case FontUnderlineType.DoubleAccounting:
					return XLFontUnderlineValues.DoubleAccounting;
				default:
					return XLFontUnderlineValues.Single;
			}
		}

		internal static FontUnderlineType FromXL(XLFontUnderlineValues underline)
		{
			switch (underline)
			{
				case XLFontUnderlineValues.Single:
					return FontUnderlineType.Single;
				case XLFontUnderlineValues.Double:
					return FontUnderlineType.Double;
				case XLFontUnderlineValues.SingleAccounting:
					return FontUnderlineType.Accounting;
				case XLFontUnderlineValues.DoubleAccounting:
					return FontUnderlineType.DoubleAccounting;
				default:
					return FontUnderlineType.None;
			}
		}

		internal static XLAlignmentHorizontalValues ToXLHorizontal(TextAlignmentType alignment)
		{
			switch (alignment)
			{
				case TextAlignmentType.Left:
					return XLAlignmentHorizontalValues.Left;
				case TextAlignmentType.Center:
					return XLAlignmentHorizontalValues.Center;
				case TextAlignmentType.Right:
					return XLAlignmentHorizontalValues.Right;
				case TextAlignmentType.Justify:
					return XLAlignmentHorizontalValues.Justify;
				default:
					return XLAlignmentHorizontalValues.General;
			}
		}

		internal static TextAlignmentType FromXL(XLAlignmentHorizontalValues alignment)
		{
			switch (alignment)
			{
				case XLAlignmentHorizontalValues.Left:
					return TextAlignmentType.Left;
				case XLAlignmentHorizontalValues.Center:
				case XLAlignmentHorizontalValues.CenterContinuous:
					return TextAlignmentType.Center;
				case XLAlignmentHorizontalValues.Right:
					return TextAlignmentType.Right;
				case XLAlignmentHorizontalValues.Justify:
					return TextAlignmentType.Justify;
				default:
					return TextAlignmentType.General;
			}
		}

		internal static XLAlignmentVerticalValues ToXLVertical(TextAlignmentType alignment)
		{
			switch (alignment)
			{
				case TextAlignmentType.Top:
					return XLAlignmentVerticalValues.Top;
				case TextAlignmentType.Center:
					return XLAlignmentVerticalValues.Center;
				case TextAlignmentType.Justify:
					return XLAlignmentVerticalValues.Justify;
				default:
					return XLAlignmentVerticalValues.Bottom;
			}
		}

		internal static TextAlignmentType FromXL(XLAlignmentVerticalValues alignment)
		{
			switch (alignment)
			{
				case XLAlignmentVerticalValues.Top:
					return TextAlignmentType.Top;
				case XLAlignmentVerticalValues.Center:
					return TextAlignmentType.Center;
				case XLAlignmentVerticalValues.Justify:
					return TextAlignmentType.Justify;
				default:
					return TextAlignmentType.Bottom;
			}
		}

		internal static XLBorderStyleValues ToXL(CellBorderType border)
		{
			switch (border)
			{
				case CellBorderType.Thin:
					return XLBorderStyleValues.Thin;
				case CellBorderType.Medium:
					return XLBorderStyleValues.Medium;
				case CellBorderType.Dashed:
					return XLBorderStyleValues.Dashed;
				case CellBorderType.Dotted:
					return XLBorderStyleValues.Dotted;
				case CellBorderType.Thick:
					return XLBorderStyleValues.Thick;
				case CellBorderType.Double:
					return XLBorderStyleValues.Double;
				case CellBorderType.Hair:
					return XLBorderStyleValues.Hair;
				default:
					return XLBorderStyleValues.None;
			}
		}

		internal static CellBorderType FromXL(XLBorderStyleValues border)
		{
			switch (border)
			{
				case XLBorderStyleValues.Thin:
					return CellBorderType.Thin;
				case XLBorderStyleValues.Medium:
					return CellBorderType.Medium;
				case XLBorderStyleValues.Dashed:
				case XLBorderStyleValues.MediumDashed:
					return CellBorderType.Dashed;
				case XLBorderStyleValues.Dotted:
					return CellBorderType.Dotted;
				case XLBorderStyleValues.Thick:
					return CellBorderType.Thick;
				case XLBorderStyleValues.Double:
					return CellBorderType.Double;
				case XLBorderStyleValues.Hair:
					return CellBorderType.Hair;
				case XLBorderStyleValues.None:
					return CellBorderType.None;
				default:
					return CellBorderType.Thin;
			}
		}

		/// <summary>The colour as System.Drawing sees it; theme colours are resolved against the workbook's theme.</summary>
		internal static Color FromXL(XLColor color, XLWorkbook workbook)
		{
			if (color == null)
				return Color.Empty;
			try
			{
				switch (color.ColorType)
				{
					case XLColorType.Theme:
						var resolved = workbook.Theme.ResolveThemeColor(color.ThemeColor);
						return Color.FromArgb(resolved.Color.ToArgb());
					default:
						return Color.FromArgb(color.Color.ToArgb());
				}
			}
			catch (Exception)
			{
				return Color.Empty;
			}
		}

		internal static Style ReadStyle(IXLCell cell) => ReadStyle(cell.Style, cell.Worksheet.Workbook as XLWorkbook);

		internal static Style ReadStyle(IXLStyle xs, XLWorkbook workbook)
		{
			var style = new Style();
			style.Font.IsBold = xs.Font.Bold;
			style.Font.IsItalic = xs.Font.Italic;
			style.Font.Name = xs.Font.FontName;
			style.Font.Size = (int)Math.Round(xs.Font.FontSize);
			style.Font.Color = FromXL(xs.Font.FontColor, workbook);
			style.Font.Underline = FromXL(xs.Font.Underline);
			style.Font.IsStrikeout = xs.Font.Strikethrough;
			style.HorizontalAlignment = FromXL(xs.Alignment.Horizontal);
			style.VerticalAlignment = FromXL(xs.Alignment.Vertical);
			style.IsTextWrapped = xs.Alignment.WrapText;
			style.Pattern = xs.Fill.PatternType == XLFillPatternValues.None ? BackgroundType.None : BackgroundType.Solid;
			if (style.Pattern != BackgroundType.None)
				style.ForegroundColor = FromXL(xs.Fill.BackgroundColor, workbook);
			style.Number = xs.NumberFormat.NumberFormatId >= 0 ? xs.NumberFormat.NumberFormatId : 0;
			style.Custom = xs.NumberFormat.NumberFormatId >= 0 ? string.Empty : xs.NumberFormat.Format ?? string.Empty;
			style.QuotePrefix = xs.IncludeQuotePrefix;
			style.Borders[BorderType.LeftBorder].LineStyle = FromXL(xs.Border.LeftBorder);
			style.Borders[BorderType.RightBorder].LineStyle = FromXL(xs.Border.RightBorder);
			style.Borders[BorderType.TopBorder].LineStyle = FromXL(xs.Border.TopBorder);
			style.Borders[BorderType.BottomBorder].LineStyle = FromXL(xs.Border.BottomBorder);
			style.Borders[BorderType.LeftBorder].Color = FromXL(xs.Border.LeftBorderColor, workbook);
			style.Borders[BorderType.RightBorder].Color = FromXL(xs.Border.RightBorderColor, workbook);
			style.Borders[BorderType.TopBorder].Color = FromXL(xs.Border.TopBorderColor, workbook);
			style.Borders[BorderType.BottomBorder].Color = FromXL(xs.Border.BottomBorderColor, workbook);
			return style;
		}

		internal static void WriteStyle(IXLCell cell, Style style, StyleFlag flag)
		{
			bool all = flag == null || flag.All;
			IXLStyle xs = cell.Style;
			if (all || flag.Font)
			{
				xs.Font.Bold = style.Font.IsBold;
				xs.Font.Italic = style.Font.IsItalic;
				if (!string.IsNullOrEmpty(style.Font.Name))
					xs.Font.FontName = style.Font.Name;
				if (style.Font.Size > 0)
					xs.Font.FontSize = style.Font.Size;
				xs.Font.FontColor = style.Font.Color.IsEmpty ? XLColor.FromTheme(XLThemeColor.Text1) : XLColor.FromColor(style.Font.Color);
				xs.Font.Underline = ToXL(style.Font.Underline);
				xs.Font.Strikethrough = style.Font.IsStrikeout;
			}
			if (all || flag.HorizontalAlignment)
				xs.Alignment.Horizontal = ToXLHorizontal(style.HorizontalAlignment);
			if (all || flag.VerticalAlignment)
				xs.Alignment.Vertical = ToXLVertical(style.VerticalAlignment);
			if (all || flag.WrapText)
				xs.Alignment.WrapText = style.IsTextWrapped;
			if (all || flag.CellShading)
			{
				if (style.Pattern == BackgroundType.None || style.ForegroundColor.IsEmpty)
				{
					xs.Fill.PatternType = XLFillPatternValues.None;
				}
				else
				{
					xs.Fill.PatternType = XLFillPatternValues.Solid;
					xs.Fill.BackgroundColor = XLColor.FromColor(style.ForegroundColor);
				}
			}
			if (all || flag.NumberFormat)
			{
				if (!string.IsNullOrEmpty(style.Custom))
					xs.NumberFormat.Format = style.Custom;
				else
					xs.NumberFormat.NumberFormatId = style.Number;
			}
			if (all || flag.Borders)
			{
				xs.Border.LeftBorder = ToXL(style.Borders[BorderType.LeftBorder].LineStyle);
				xs.Border.RightBorder = ToXL(style.Borders[BorderType.RightBorder].LineStyle);
				xs.Border.TopBorder = ToXL(style.Borders[BorderType.TopBorder].LineStyle);
				xs.Border.BottomBorder = ToXL(style.Borders[BorderType.BottomBorder].LineStyle);
				xs.Border.LeftBorderColor = XLColor.FromColor(style.Borders[BorderType.LeftBorder].Color);
				xs.Border.RightBorderColor = XLColor.FromColor(style.Borders[BorderType.RightBorder].Color);
				xs.Border.TopBorderColor = XLColor.FromColor(style.Borders[BorderType.TopBorder].Color);
				xs.Border.BottomBorderColor = XLColor.FromColor(style.Borders[BorderType.BottomBorder].Color);
			}
			if (all)
				xs.IncludeQuotePrefix = style.QuotePrefix;
		}
	}
}
