namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
    /// <summary>
    /// Marks a table section (header, body, footer) that may hold table rows; AddTableRow requires it.
    /// </summary>
    public interface ITableRowContainer
    {
    }
}
