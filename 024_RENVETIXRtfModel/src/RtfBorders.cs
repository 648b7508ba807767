/*
 * Holds borders either as one border for all sides or as four per-side borders, and For builds the
 * right shape from an array.
 */
using System.Linq;

namespace RENVETIX.RtfModel
{
    public class RtfBorders
    {
        public RtfBorder All;
        public RtfBorder Left;
        public RtfBorder Top;
        public RtfBorder Right;
        public RtfBorder Bottom;

        public RtfBorders(RtfBorder borderForAll)
        {
            All = borderForAll;
        }

        public RtfBorders(RtfBorder borderLeft, RtfBorder borderTop, RtfBorder borderRight, RtfBorder borderBottom)
        {
            Left = borderLeft;
            Top = borderTop;
            Right = borderRight;
            Bottom = borderBottom;
        }

        /// <summary>
        /// Returns null when the array is empty or every entry is null; one entry fills All, four
        /// entries fill Left, Top, Right and Bottom in that order, and any other length, e.g. two
        /// non-null borders, gives null.
        /// </summary>
        public static RtfBorders For(RtfBorder[] borders)
        {
            if (borders.FirstOrDefault(border => border != null) == null) return null;
            if (borders.Length == 1)
                return new RtfBorders(borders[0]);
            if (borders.Length != 4) return null;
            return new RtfBorders(borders[0], borders[1], borders[2], borders[3]);
        }
    }
}
