/*
 * Packs two ints into one uint so that numeric order sorts first by the high part and then by the
 * low part. The high part takes bits 18–31 (14 bits) and the low part bits 0–17 (18 bits). Inputs
 * are limited with AtLeast(0) and AtMost to each field's mask before packing.
 * LocationContextViewModel uses these values as SortReference.
 */
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ViewModels
{
    public static class PackedValue
    {
        public const uint MaxValue = 0xffffffff;
        public const int LowMask = 0x3ffff;
        public const int HighMask = 0x3fff;

        public static uint Convert(int high, int low)
        {
            uint conformingLow = System.Convert.ToUInt32(low.AtLeast(0).AtMost(LowMask));
            uint conformingHigh = System.Convert.ToUInt32(high.AtLeast(0).AtMost(HighMask));
            return ConvertConforming(conformingHigh, conformingLow);
        }

        public static uint Convert(int low)
        {
            return Convert(0, low);
        }

        /// <summary>
        /// Same as the int overload, except the low part is a double, such as a rectangle
        /// coordinate, which Convert.ToUInt32 rounds to the nearest whole number.
        /// </summary>
        public static uint Convert(int high, double low)
        {
            uint conformingLow = System.Convert.ToUInt32(low.AtLeast(0d).AtMost((double)LowMask));
            uint conformingHigh = System.Convert.ToUInt32(high.AtLeast(0).AtMost(HighMask));
            return ConvertConforming(conformingHigh, conformingLow);
        }

        private static uint ConvertConforming(uint conformingHigh, uint conformingLow)
        {
            // The masks keep each field inside its bits even if unbounded values reach this
            // method. For example, high 2 and low 5 give (2 << 18) | 5 = 524293.
            return ((conformingHigh & (uint)HighMask) << 18) | (conformingLow & (uint)LowMask);
        }
    }
}
