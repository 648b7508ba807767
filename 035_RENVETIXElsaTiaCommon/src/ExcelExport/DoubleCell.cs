using System.Globalization;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    /// <summary>
    /// A number shown with the given count of decimals.
    /// </summary>
    public class DoubleCell : Cell {
        public DoubleCell(XmlWriter writer, double content, int decimals) : base(writer) {
            this.Format = CellFormat.Float;
            this.Decimals = decimals;
            this.Fragments.Add(new TextFragment(content.ToString("R", CultureInfo.InvariantCulture)));
            this.HasContent = true;
        }

        /// <summary>
        /// The decimals go in as a custom number format, such as "0.00" for two.
        /// </summary>
        protected override void WriteProperties() {
            base.WriteProperties();
            this.Writer.WriteAttributeString("numericFormat", NumberFormat("0", this.Decimals));
        }

        internal static string NumberFormat(string integerPart, int decimals) {
            return decimals > 0 ? integerPart + "." + new string('0', decimals) : integerPart;
        }
    }
}
