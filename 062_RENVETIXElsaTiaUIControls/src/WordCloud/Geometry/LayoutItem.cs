using System.Drawing;
using RENVETIX.ElsaTia.Common.Cloud;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

/// <summary>
/// A word of the cloud together with the rectangle that the layout gave it.
/// </summary>
public class LayoutItem
{
    public LayoutItem(RectangleF rectangle, CloudItem item)
    {
        Rectangle = rectangle;
        Item = item;
    }

    /// <summary>
    /// The place of the word in cloud coordinates.
    /// </summary>
    public RectangleF Rectangle { get; }

    /// <summary>
    /// The word (text and weight).
    /// </summary>
    public CloudItem Item { get; }
}
