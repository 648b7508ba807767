/*
 * Horizontal alignment with three choices and no justify; Left is the default 0.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum HorizontalAlignment
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
