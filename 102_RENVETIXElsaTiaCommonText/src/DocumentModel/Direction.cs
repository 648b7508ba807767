/*
 * Text direction; LeftToRight is 0, so it is the default value.
 */
namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
    public enum Direction
    {
        LeftToRight = 0,
        RightToLeft = 1
    }
}
