using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

/// <summary>
/// Places the words one after another in lines, as a typewriter writes: a word that does not fit
/// in the rest of the line starts the next line, below the tallest word of the line before.
/// </summary>
public class TypewriterLayout : BaseLayout
{
    private PointF Carriage;
    private float LineHeight;

    public TypewriterLayout(SizeF size) : base(size)
    {
    }

    protected override bool TryFindFreeRectangle(SizeF size, out RectangleF rectangle)
    {
        if (Items.Count == 0)
        {
            Carriage = Surface.Location;
            LineHeight = 0;
        }
        if (Carriage.X > Surface.Left && Carriage.X + size.Width > Surface.Right)
        {
            Carriage = new PointF(Surface.Left, Carriage.Y + LineHeight);
            LineHeight = 0;
        }
        rectangle = new RectangleF(Carriage, size);
        Carriage = new PointF(Carriage.X + size.Width, Carriage.Y);
        if (size.Height > LineHeight)
        {
            LineHeight = size.Height;
        }
        return true;
    }
}
