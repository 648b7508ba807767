using System;
using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

/// <summary>
/// Places the first word in the middle of the area and each further word at the first free place
/// on a spiral around the middle, so that the heaviest words (placed first) gather in the middle.
/// A word that finds no free place inside the area is left out.
/// </summary>
public class SpiralLayout : BaseLayout
{
    private const float AngleStep = 0.1f;
    private const float RadiusStepPerTurn = 5f;

    public SpiralLayout(SizeF size) : base(size)
    {
    }

    protected override bool TryFindFreeRectangle(SizeF size, out RectangleF rectangle)
    {
        var center = new PointF(Surface.Left + Surface.Width / 2, Surface.Top + Surface.Height / 2);
        var maxRadius = Math.Sqrt(Surface.Width * Surface.Width + Surface.Height * Surface.Height) / 2;
        for (var angle = 0f; ; angle += AngleStep)
        {
            var radius = RadiusStepPerTurn * angle / (2 * Math.PI);
            if (radius > maxRadius)
            {
                break;
            }
            var x = center.X + (float)(radius * Math.Cos(angle)) - size.Width / 2;
            var y = center.Y + (float)(radius * Math.Sin(angle)) - size.Height / 2;
            var candidate = new RectangleF(x, y, size.Width, size.Height);
            if (Surface.Contains(candidate) && IsFree(candidate))
            {
                rectangle = candidate;
                return true;
            }
        }
        rectangle = RectangleF.Empty;
        return false;
    }
}
