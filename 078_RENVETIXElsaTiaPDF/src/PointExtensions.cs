/*
 * Rounding helpers for points and rectangles built on Math.Round, which rounds halves to even.
 */
using System;
using System.Windows;

namespace RENVETIX.ElsaTia.PDF {
    public static class PointExtensions {
        public static Point Round(this Point point) {
            return new Point(Math.Round(point.X), Math.Round(point.Y));
        }
        public static Point Round(this Point point, int decimals) {
            return new Point(Math.Round(point.X, decimals), Math.Round(point.Y, decimals));
        }
        public static Rect Round(this Rect rectangel) {
            // Rounds the top-left and bottom-right corners rather than the size, so the width can
            // differ from a rounded width. Example: Rect(0.4, 0, 1.2, 1) gives corners (0, 0) and
            // (2, 1), so the width is 2.
            return new Rect(Round(rectangel.Location), Round(rectangel.BottomRight));
        }
        public static Rect Round(this Rect rectangle, int decimals) {
            return new Rect(Round(rectangle.Location, decimals), Round(rectangle.BottomRight, decimals));
        }
    }
}
