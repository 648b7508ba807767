/*
 * Date format codes 14 to 17; the time format codes continue at 18.
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Common.Internal
{
    public enum DateFormat
    {
        Default = 14,
        Short = 15,
        DayMonth = 16,
        MonthDay = 17,
    }
}
