/*
 * Layout contract: Arrange takes cloud items and a graphic engine; other members query laid-out
 * items by area or point and report sizes.
 */
using System.Collections.Generic;
using System.Drawing;
using RENVETIX.ElsaTia.Common.Cloud;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

public interface ILayout
{
    void Arrange(IEnumerable<CloudItem> items, IGraphicEngine graphicEngine);
    IEnumerable<LayoutItem> GetWordsInArea(RectangleF area);
    LayoutItem GetWordAtPoint(PointF point);
    System.Drawing.SizeF PreferredOffset();
    System.Drawing.SizeF RequiredControlExtent();
}
