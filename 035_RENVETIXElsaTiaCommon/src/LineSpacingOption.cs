/*
 * Chooses the line spacing: Default is zero, so an unset field means Default, or else Compact.
 */
namespace RENVETIX.ElsaTia.Common
{
    public enum LineSpacingOption
    {
        Default,

        Compact,
    }
}
