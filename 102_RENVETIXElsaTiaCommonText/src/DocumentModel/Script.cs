/*
 * Baseline position for characters; Normal is 0, the default.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum Script
    {
        Normal = 0,
        Superscript = 1,
        Subscript = 2
    }
}
