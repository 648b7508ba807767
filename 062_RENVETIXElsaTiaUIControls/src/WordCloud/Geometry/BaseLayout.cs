using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using RENVETIX.ElsaTia.Common.Cloud;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

/// <summary>
/// What the layouts share: the area they arrange in, the words they placed, and the look-up of
/// words by area or point.
/// </summary>
public abstract class BaseLayout : ILayout
{
    protected BaseLayout(SizeF size)
    {
        Surface = new RectangleF(new PointF(0, 0), size);
    }

    /// <summary>
    /// The area that the words are placed in.
    /// </summary>
    protected RectangleF Surface { get; }

    /// <summary>
    /// The words placed so far, in the order of placing.
    /// </summary>
    protected List<LayoutItem> Items { get; } = new List<LayoutItem>();

    /// <summary>
    /// Places each word in turn; a word that finds no place is left out.
    /// </summary>
    public void Arrange(IEnumerable<CloudItem> items, IGraphicEngine graphicEngine)
    {
        Items.Clear();
        foreach (var item in items)
        {
            var size = graphicEngine.Measure(item.Text, item.Weight);
            if (TryFindFreeRectangle(size, out var rectangle))
            {
                Items.Add(new LayoutItem(rectangle, item));
            }
        }
    }

    /// <summary>
    /// A free place of the given size, if there is one.
    /// </summary>
    protected abstract bool TryFindFreeRectangle(SizeF size, out RectangleF rectangle);

    protected bool IsFree(RectangleF rectangle) => Items.All(item => !item.Rectangle.IntersectsWith(rectangle));

    public IEnumerable<LayoutItem> GetWordsInArea(RectangleF area) => Items.Where(item => item.Rectangle.IntersectsWith(area)).ToList();

    public LayoutItem GetWordAtPoint(PointF point) => Items.FirstOrDefault(item => item.Rectangle.Contains(point));

    /// <summary>
    /// No offset: the words lie in the area from its top left corner.
    /// </summary>
    public virtual SizeF PreferredOffset() => SizeF.Empty;

    /// <summary>
    /// The extent from the top left corner to the right and bottom edges of the words placed.
    /// </summary>
    public SizeF RequiredControlExtent()
    {
        if (Items.Count == 0)
        {
            return SizeF.Empty;
        }
        return new SizeF(Items.Max(item => item.Rectangle.Right), Items.Max(item => item.Rectangle.Bottom));
    }
}
