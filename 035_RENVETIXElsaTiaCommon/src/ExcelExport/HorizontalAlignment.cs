/*
 * Horizontal cell alignment for export; None is the zero default value.
 */
namespace RENVETIX.ElsaTia.Common.ExcelExport
{
    public enum HorizontalAlignment
    {
        None,
        Left,
        Center,
        Right
    }
}
