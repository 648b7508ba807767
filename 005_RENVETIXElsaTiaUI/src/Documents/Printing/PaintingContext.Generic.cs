/*
 * Implements the part of annotation painting that does not depend on concrete brush and pen types.
 * Subclasses provide the drawing primitives and brush creation. DrawText lays out a PaintableText
 * fragment by fragment: it aligns each fragment across the line and advances the origin along the
 * line through DrawFragment. Background and sub-annotation boxes go through the abstract
 * DrawRectangle, using the brushes and pen held in the properties. Sizes measured in LayoutUnit
 * are added directly to the coordinates of the bounds, so both must use that unit.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.UI.Documents.Printing.PaintableFragments;
using RENVETIX.ElsaTia.UI.Documents.Printing.Units;
using System;
using System.Windows;
using System.Windows.Media;
using System.Linq;

namespace RENVETIX.ElsaTia.UI.Documents.Printing;
public abstract class PaintingContext<TBrush, TPen> : PaintingContext
{
    /// <summary>
    /// These brush and pen values are passed unchanged to DrawRectangle; nothing in this class
    /// assigns them.
    /// </summary>
    public TBrush AnnotationBackground { get; set; }
    public TBrush QuotationAnnotationBackground { get; set; }
    public TBrush BorderBrush { get; set; }
    public TPen BorderPen { get; set; }

    public PaintingContext(Unit unit, DocumentUnitConverter converter)
        : base(unit, converter)
    {

    }

    /// <summary>
    /// Creates a new brush from fillColor on each call, outlines the box with BorderPen and centers
    /// the text in it. It returns the point that lies height below the box's top-left corner. For a
    /// box at (10, 20) and a height of 15, the result is (10, 35).
    /// </summary>
    public override Point DrawSubAnnotation(PaintableText annotationText, Color fillColor, Rect subAnnotationRectangle, double height)
    {
        TBrush subAnnotationFillColor = CreateBrush(fillColor);
        DrawRectangle(subAnnotationFillColor, BorderPen, subAnnotationRectangle);
        DrawText(annotationText, subAnnotationRectangle, PaintableTextFragmentAlignment.Center);
        return new Point(subAnnotationRectangle.X, subAnnotationRectangle.Y + height);
    }

    protected abstract TBrush CreateBrush(Color color);

    public override void DrawText(PaintableText paintableText, Rect bounds, PaintableTextFragmentAlignment alignment = PaintableTextFragmentAlignment.Top)
    {
        // Null text, or text with no fragments, draws nothing.
        if (paintableText == null || !paintableText.Fragments.Any())
        {
            return;
        }

        // Total size of all fragments. The alignment offsets below are computed from this total,
        // not from each fragment's position in the bounds.
        System.Drawing.Size size = paintableText.GetSize(LayoutUnit);
        // The first fragment decides the orientation for the whole text.
        bool orientationVertical = paintableText.Fragments.First().OrientationVertical;

        // Along the line, origin carries the running position from the previous fragment; the
        // cross-axis coordinate is recomputed from innerOrigin for each fragment.
        Point origin = bounds.Location;
        Point innerOrigin = bounds.Location;

        foreach (PaintableFragment fragment in paintableText.Fragments)
        {
            System.Drawing.Size fragmentSize = fragment.GetSize(LayoutUnit);
            if (orientationVertical)
            {
                // The free space is the total text width minus this fragment's width. Top, Bottom
                // and Center then shift it by the full space, none of it or half of it. For a
                // total width of 20 and a fragment width of 8, the offsets are 12, 0 and 6, using
                // integer division.
                int width = size.Width - fragmentSize.Width;
                if (fragmentSize.Width > 0 && width > 0)
                {
                    switch (alignment)
                    {
                        case PaintableTextFragmentAlignment.Top:
                            origin = new Point(innerOrigin.X + width, origin.Y);
                            break;

                        case PaintableTextFragmentAlignment.Bottom:
                            origin = new Point(innerOrigin.X + 0, origin.Y);
                            break;

                        case PaintableTextFragmentAlignment.Center:
                        default:
                            origin = new Point(innerOrigin.X + width / 2, origin.Y);
                            break;
                    }
                }
                else
                {
                    // A fragment with no width, or one as wide as the whole text, starts at the
                    // left edge of the bounds.
                    origin = new Point(innerOrigin.X, origin.Y);
                }
            }
            else
            {
                // The free space is the bounds height minus the total text height, the same for
                // every fragment. For a bounds height of 50 and a text height of 20, Top, Bottom
                // and Center give offsets of 0, 30 and 15.
                int height = Convert.ToInt32(bounds.Height.AtMost(int.MaxValue)) - size.Height;
                if (fragmentSize.Height > 0 && height > 0)
                {
                    switch (alignment)
                    {
                        case PaintableTextFragmentAlignment.Top:
                            origin = new Point(origin.X, innerOrigin.Y);
                            break;

                        case PaintableTextFragmentAlignment.Bottom:
                            origin = new Point(origin.X, innerOrigin.Y + height);
                            break;

                        case PaintableTextFragmentAlignment.Center:
                        default:
                            origin = new Point(origin.X, innerOrigin.Y + height / 2);
                            break;
                    }
                }
                else
                {
                    origin = new Point(origin.X, innerOrigin.Y);
                }
            }

            // The returned point lies just past this fragment, and the next iteration starts from
            // it.
            origin = DrawFragment(fragment, origin);
        }
    }

    /// <summary>
    /// Dispatches on the fragment's runtime type. Any other type draws nothing and returns the
    /// origin unchanged.
    /// </summary>
    public Point DrawFragment(PaintableFragment fragment, Point origin)
    {
        if (fragment is PaintableTextFragment)
        {
            return DrawText(fragment as PaintableTextFragment, origin);
        }
        else if (fragment is PaintableGap)
        {
            return DrawGap(fragment as PaintableGap, origin);
        }
        else if (fragment is PaintableIcon)
        {
            return DrawIcon(fragment as PaintableIcon, origin);
        }
        else
        {
            return origin;
        }
    }

    /// <summary>
    /// A gap paints nothing and only advances the origin by its size.
    /// </summary>
    private Point DrawGap(PaintableGap fragment, Point origin)
    {
        return MovedOrigin(origin, fragment);
    }

    public abstract void DrawRectangle(TBrush fill, TPen stroke, Rect rect);
    public abstract void DrawEllipse(TBrush fill, TPen strole, Rect rect);

    /// <summary>
    /// Produces a single horizontal fragment with no fallback text.
    /// </summary>
    public override PaintableText GetMeasuredText(string text, int limit = int.MinValue)
    {
        return new PaintableText(GetMeasuredTextFragment(text, null, limit, false));
    }

    private PaintableTextFragment GetMeasuredTextFragment(string text, string fallbackText, int limit = int.MinValue, bool orientationVertical = false)
    {
        // int.MinValue means no limit and becomes a null value. Any other number is read as a
        // length in LayoutUnit.
        DocumentUnitValue limitInLayoutUnit = limit == int.MinValue ? null : DocumentUnitValue.For(limit, LayoutUnit);
        return GetMeasuredTextFragment(text, fallbackText, limitInLayoutUnit, orientationVertical);
    }

    public override void DrawAnnotationRectangle(Rect annotationBounds)
    {
        // The pen is default, which is null for a reference pen type; sub-annotation boxes use
        // BorderPen instead.
        DrawRectangle(AnnotationBackground, default, annotationBounds);
    }

    public override void DrawQuotationAnnotationRectangle(Rect annotationBounds)
    {
        DrawRectangle(QuotationAnnotationBackground, default, annotationBounds);
    }

    /// <summary>
    /// Available to subclasses for measured sizes. When the units already match, the same instance
    /// comes back with no rounding; otherwise width and height are converted to integers
    /// separately.
    /// </summary>
    protected SizeInDocumentUnits ConvertToLayoutUnit(SizeInDocumentUnits measuredSize)
    {
        if (LayoutUnit == measuredSize.Unit)
        {
            return measuredSize;
        }
        else
        {
            int width = UnitConverter.GetInt(measuredSize.Width, LayoutUnit);
            int height = UnitConverter.GetInt(measuredSize.Height, LayoutUnit);
            return new SizeInDocumentUnits(width, height, LayoutUnit);
        }
    }
}
