/*
 * Underline kinds for characters; None is 0, the default.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum Underline
    {
        None = 0,
        Single = 1,
    }
}
