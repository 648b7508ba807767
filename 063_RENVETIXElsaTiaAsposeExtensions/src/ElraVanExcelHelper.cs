/*
 * Collects styling, layout and writing helpers for worksheet cells. Every style change follows one
 * pattern: read the cell's style with GetStyle, change some fields, and write it back with
 * SetStyle. The Write methods combine these steps: put a value, reset the font and alignment to a
 * fixed Arial 11 top-left base, apply a number format where needed, then set bold, italic and
 * strikeout. Because the base reset clears those three flags, SetTextStyle has to run last. The
 * helper keeps no state of its own.
 */
using System.Drawing;
using Aspose.Cells;

namespace RENVETIX.ElsaTia.AsposeExtensions
{
    internal class ElraVanExcelHelper
            {
                #region Styles
                /// <summary>
                /// Copies only the font name, size, colour, the three font flags and both
                /// alignments from the CreateStyle template. Borders, fill, wrapping and the number
                /// format already on the cell stay as they are.
                /// </summary>
                internal void SetBaseStyle(Cell cell)
                {
                    Style blackStyle = CreateStyle();
                    Style cellStyle = cell.GetStyle();
                    cellStyle.Font.Name = blackStyle.Font.Name;
                    cellStyle.Font.Size = blackStyle.Font.Size;
                    cellStyle.VerticalAlignment = blackStyle.VerticalAlignment;
                    cellStyle.HorizontalAlignment = blackStyle.HorizontalAlignment;
                    // Color.Empty from the template is copied as well, so any explicit font colour
                    // on the cell is replaced.
                    cellStyle.Font.Color = blackStyle.Font.Color;
                    cellStyle.Font.IsBold = blackStyle.Font.IsBold;
                    cellStyle.Font.IsItalic = blackStyle.Font.IsItalic;
                    cellStyle.Font.IsStrikeout = blackStyle.Font.IsStrikeout;
                    cell.SetStyle(cellStyle);
                }

                /// <summary>
                /// Builds a fresh template style on every call: Arial 11, aligned top-left,
                /// Color.Empty as font colour, no bold, italic or strikeout, and no border on any
                /// side.
                /// </summary>
                internal Style CreateStyle()
                {
                    CellsFactory factory = new CellsFactory();
                    Style blackStyle = factory.CreateStyle();
                    blackStyle.Font.Name = "Arial";
                    blackStyle.Font.Size = 11;
                    blackStyle.VerticalAlignment = TextAlignmentType.Top;
                    blackStyle.HorizontalAlignment = TextAlignmentType.Left;
                    blackStyle.Font.Color = Color.Empty;
                    blackStyle.Font.IsBold = false;
                    blackStyle.Font.IsItalic = false;
                    blackStyle.Font.IsStrikeout = false;
                    blackStyle.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.None;
                    blackStyle.Borders[BorderType.TopBorder].LineStyle = CellBorderType.None;
                    blackStyle.Borders[BorderType.RightBorder].LineStyle = CellBorderType.None;
                    blackStyle.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.None;
                    return blackStyle;
                }

                internal void SetFont(Cell cell, string fontName)
                {
                    Style style = cell.GetStyle();
                    style.Font.Name = fontName;
                    cell.SetStyle(style);
                }

