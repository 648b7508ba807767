/*
 * Strikethrough kinds for characters; None is 0, the default.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum StrikeTrough
    {
        None = 0,
        Single = 1,
    }
}
