using System;
using System.Globalization;
using System.Xml;

namespace RENVETIX.ElsaTia.Common.ExcelExport.Cells {
    /// <summary>
    /// A date and time. The spreadsheet writer reads the text back with the current culture, so it
    /// is written with the current culture too.
    /// </summary>
    public class DateTimeCell : Cell {
        public DateTimeCell(XmlWriter writer, DateTime content) : base(writer) {
            this.Format = CellFormat.Date;
            this.Fragments.Add(new TextFragment(content.ToString(CultureInfo.CurrentCulture)));
            this.HasContent = true;
        }
    }
}
