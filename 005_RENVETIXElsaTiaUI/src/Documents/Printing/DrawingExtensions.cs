/*
 * Converts points, sizes and rectangles between System.Drawing integer types and WPF double types
 * in both directions. Conversions to WPF widen integers to doubles exactly. Conversions back go
 * through Convert.ToInt32, which rounds to the nearest integer with ties to even, so 2.5 becomes 2
 * and 3.5 becomes 4.
 */
using System;
namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public static class DrawingExtensions
{
    public static System.Windows.Point ToWpf(this System.Drawing.Point point)
    {
        return new System.Windows.Point(point.X, point.Y);
    }

    public static System.Drawing.Point ToDrawing(this System.Windows.Point point)
    {
        return new System.Drawing.Point(Convert.ToInt32(point.X), Convert.ToInt32(point.Y));
    }

    public static System.Windows.Size ToWpf(this System.Drawing.Size size)
    {
        return new System.Windows.Size(size.Width, size.Height);
    }

    public static System.Windows.Size ToWpf(this System.Drawing.SizeF size)
    {
        return new System.Windows.Size(size.Width, size.Height);
    }

    public static System.Drawing.Size ToDrawing(this System.Windows.Size size)
    {
        return new System.Drawing.Size(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
    }

    public static System.Windows.Rect ToWpf(this System.Drawing.Rectangle rectangle)
    {
        return new System.Windows.Rect(ToWpf(rectangle.Location), ToWpf(rectangle.Size));
    }

    public static System.Drawing.Rectangle ToDrawing(this System.Windows.Rect rect)
    {
        // Location and size are rounded separately, so the right edge can shift: X 1.5 and width
        // 1.5 become X 2 and width 2, ending at 4 instead of 3.
        return new System.Drawing.Rectangle(ToDrawing(rect.Location), ToDrawing(rect.Size));
    }
}
