using System.Globalization;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    /// <summary>
    /// An amount shown with thousands separators and the given count of decimals.
    /// </summary>
    public class CurrencyCell : Cell {
        public CurrencyCell(XmlWriter writer, double content, int decimals) : base(writer) {
            this.Format = CellFormat.Currency;
            this.Decimals = decimals;
            this.Fragments.Add(new TextFragment(content.ToString("R", CultureInfo.InvariantCulture)));
            this.HasContent = true;
        }

        protected override void WriteProperties() {
            base.WriteProperties();
            this.Writer.WriteAttributeString("numericFormat", DoubleCell.NumberFormat("#,##0", this.Decimals));
        }
    }
}
