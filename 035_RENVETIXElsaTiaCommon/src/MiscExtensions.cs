using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace RENVETIX.ElsaTia.Common
{
    public static class MiscExtensions
    {
        /// <summary>
        /// Unpacks an ARGB value laid out as 0xAARRGGBB. For example 0x80FF0000 gives alpha 0x80
        /// and red 0xFF. The byte casts keep only the low 8 bits of each shift.
        /// </summary>
        public static Color AsArgbColor(this int self)
        {
            var color_a = (byte)(self >> 24);
            var color_r = (byte)(self >> 16);
            var color_g = (byte)(self >>  8);
            var color_b = (byte)(self >>  0);
            return Color.FromArgb(color_a,color_r,color_g,color_b);
        }

        /// <summary>
        /// Packs major, minor and build number of a version into a single integer.
        /// </summary>
        public static int ToInteger(this Version self)
        {
            if (self is null)
                return 0;

            // Major 26, minor 1, build 5 gives (26<<24)|(1<<16)|5. A build of 65536 or more spills
            // into the minor bits, and a missing build (-1) sets every bit.
            return self.Major << 24 | self.Minor << 16 | self.Build;
        }
        
        /// <summary>
        /// Builds above 1000 count as nightly builds.
        /// </summary>
        public static bool BelongsToNighly(this Version self)
        {
            return self.Build > 1000;
        }
        
        public static bool IsNearlyEmpty(this Rect rect)
        {
            // True when either side is zero or negative, since Double.Epsilon is the smallest
            // positive double.
            return rect.Width < Double.Epsilon || rect.Height < Double.Epsilon;
        }        

        /// <summary>
        /// Runs the action on the object and returns the object, so that it can go on in an expression.
        /// </summary>
        public static T With<T>(this T self, Action<T> action)
        {
            action(self);
            return self;
        }

        /// <summary>
        /// Hands the object to the function and returns its result.
        /// </summary>
        public static TResult With<T, TResult>(this T self, Func<T, TResult> func)
        {
            return func(self);
        }

        /// <summary>
        /// The sequence, or an empty sequence for null.
        /// </summary>
        public static IEnumerable<T> EmptyIfNull<T>(this IEnumerable<T> self)
        {
            return self ?? Enumerable.Empty<T>();
        }
    }
}