                internal void SetFontSize(Cell cell, int fontSize)
                {
                    Style style = cell.GetStyle();
                    style.Font.Size = fontSize;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Passing Color.Transparent as the background makes the next overload remove any
                /// fill.
                /// </summary>
                internal void SetBaseStyle(Cell cell, Color foreGround, bool textColorSpecified)
                {
                    SetBaseStyle(cell, foreGround, Color.Transparent, textColorSpecified);
                }

                /// <summary>
                /// Fixes the font to Arial 11 without bold, italic or strikeout; only the colours
                /// vary.
                /// </summary>
                internal void SetBaseStyle(Cell cell, Color foreGround, Color backGround, bool textColorSpecified)
                {
                    SetBaseStyle(cell, "Arial", foreGround, backGround, 11, false, false, false, textColorSpecified);
                }

                /// <summary>
                /// Sets every font field from the arguments. The font colour is used only when
                /// textColorSpecified is true; otherwise Color.Empty is stored. Any background
                /// other than Color.Transparent becomes a solid fill. Because System.Drawing.Color
                /// equality also compares the known-colour state, an alpha-0 colour built with
                /// FromArgb does not match and still gets a solid fill.
                /// </summary>
                internal void SetBaseStyle(Cell cell, string fontName, Color foreGround, Color backGround, int fontSize, bool bold, bool italic, bool strikeout, bool textColorSpecified)
                {
                    Style style = cell.GetStyle();
                    style.Font.Name = fontName;
                    style.Font.Size = fontSize;
                    style.Font.IsBold = bold;
                    style.Font.IsItalic = italic;
                    style.Font.IsStrikeout = strikeout;
                    style.Font.Color = textColorSpecified ? foreGround : Color.Empty;
                    if (backGround != Color.Transparent)
                    {
                        style.ForegroundColor = backGround;
                        style.Pattern = BackgroundType.Solid;
                    }
                    else
                    {
                        style.Pattern = BackgroundType.None;
                    }
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Writes the given style using the same fill rule, then re-applies a number format
                /// based on the style's own value. Format 1 stays 1, 4 becomes 2, 6 stays 6, 9
                /// becomes 10, and 15 becomes the DateFormat.Default value. Any other format keeps
                /// what the style held.
                /// </summary>
                internal void SetBaseStyle(Cell cell, Style style, Color backgroundColor)
                {
                    if (backgroundColor != Color.Transparent)
                    {
                        style.ForegroundColor = backgroundColor;
                        style.Pattern = BackgroundType.Solid;
                    }
                    else
                    {
                        style.Pattern = BackgroundType.None;
                    }

                    cell.SetStyle(style);
                    switch (style.Number)
                    {
                        case 1:
                            SetNumberStyle(cell);
                            break;
                        case 4:
                            SetFloatStyle(cell);
                            break;
                        case 6:
                            SetCurrencyStyle(cell);
                            break;
                        case 9:
                            SetPercentStyle(cell);
                            break;
                        case 15:
                            SetDateStyle(cell, DateFormat.Default);
                            break;
                    }
                }

                /// <summary>
                /// Resets the base style first, then turns on text wrapping.
                /// </summary>
                internal void SetBlockTextStyle(Cell cell)
                {
                    SetBaseStyle(cell);
                    Style style = cell.GetStyle();
                    style.IsTextWrapped = true;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// SetBoldStyle, SetItalicStyle and SetStrikeOutStyle only turn a flag on; use
                /// SetTextStyle to turn one off.
                /// </summary>
                internal void SetBoldStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Font.IsBold = true;
                    cell.SetStyle(style);
                }

                internal void SetItalicStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Font.IsItalic = true;
                    cell.SetStyle(style);
                }

                internal void SetStrikeOutStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Font.IsStrikeout = true;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Sets all three flags at once, so a false argument clears emphasis that was set
                /// earlier.
                /// </summary>
                internal void SetTextStyle(Cell cell, bool bold, bool italic, bool strikeout)
                {
                    Style style = cell.GetStyle();
                    style.Font.IsBold = bold;
                    style.Font.IsItalic = italic;
                    style.Font.IsStrikeout = strikeout;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Unlike the Cell overload, this one also sets a solid fill pattern, using
                /// whatever fill colour the style already holds.
                /// </summary>
                internal void SetTextStyle(Worksheet sheet, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    style.Font.IsBold = bold;
                    style.Font.IsItalic = italic;
                    style.Font.IsStrikeout = strikeout;
                    style.Pattern = BackgroundType.Solid;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// SetNumberStyle through SetTimeStyle each set only the format number on the
                /// style. SetDateStyle and SetTimeStyle take that number from their enum argument
                /// cast to int.
                /// </summary>
                internal void SetNumberStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Number = 1;
                    cell.SetStyle(style);
                }

                internal void SetFloatStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Number = 2;
                    cell.SetStyle(style);
                }

                internal void SetCurrencyStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Number = 6;
                    cell.SetStyle(style);
                }

                internal void SetPercentStyle(Cell cell)
                {
                    Style style = cell.GetStyle();
                    style.Number = 10;
                    cell.SetStyle(style);
                }

                internal void SetDateStyle(Cell cell, DateFormat format)
                {
                    Style style = cell.GetStyle();
                    style.Number = (int)format;
                    cell.SetStyle(style);
                }

