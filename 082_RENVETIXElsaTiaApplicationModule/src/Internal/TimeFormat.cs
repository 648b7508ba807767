/*
 * Time format codes 18 to 22, following the date format codes.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    public enum TimeFormat
    {
        HalfDay = 18,
        HalfDaySeconds = 19,
        FullDay = 20,
        FullDaySeconds = 21,
        DateTime = 22
    }
}
