/*
 * Geometry helpers on WPF Rect values that compare rectangles by the distances between their
 * corners. Every distance comes from GetDistance, which returns the squared Euclidean distance, so
 * results and thresholds are in squared units.
 */
using System.Windows;

namespace RENVETIX.ElsaTia.Model.PDF;

public static class RectangleUtilitiy
{
    public static bool IntersectRectangles(Rect r1, Rect r2)
    {
        return r1.IntersectsWith(r2);
    }

    /// <summary>
    /// Checks all 16 corner pairs of the two rectangles and returns the smallest squared distance.
    /// </summary>
    public static double MinDistance(Rect r1, Rect r2)
    {
        var minimal = double.MaxValue;

        var val = GetMinDistance(r1.TopLeft, r2);

        if (val < minimal)
        {
            minimal = val;
        }

        val = GetMinDistance(r1.TopRight, r2);
        if (val < minimal)
        {
            minimal = val;
        }

        val = GetMinDistance(r1.BottomLeft, r2);
        if (val < minimal)
        {
            minimal = val;
        }

        val = GetMinDistance(r1.BottomRight, r2);
        if (val < minimal)
        {
            minimal = val;
        }

        return minimal;
    }

    /// <summary>
    /// Tests only r1's bottom-right corner against r2's four corners. The threshold is compared
    /// with squared distances, so a distance limit of 3 needs threshold 9.
    /// </summary>
    public static bool IsDistanceSmallerThen(Rect r1, Rect r2, double threshold)
    {
        return IsDistanceSmallerThen(r1.BottomRight, r2, threshold);
    }

    /// <summary>
    /// A cheaper form of MinDistance that measures only from r1's bottom-right corner to r2's four
    /// corners.
    /// </summary>
    public static double FastMinDistance(Rect r1, Rect r2)
    {
        var minimal = double.MaxValue;

        var val = GetMinDistance(r1.BottomRight, r2);
        if (val < minimal)
        {
            minimal = val;
        }

        return minimal;
    }

    /// <summary>
    /// True as soon as any corner is strictly closer than threshold.
    /// </summary>
    private static bool IsDistanceSmallerThen(Point p, Rect r, double threshold)
    {
        if (GetDistance(p.X, p.Y, r.BottomLeft.X, r.BottomLeft.Y) < threshold)
        {
            return true;
        }

        if (GetDistance(p.X, p.Y, r.TopLeft.X, r.TopLeft.Y) < threshold)
        {
            return true;
        }

        if (GetDistance(p.X, p.Y, r.BottomRight.X, r.BottomRight.Y) < threshold)
        {
            return true;
        }

        if (GetDistance(p.X, p.Y, r.TopRight.X, r.TopRight.Y) < threshold)
        {
            return true;
        }

        return false;
    }

    private static double GetMinDistance(Point p, Rect r)
    {
        var minimal = double.MaxValue;

        var val = GetDistance(p.X, p.Y, r.TopLeft.X, r.TopLeft.Y);

        if (val < minimal)
        {
            minimal = val;
        }

        val = GetDistance(p.X, p.Y, r.TopRight.X, r.TopRight.Y);
        if (val < minimal)
        {
            minimal = val;
        }

        val = GetDistance(p.X, p.Y, r.BottomLeft.X, r.BottomLeft.Y);
        if (val < minimal)
        {
            minimal = val;
        }

        val = GetDistance(p.X, p.Y, r.BottomRight.X, r.BottomRight.Y);
        if (val < minimal)
        {
            minimal = val;
        }

        return minimal;
    }

    /// <summary>
    /// No square root is taken: the distance from (0, 0) to (3, 4) comes out as 25, not 5.
    /// </summary>
    private static double GetDistance(double x1, double y1, double x2, double y2)
    {
        return (x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1);
    }
}
