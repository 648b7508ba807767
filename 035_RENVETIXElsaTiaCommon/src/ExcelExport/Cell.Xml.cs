using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using WinMedia = System.Windows.Media;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    /// <summary>
    /// Writes a cell as the col element that the spreadsheet writer of the Aspose extensions reads:
    /// the cell's settings as attributes, its text as the element's content.
    /// </summary>
    public partial class Cell {
        public Cell(XmlWriter writer) : base(writer) {
            this.Fragments = new List<TextFragment>();
            this.Format = CellFormat.None;
        }

        /// <summary>
        /// Starts the col element and writes the settings that differ from their defaults: width 0,
        /// span 1, alignment None, the all-zero colour and an empty font leave their attribute out.
        /// </summary>
        protected virtual void WriteProperties() {
            this.Writer.WriteStartElement("col");

            if(this.Width > 0) {
                this.Writer.WriteAttributeString("width", this.Width.ToString(CultureInfo.InvariantCulture));
            }
            if(this.ColumnSpan > 1) {
                this.Writer.WriteAttributeString("span", this.ColumnSpan.ToString(CultureInfo.InvariantCulture));
            }
            if(this.IsFrozen) {
                this.Writer.WriteAttributeString("freeze", "true");
            }
            if(this.HorizontalAlignment != HorizontalAlignment.None) {
                this.Writer.WriteAttributeString("textAlignment", this.HorizontalAlignment.ToString().ToLowerInvariant());
            }
            switch(this.VerticalAlignment) {
                case VerticalAlignment.Top:
                    this.Writer.WriteAttributeString("verticalAlignment", "top");
                    break;
                case VerticalAlignment.Center:
                    this.Writer.WriteAttributeString("verticalAlignment", "center");
                    break;
                case VerticalAlignment.Bottom:
                    this.Writer.WriteAttributeString("verticalAlignment", "bottom");
                    break;
            }
            if(this.WrapContent) {
                this.Writer.WriteAttributeString("wrap", "true");
            }
            if(!string.IsNullOrEmpty(this.Font)) {
                this.Writer.WriteAttributeString("font", this.Font);
            }
            if(this.FontSize > 0) {
                this.Writer.WriteAttributeString("fontSize", this.FontSize.ToString(CultureInfo.InvariantCulture));
            }
            if(!this.IsBlackColor(this.ForegroundColor)) {
                this.Writer.WriteAttributeString("textColor", ToHtml(this.ForegroundColor));
            }
            if(!this.IsBlackColor(this.BackgroundColor)) {
                this.Writer.WriteAttributeString("backgroundColor", ToHtml(this.BackgroundColor));
            }
            if(this.Border.Left) {
                this.Writer.WriteAttributeString("leftBorder", "true");
            }
            if(this.Border.Top) {
                this.Writer.WriteAttributeString("topBorder", "true");
            }
            if(this.Border.Right) {
                this.Writer.WriteAttributeString("rightBorder", "true");
            }
            if(this.Border.Bottom) {
                this.Writer.WriteAttributeString("bottomBorder", "true");
            }

            switch(this.Format) {
                case CellFormat.Integer:
                    this.Writer.WriteAttributeString("type", "integer");
                    break;
                case CellFormat.Float:
                    this.Writer.WriteAttributeString("type", "float");
                    break;
                case CellFormat.Percent:
                    this.Writer.WriteAttributeString("type", "percentage");
                    break;
                case CellFormat.Date:
                    this.Writer.WriteAttributeString("type", "date");
                    break;
                case CellFormat.Currency:
                    this.Writer.WriteAttributeString("type", "currency");
                    break;
            }
        }

        /// <summary>
        /// Writes the fragments in order; a bold or italic cell wraps all of them in a bold or
        /// italic element.
        /// </summary>
        protected virtual void WriteContent() {
            if(this.Bold) {
                this.Writer.WriteStartElement("bold");
            }
            if(this.Italic) {
                this.Writer.WriteStartElement("italic");
            }

            foreach(TextFragment fragment in this.Fragments) {
                fragment.WriteData(this.Writer);
            }

            if(this.Italic) {
                this.Writer.WriteEndElement();
            }
            if(this.Bold) {
                this.Writer.WriteEndElement();
            }
        }

        internal static string ToHtml(WinMedia.Color color) {
            return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
        }
    }
}
