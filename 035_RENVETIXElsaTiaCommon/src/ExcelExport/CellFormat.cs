namespace RENVETIX.ElsaTia.Common.ExcelExport
{
    /// <summary>
    /// None means no number format is applied to the cell.
    /// </summary>
    public enum CellFormat
    {
        None,
        Float,
        Integer,
        Percent,
        Date,
        Currency
    }
}
