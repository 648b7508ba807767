/*
 * Border line kinds; None is 0, the default of an unset value.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum BorderStyle
    {
        None = 0,
        Solid = 1
    }
}
