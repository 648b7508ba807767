/*
 * Converts between DateTime and whole seconds counted from BaseTime1901; AsSeconds drops
 * fractional seconds and returns negatives for earlier times.
 */
using System;

namespace RENVETIX.ElsaTia.ProjectTransfer.Legacy.Common
{
    public class DateTimeConverter
    {
        private static DateTime BaseTime1901 = new DateTime(1901, 1, 1);

        public static DateTime FromSeconds(long seconds)
        {
            return BaseTime1901.AddSeconds(seconds);
        }

        public static long AsSeconds(DateTime dt)
        {
            return (long)dt.Subtract(BaseTime1901).TotalSeconds;
        }
    }
}
