/*
 * Vertical cell alignment for export; Middle is another name for Center.
 */
namespace RENVETIX.ElsaTia.Common.ExcelExport
{
    public enum VerticalAlignment
    {
        None,
        Bottom,
        Center,
        Top,
        Middle = Center
    }
}
