/*
 * Names a relative position for output; any value but AtStart prints AtEnd.
 */
namespace RENVETIX.ElsaTia.Common.Text.Versioning;

internal static class Extensions
{
    public static string PrintString(this RelativePosition self)
    {
        if (self == RelativePosition.AtStart) return "AtStart";
        return "AtEnd";
    }
}
