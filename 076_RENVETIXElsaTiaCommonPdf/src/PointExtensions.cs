/*
 * Rounds points and rectangles with Math.Round, which rounds halves to even; rectangles are
 * rebuilt from rounded Location and BottomRight corners, so (1.4, 2.6)-(3.6, 5.4) becomes (1,
 * 3)-(4, 5).
 */
using RENVETIX.ElsaTia.Common.Geometry;
using System;

namespace RENVETIX.ElsaTia.Common.Pdf;

internal static class PointExtensions
{
    public static Point Round(this Point point)
    {
        return new Point(Math.Round(point.X), Math.Round(point.Y));
    }
    public static Point Round(this Point point, int decimals)
    {
        return new Point(Math.Round(point.X, decimals), Math.Round(point.Y, decimals));
    }
    public static Rect Round(this Rect rectangel)
    {
        return new Rect(rectangel.Location.Round(), rectangel.BottomRight.Round());
    }
    public static Rect Round(this Rect rectangle, int decimals)
    {
        return new Rect(rectangle.Location.Round(decimals), rectangle.BottomRight.Round(decimals));
    }
}
