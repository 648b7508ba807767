/*
 * Horizontal placement: left, center or right.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    public enum HorizontalOrientation
    {
        Left,
        Center,
        Right
    }
}
