using System.Drawing;

namespace RENVETIX.ElsaTia.UI.Documents.Printing.Annotations;

/// <summary>
/// The part of an <see cref="AnnotationGroup"/> on one printed page: the vertical and horizontal
/// extent of the quoted passage on that page (filled by the page painters) and the rectangle of
/// the annotation in the margin.
/// </summary>
public class LayoutItem
{
    public LayoutItem(int pageNumber, AnnotationGroup annotationGroup)
    {
        PageNumber = pageNumber;
        AnnotationGroup = annotationGroup;
    }

    public int PageNumber { get; }

    public AnnotationGroup AnnotationGroup { get; }

    /// <summary>
    /// Whether the passage has a position on this page; until then Top, Bottom, Left and Right
    /// are not set.
    /// </summary>
    public bool HasPosition { get; set; }

    /// <summary>
    /// Top of the passage on the page, relative to the margin area.
    /// </summary>
    public int Top { get; set; }

    /// <summary>
    /// Bottom of the passage on the page, relative to the margin area.
    /// </summary>
    public int Bottom { get; set; }

    public int Left { get; set; }

    public int Right { get; set; }

    /// <summary>
    /// The rectangle of the annotation in the margin area of the page.
    /// </summary>
    public Rectangle Bounds { get; set; }

    /// <summary>
    /// Whether the layouter has set <see cref="Bounds"/> for the current position.
    /// </summary>
    public bool HasLayout { get; set; }

    /// <summary>
    /// Drawing order on the page: lower values are drawn first.
    /// </summary>
    public int ZIndex { get; set; }
}