                internal void SetTimeStyle(Cell cell, TimeFormat format)
                {
                    Style style = cell.GetStyle();
                    style.Number = (int)format;
                    cell.SetStyle(style);
                }
                #endregion

                #region Formatting

                /// <summary>
                /// Left and Right map directly; every other orientation value becomes centred.
                /// </summary>
                internal void SetHorizontalAllignment(Worksheet sheet, int row, int column, HorizontalOrientation orientation)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    if (orientation == HorizontalOrientation.Left)
                    {
                        style.HorizontalAlignment = TextAlignmentType.Left;
                    }
                    else if (orientation == HorizontalOrientation.Right)
                    {
                        style.HorizontalAlignment = TextAlignmentType.Right;
                    }
                    else
                    {
                        style.HorizontalAlignment = TextAlignmentType.Center;
                    }
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Takes the alignment value directly, whereas SetHorizontalAllignment maps its own
                /// orientation type.
                /// </summary>
                internal void SetHorizontalAlignment(Worksheet sheet, int row, int column, TextAlignmentType orientation)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    style.HorizontalAlignment = orientation;
                    cell.SetStyle(style);
                }

                internal void SetVerticalAlignment(Worksheet sheet, int row, int column, TextAlignmentType orientation)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    style.VerticalAlignment = orientation;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Dark backgrounds switch the font to white. GetBrightness is HSL lightness, so
                /// navy (0,0,128) gives (128+0)/2/255 ≈ 0.25, which is below 0.5, and gets white
                /// text. Light backgrounds leave the current font colour unchanged, including a
                /// white one set earlier.
                /// </summary>
                internal void SetBackgroundColor(Worksheet sheet, int row, int column, Color background)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    if (background.GetBrightness() < 0.5)
                    {
                        style.Font.Color = Color.White;
                    }

