/*
 * Writes one spreadsheet row as a row element and builds its cells one at a time on the shared
 * XmlWriter. Each NewCell overload picks a Cell subclass by the value's type or, for doubles, by
 * CellFormat. It refuses to start when the row is closed or the previous cell has not yet been
 * written. The AddCell family creates a cell, sets width, alignment and style, and calls WriteData
 * at once, so cells added through it never block the next one. Row.WriteData closes the row
 * element and belongs after the last cell.
 */
using System;
using System.Globalization;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class Row : ExcelBase {
        /// <summary>
        /// Only the latest cell is tracked, because it is the only one the open-cell check needs:
        /// earlier cells had to be closed before it could be created.
        /// </summary>
        private Cell CurrentCell;

        public int Height { get; set; }
        public bool IsFrozen { get; set; }

        /// <summary>
        /// Starts the row element; a frozen row is marked so that the sheet is frozen below it.
        /// </summary>
        public Row(XmlWriter writer, bool isFrozen, int height) : base(writer) {
            this.IsFrozen = isFrozen;
            this.Height = height;
            // The start tag is written as soon as the Row is created; the matching end tag comes
            // only from WriteData.
            this.Writer.WriteStartElement("row");
            if(isFrozen) {
                this.Writer.WriteAttributeString("freeze", "true");
            }
        }

        public override void WriteData() {
            // After the end tag, base.WriteData drops the writer and sets IsClosed, and from then
            // on every NewCell throws ElementClosedException.
            this.Writer.WriteEndElement();

            base.WriteData();
        }

        public Cell NewCell() {
            // This overload has no content, so both exceptions carry an empty name.
            if(this.IsClosed) {
                throw new ElementClosedException("Row", string.Empty);
            }

            // A cell counts as open until its own WriteData has run, so the caller must finish
            // each cell before asking for the next.
            if(this.CurrentCell != null && !this.CurrentCell.IsClosed) {
                throw new ElementNotClosedException("Cell", string.Empty);
            }

            // A plain Cell has no content of its own and can be filled through SetFragments.
            Cell cell = new Cell(this.Writer);
            this.CurrentCell = cell;
            return cell;
        }

        public Cell NewCell(string content) {
            if(this.IsClosed) {
                throw new ElementClosedException("Row", content);
            }

            if(this.CurrentCell != null && !this.CurrentCell.IsClosed) {
                throw new ElementNotClosedException("Cell", content);
            }

            // Null or empty content gives a TextCell without fragments.
            TextCell cell = new TextCell(this.Writer, content);
            this.CurrentCell = cell;
            return cell;
        }

        public Cell NewCell(int content) {
            if(this.IsClosed) {
                throw new ElementClosedException("Row", content.ToString());
            }

            if(this.CurrentCell != null && !this.CurrentCell.IsClosed) {
                throw new ElementNotClosedException("Cell", content.ToString());
            }

            IntegerCell cell = new IntegerCell(this.Writer, content);
            this.CurrentCell = cell;
            return cell;
        }

        /// <summary>
        /// Each format gets its own cell: Integer the rounded whole number, Date the date of an
        /// OLE Automation date value (as Excel counts days), and None the number as text with the
        /// given count of decimals.
        /// </summary>
        public Cell NewCell(double content, int decimals, CellFormat format) {
            if(this.IsClosed) {
                throw new ElementClosedException("Row", content.ToString());
            }

            if(this.CurrentCell != null && !this.CurrentCell.IsClosed) {
                throw new ElementNotClosedException("Cell", content.ToString());
            }

            // Float, Percent and Currency each get a subclass that keeps the decimals. Integer and
            // Date are converted and routed through the int and DateTime overloads, which repeat
            // the checks with the converted value.
            if(format == CellFormat.Float) {
                DoubleCell cell = new DoubleCell(this.Writer, content, decimals);
                this.CurrentCell = cell;
                return this.CurrentCell;
            } else if(format == CellFormat.Percent) {
                PercentCell cell = new PercentCell(this.Writer, content, decimals);
                this.CurrentCell = cell;
                return this.CurrentCell;
            } else if(format == CellFormat.Currency) {
                CurrencyCell cell = new CurrencyCell(this.Writer, content, decimals);
                this.CurrentCell = cell;
                return this.CurrentCell;
            } else if(format == CellFormat.Integer) {
                // Rounds half away from zero before the cast, so 2.5 becomes 3 and -2.5 becomes
                // -3, where Math.Round's default to-even rounding would give 2 and -2. The cast is
                // unchecked by default, so values beyond the int range do not throw.
                return this.NewCell((int)Math.Round(content, MidpointRounding.AwayFromZero));
            } else if(format == CellFormat.Date) {
                // OLE dates count days from 30 December 1899, so 1.5 becomes 31 December 1899 at
                // noon. FromOADate throws ArgumentException for values outside the range it
                // accepts.
                return this.NewCell(DateTime.FromOADate(content));
            }

            // Every format not handled above ends here as a TextCell, formatted in the current
            // culture with the pattern DoubleCell.NumberFormat builds from "0" and the decimal
            // count.
            return this.NewCell(content.ToString(DoubleCell.NumberFormat("0", decimals), CultureInfo.CurrentCulture));
        }

        public Cell NewCell(DateTime content) {
            if(this.IsClosed) {
                throw new ElementClosedException("Row", content.ToString());
            }

            if(this.CurrentCell != null && !this.CurrentCell.IsClosed) {
                throw new ElementNotClosedException("Cell", content.ToString());
            }

            // The cell type for date values comes from the Cells namespace.
            Cells.DateTimeCell cell = new Cells.DateTimeCell(this.Writer, content);
            this.CurrentCell = cell;
            return cell;
        }

        public void AddCell(string content) {
            // Text defaults shared by the overloads: width 0, left and top alignment.
            this.AddCell(content, 0, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(string content, int width) {
            this.AddCell(content, width, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(string content, int width, HorizontalAlignment horizontalAlignment) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.HorizontalAlignment = horizontalAlignment;
            // Top is set explicitly, matching the default used by the other text overloads.
            cell.VerticalAlignment = VerticalAlignment.Top;
            // Writing at once closes the cell, so the next NewCell on this row passes the
            // open-cell check.
            cell.WriteData();
        }

        public void AddCell(string content, int width, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.HorizontalAlignment = horizontalAlignment;
            cell.VerticalAlignment = verticalAlignment;
            cell.WriteData();
        }

        public void AddBoldCell(string content) {
            this.AddBoldCell(content, 0, HorizontalAlignment.Left);
        }

        public void AddBoldCell(string content, int width) {
            this.AddBoldCell(content, width, HorizontalAlignment.Left);
        }

        public void AddBoldCell(string content, HorizontalAlignment alignment) {
            this.AddBoldCell(content, 0, alignment);
        }

        /// <summary>
        /// Vertical alignment is not set here and stays at the cell's own default.
        /// </summary>
        public void AddBoldCell(string content, int width, HorizontalAlignment alignment) {
            Cell cell = this.NewCell(content);
            cell.Bold = true;
            cell.Width = width;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddItalicCell(string content) {
            this.AddItalicCell(content, 0, HorizontalAlignment.Left);
        }

        public void AddItalicCell(string content, int width) {
            this.AddItalicCell(content, width, HorizontalAlignment.Left);
        }

        public void AddItalicCell(string content, int width, HorizontalAlignment alignment) {
            Cell cell = this.NewCell(content);
            cell.Italic = true;
            cell.Width = width;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddBoldItalicCell(string content) {
            this.AddBoldItalicCell(content, 0);
        }

        /// <summary>
        /// Neither alignment is set here, so both stay at the cell's defaults; the three-argument
        /// overload below sets the horizontal one.
        /// </summary>
        public void AddBoldItalicCell(string content, int width) {
            Cell cell = this.NewCell(content);
            cell.Italic = true;
            cell.Bold = true;
            cell.Width = width;
            cell.WriteData();
        }

        public void AddBoldItalicCell(string content, int width, HorizontalAlignment alignment) {
            Cell cell = this.NewCell(content);
            cell.Bold = true;
            cell.Italic = true;
            cell.Width = width;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddSpannedCell(string content, int span) {
            this.AddSpannedCell(content, span, HorizontalAlignment.Left);
        }

        /// <summary>
        /// The span is passed on as given and is not checked here.
        /// </summary>
        public void AddSpannedCell(string content, int span, HorizontalAlignment alignment) {
            Cell cell = this.NewCell(content);
            cell.ColumnSpan = span;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddBoldSpannedCell(string content, int span) {
            this.AddBoldSpannedCell(content, span, HorizontalAlignment.Left);
        }

        public void AddBoldSpannedCell(string content, int span, HorizontalAlignment alignment) {
            Cell cell = this.NewCell(content);
            cell.Bold = true;
            cell.ColumnSpan = span;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddEmptyCell() {
            this.AddEmptyCell(0);
        }

        public void AddEmptyCell(int width) {
            // Goes through the text path with empty content, so the TextCell gets no fragment and
            // HasContent is false.
            Cell cell = this.NewCell(string.Empty);
            cell.Width = width;
            cell.WriteData();
        }

        public void AddCell(int content) {
            this.AddCell(content, 0);
        }

        public void AddCell(int content, int width) {
            this.AddCell(content, width, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(int content, int width, HorizontalAlignment alignment) {
            this.AddCell(content, width, alignment, VerticalAlignment.Top);
        }

        public void AddCell(int content, int width, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.HorizontalAlignment = horizontalAlignment;
            cell.VerticalAlignment = verticalAlignment;
            cell.WriteData();
        }

        public void AddCell(double content, CellFormat format) {
            // Double shortcuts that take no decimals use 2.
            this.AddCell(content, 0, 2, format, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(double content, CellFormat format, HorizontalAlignment alignment) {
            this.AddCell(content, 0, 2, format, alignment, VerticalAlignment.Top);
        }

        public void AddCell(double content, int decimals, CellFormat format) {
            this.AddCell(content, 0, decimals, format, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(double content, int decimals, CellFormat format, HorizontalAlignment alignment) {
            this.AddCell(content, 0, decimals, format, alignment, VerticalAlignment.Top);
        }

        public void AddCell(double content, int width, int decimals, CellFormat format) {
            this.AddCell(content, width, decimals, format, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        /// <summary>
        /// Unlike the six-argument overload below, this one leaves VerticalAlignment at the cell's
        /// default.
        /// </summary>
        public void AddCell(double content, int width, int decimals, CellFormat format, HorizontalAlignment alignment) {
            // The format selects the subclass; for Integer and Date the decimals have no effect.
            Cell cell = this.NewCell(content, decimals, format);
            cell.Width = width;
            cell.HorizontalAlignment = alignment;
            cell.WriteData();
        }

        public void AddCell(double content, int width, int decimals, CellFormat format, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) {
            Cell cell = this.NewCell(content, decimals, format);
            cell.Width = width;
            cell.HorizontalAlignment = horizontalAlignment;
            cell.VerticalAlignment = verticalAlignment;
            cell.WriteData();
        }

        public void AddCell(DateTime content) {
            this.AddCell(content, 0, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(DateTime content, int width) {
            this.AddCell(content, width, HorizontalAlignment.Left, VerticalAlignment.Top);
        }

        public void AddCell(DateTime content, int width, HorizontalAlignment alignment) {
            this.AddCell(content, width, alignment, VerticalAlignment.Top);
        }

        public void AddCell(DateTime content, int width, HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.HorizontalAlignment = horizontalAlignment;
            cell.VerticalAlignment = verticalAlignment;
            cell.WriteData();
        }

        /// <summary>
        /// Alignment is fixed to left and top; only width, bold and background color vary.
        /// </summary>
        public void AddColoredCell(string content, System.Windows.Media.Color color, int width, bool bold) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.Bold = bold;
            cell.BackgroundColor = color;
            cell.HorizontalAlignment = HorizontalAlignment.Left;
            cell.VerticalAlignment = VerticalAlignment.Top;
            cell.WriteData();
        }

        public void AddColoredCell(int content, System.Windows.Media.Color color, int width, bool bold) {
            Cell cell = this.NewCell(content);
            cell.Width = width;
            cell.Bold = bold;
            cell.BackgroundColor = color;
            cell.HorizontalAlignment = HorizontalAlignment.Left;
            cell.VerticalAlignment = VerticalAlignment.Top;
            cell.WriteData();
        }

        public void AddColoredCell(double content, CellFormat format, System.Windows.Media.Color color, int width, bool bold) {
            // Uses two decimals, as the other double shortcuts do.
            Cell cell = this.NewCell(content, 2, format);
            cell.Width = width;
            cell.Bold = bold;
            cell.BackgroundColor = color;
            cell.HorizontalAlignment = HorizontalAlignment.Left;
            cell.VerticalAlignment = VerticalAlignment.Top;
            cell.WriteData();
        }
    }
}
