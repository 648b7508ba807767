/*
 * Converts between DateTime values and whole-second counts from BaseTime1901; AsSeconds drops
 * fractional seconds by casting to long.
 */
using System;

namespace RENVETIX.ElsaTia.Legacy.Converter
{
  public class DateTimeConverter
  {
    static DateTime BaseTime1901 = new DateTime(1901, 1, 1);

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
