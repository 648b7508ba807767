using System;
using RENVETIX.ElsaTia.Common.Geometry;

namespace RENVETIX.ElsaTia.Common.Pdf.Model;

public static class RectangleExtension
{
    /// <summary>
    /// Euclidean distance from the point (x, y) to the center of the rectangle.
    /// </summary>
    public static double DistanceToCenter(this Rect rect, double x, double y)
    {
        double X = rect.Left + (rect.Width / 2) - x;
        double Y = rect.Top + (rect.Height / 2) - y;
        return Math.Sqrt((X * X) + (Y * Y));
    }
}
