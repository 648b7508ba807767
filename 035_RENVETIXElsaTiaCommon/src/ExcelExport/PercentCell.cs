using System.Globalization;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    /// <summary>
    /// A percentage given as a whole number (25 for 25 %), shown with the given count of decimals.
    /// </summary>
    public class PercentCell : Cell {
        /// <summary>
        /// With decimals the cell gets a custom format such as "0.00%", and the spreadsheet writer
        /// takes a custom-formatted value as it stands, so the fraction (0.25 for 25) is written.
        /// Without decimals the whole number goes in as a percentage cell, which the writer divides
        /// by 100 itself.
        /// </summary>
        public PercentCell(XmlWriter writer, double content, int decimals) : base(writer) {
            this.Format = CellFormat.Percent;
            this.Decimals = decimals;
            double value = decimals > 0 ? content / 100 : content;
            this.Fragments.Add(new TextFragment(value.ToString("R", CultureInfo.InvariantCulture)));
            this.HasContent = true;
        }

        protected override void WriteProperties() {
            base.WriteProperties();
            if(this.Decimals > 0) {
                this.Writer.WriteAttributeString("numericFormat", DoubleCell.NumberFormat("0", this.Decimals) + "%");
            }
        }
    }
}
