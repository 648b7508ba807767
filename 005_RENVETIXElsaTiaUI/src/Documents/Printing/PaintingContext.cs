/*
 * Abstract drawing surface for painting print annotations. It offers a translate and clip stack,
 * text and icon drawing that return the next origin, and text measurement. Fragment sizes are
 * measured in LayoutUnit, and origins are advanced in that unit through MovedOrigin.
 */
using System.Windows.Media;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using System.Windows;
namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public abstract class PaintingContext
{
    /// <summary>
    /// Settable after construction. MovedOrigin reads it on every call, so a change affects the
    /// next measurement.
    /// </summary>
    public Unit LayoutUnit { get; set; }
    public DocumentUnitConverter UnitConverter { get; }

    public PaintingContext(Unit unit, DocumentUnitConverter converter)
    {
        LayoutUnit = unit;
        UnitConverter = converter;
    }

    public abstract void PushTranslate(Point origin);
    public abstract void PushClip(Rect clipRectangle);
    public abstract void Pop();

    public abstract Point DrawSubAnnotation(PaintableText annotationText, Color fillColor, Rect subAnnotationRectangle, double height);
    protected abstract Point DrawIcon(PaintableIcon fragment, Point origin);
    public abstract Point DrawText(PaintableTextFragment fragment, Point origin);
    public abstract void DrawText(PaintableText paintableText, Rect rectangle, PaintableTextFragmentAlignment alignment = PaintableTextFragmentAlignment.Top);
    public abstract void DrawAnnotationRectangle(Rect annotationBounds);
    public abstract void DrawQuotationAnnotationRectangle(Rect annotationBounds);

    public abstract PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, DocumentUnitValue limit, bool orientationVertical);
    public abstract PaintableText GetMeasuredText(string text, int limit = int.MinValue);

    /// <summary>
    /// Advances only along the fragment's own orientation: horizontal fragments move X by their
    /// width, vertical ones move Y by their height. A 30 by 12 horizontal fragment at (5, 5) gives
    /// (35, 5).
    /// </summary>
    protected Point MovedOrigin(Point origin, PaintableFragment fragment)
    {
        System.Drawing.Size size = fragment.GetSize(LayoutUnit);

        if (!fragment.OrientationVertical)
        {
            return new Point(origin.X + size.Width, origin.Y);
        }
        else
        {
            return new Point(origin.X, origin.Y + size.Height);
        }
    }
}
