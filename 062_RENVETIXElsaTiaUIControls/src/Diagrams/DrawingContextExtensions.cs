using System;
using System.Windows;
using System.Windows.Media;

namespace Diagrams;

/// <summary>
/// Drawing helpers of the diagram bars.
/// </summary>
public static class DrawingContextExtensions
{
    /// <summary>
    /// Draws a rectangle whose corners are rounded each by its own radius (a radius larger than
    /// half a side is cut to it); a zero radius gives a square corner.
    /// </summary>
    public static void DrawRoundedRectangle(this DrawingContext drawingContext, Brush brush, Pen pen, Rect rectangle, CornerRadius cornerRadius)
    {
        double Limit(double radius) => Math.Max(0, Math.Min(radius, Math.Min(rectangle.Width, rectangle.Height) / 2));
        var topLeft = Limit(cornerRadius.TopLeft);
        var topRight = Limit(cornerRadius.TopRight);
        var bottomRight = Limit(cornerRadius.BottomRight);
        var bottomLeft = Limit(cornerRadius.BottomLeft);

        var geometry = new StreamGeometry();
        using (var context = geometry.Open())
        {
            context.BeginFigure(new Point(rectangle.Left + topLeft, rectangle.Top), brush != null, true);
            context.LineTo(new Point(rectangle.Right - topRight, rectangle.Top), true, false);
            context.ArcTo(new Point(rectangle.Right, rectangle.Top + topRight), new Size(topRight, topRight), 0, false, SweepDirection.Clockwise, true, false);
            context.LineTo(new Point(rectangle.Right, rectangle.Bottom - bottomRight), true, false);
            context.ArcTo(new Point(rectangle.Right - bottomRight, rectangle.Bottom), new Size(bottomRight, bottomRight), 0, false, SweepDirection.Clockwise, true, false);
            context.LineTo(new Point(rectangle.Left + bottomLeft, rectangle.Bottom), true, false);
            context.ArcTo(new Point(rectangle.Left, rectangle.Bottom - bottomLeft), new Size(bottomLeft, bottomLeft), 0, false, SweepDirection.Clockwise, true, false);
            context.LineTo(new Point(rectangle.Left, rectangle.Top + topLeft), true, false);
            context.ArcTo(new Point(rectangle.Left + topLeft, rectangle.Top), new Size(topLeft, topLeft), 0, false, SweepDirection.Clockwise, true, false);
        }
        geometry.Freeze();
        drawingContext.DrawGeometry(brush, pen, geometry);
    }
}
