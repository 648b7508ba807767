/*
 * Vertical placement choices; Top is 0, so it is the default.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2
    }
}
