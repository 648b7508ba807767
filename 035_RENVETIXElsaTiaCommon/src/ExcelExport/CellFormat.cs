/*
 * Cell number formats for export, with six distinct values.
 */
namespace RENVETIX.ElsaTia.Common.ExcelExport
{
    public enum CellFormat
    {
        None,
        Float,
        Integer,
        Percent,
        Date,
        Currency,
        /// <summary>
        /// The aliases from here on share those values, so Text equals None and a switch cannot
        /// tell them apart.
        /// </summary>
        Text = None,
        EXCEL_TEXT = None,
        EXCEL_INT = Integer,
        EXCEL_FLOAT = Float,
        Decimal = Float,
        Decimal3 = Float,
        DecimalFraction = Float,
        Numeric3 = Float,
        Percentage = Percent,
        Percent2 = Percent
    }
}
