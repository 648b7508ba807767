/*
 * Names the timestamp formats; Unknown is -1, so F4 starts at 0.
 */
namespace RENVETIX.ElsaTia.AsposeExtensions
{
    public enum TimestampFormat
    {
        Unknown = -1,
        F4,
        Descript,
        SRT
    }
}