                    style.Pattern = BackgroundType.Solid;
                    style.ForegroundColor = background;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// Sets only the font colour; the fill and pattern stay as they are.
                /// </summary>
                internal void SetForegroundColor(Worksheet sheet, int row, int column, Color foreground)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    style.Font.Color = foreground;
                    cell.SetStyle(style);
                }

                /// <summary>
                /// The height value is written as the font size.
                /// </summary>
                internal void SetFontHeight(Worksheet sheet, int row, int column, int height)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    style.Font.Size = height;
                    cell.SetStyle(style);
                }

                internal void SetBorders(Worksheet sheet, int row, int column, bool left, bool top, bool right, bool bottom)
                {
                    Cell cell = sheet.Cells[row, column];
                    Style style = cell.GetStyle();
                    ApplyBorders(ref style, left, top, right, bottom);
                    cell.SetStyle(style);
                }
                /// <summary>
                /// Each side is set to a medium border when true and to none when false, so false
                /// removes any existing border on that side.
                /// </summary>
                internal void ApplyBorders(ref Style style, bool left, bool top, bool right, bool bottom)
                {
                    style.Borders[BorderType.LeftBorder].LineStyle = left ? CellBorderType.Medium : CellBorderType.None;
                    style.Borders[BorderType.TopBorder].LineStyle = top ? CellBorderType.Medium : CellBorderType.None;
                    style.Borders[BorderType.RightBorder].LineStyle = right ? CellBorderType.Medium : CellBorderType.None;
                    style.Borders[BorderType.BottomBorder].LineStyle = bottom ? CellBorderType.Medium : CellBorderType.None;
                }

                internal void SetColumnsWidth(Worksheet sheet, int columnNumber, double width)
                {
                    // Widths outside 0 to 255 are ignored without an error, so 300 leaves the
                    // column as it was; 0 and 255 themselves are accepted.
                    if (width < 0 || width > 255)
                    {
                        return;
                    }
                    sheet.Cells.SetColumnWidth(columnNumber, width);
                }

                internal void SetRowHeight(Worksheet sheet, int rowNumber, double height)
                {
                    // There is no range check here; the value goes straight to the library.
                    sheet.Cells.SetRowHeight(rowNumber, height);
                }

                /// <summary>
                /// The arguments arrive as columns then rows but are passed rows first:
                /// FreezeHeader(sheet, 1, 2) freezes two rows and one column.
                /// </summary>
                internal void FreezeHeader(Worksheet sheet, int columns, int rows)
                {
                    // The split lies below the first rows and right of the first columns.
                    sheet.FreezePanes(rows, columns, rows, columns);
                }

                /// <summary>
                /// Passes the start cell and the frozen row and column counts through unchanged.
                /// Note the parameter order here: start column, column count, start row, row count.
                /// </summary>
                internal void FreezeHeader(Worksheet sheet, int startColumn, int columns, int startRow, int rows)
                {
                    sheet.FreezePanes(startRow, startColumn, rows, columns);
                }

                /// <summary>
                /// Both AutoFit methods size a column or row to the content present at the time of
                /// the call, so call them after the values are written.
                /// </summary>
                internal void AutoFitColumn(Worksheet worksheet, int columnNumber)
                {
                    worksheet.AutoFitColumn(columnNumber);
                }

                internal void AutoFitRow(Worksheet worksheet, int rowNumber)
                {
                    worksheet.AutoFitRow(rowNumber);
                }
                #endregion

                #region Writing

                internal void WriteStringCell(Worksheet worksheet, string term, int row, int column)
                {
                    WriteStringCell(worksheet, term, row, column, false, false, false);
                }

                /// <summary>
                /// PutValue stores the text, SetBaseStyle resets the font and alignment, and
                /// SetTextStyle then applies the requested emphasis. Swapping the last two steps
                /// would lose bold, italic and strikeout.
                /// </summary>
                internal void WriteStringCell(Worksheet worksheet, string term, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = worksheet.Cells[row, column];
                    cell.PutValue(term);
                    SetBaseStyle(cell);
                    SetTextStyle(cell, bold, italic, strikeout);
                }

                internal void WriteTextBlockCell(Worksheet worksheet, string term, int row, int column)
                {
                    WriteTextBlockCell(worksheet, term, row, column, false, false, false);
                }

                /// <summary>
                /// SetBlockTextStyle runs SetBaseStyle again before enabling wrapping, so the
                /// result is the base style with wrapping on, followed by the emphasis.
                /// </summary>
                internal void WriteTextBlockCell(Worksheet worksheet, string term, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = worksheet.Cells[row, column];
                    cell.PutValue(term);
                    SetBaseStyle(cell);
                    SetBlockTextStyle(cell);
                    SetTextStyle(cell, bold, italic, strikeout);
                }

                internal void WriteIntegerCell(Worksheet worksheet, int value, int row, int column)
                {
                    WriteIntegerCell(worksheet, value, row, column, false, false, false);
                }

                /// <summary>
                /// The number format is set after the base reset. SetBaseStyle would not clear it
                /// anyway, since it does not touch the format.
                /// </summary>
                internal void WriteIntegerCell(Worksheet worksheet, int value, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = worksheet.Cells[row, column];
                    cell.PutValue(value);
                    SetBaseStyle(cell);
                    SetNumberStyle(cell);
                    SetTextStyle(cell, bold, italic, strikeout);
                }

                internal void WritePercentCell(Worksheet worksheet, double percent, int row, int column)
                {
                    WritePercentCell(worksheet, percent, row, column, false, false, false);
                }

                /// <summary>
                /// The value is stored exactly as given; only the number format changes, so no
                /// scaling happens here.
                /// </summary>
                internal void WritePercentCell(Worksheet worksheet, double percent, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = worksheet.Cells[row, column];
                    cell.PutValue(percent);
                    SetBaseStyle(cell);
                    SetPercentStyle(cell);
                    SetTextStyle(cell, bold, italic, strikeout);
                }

                internal void WriteDateCell(Worksheet worksheet, System.DateTime date, int row, int column)
                {
                    WriteDateCell(worksheet, date, row, column, false, false, false);
                }

                /// <summary>
                /// Dates get the DateFormat.Default number format after the base reset.
                /// </summary>
                internal void WriteDateCell(Worksheet worksheet, System.DateTime date, int row, int column, bool bold, bool italic, bool strikeout)
                {
                    Cell cell = worksheet.Cells[row, column];
                    cell.PutValue(date);
                    SetBaseStyle(cell);
                    SetDateStyle(cell, DateFormat.Default);
                    SetTextStyle(cell, bold, italic, strikeout);
                }
                #endregion
            }
}
