/*
 * Cell holding one int as a single text fragment in current-culture form, tagged with the Integer
 * format.
 */
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public class IntegerCell : Cell {
        public IntegerCell(XmlWriter writer, int content) : base(writer) {
            this.Format = CellFormat.Integer;
            string s = content.ToString();
            this.Fragments.Add(new TextFragment(s));
        }
    }
}
