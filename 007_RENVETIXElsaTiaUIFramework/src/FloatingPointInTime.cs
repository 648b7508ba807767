/*
 * Holds two values, Initial and Switched, for a floating point in time.
 */
namespace RENVETIX.ElsaTia.UI.Framework
{
    public enum FloatingPointInTime
    {
        Initial,
        Switched
    }
}
