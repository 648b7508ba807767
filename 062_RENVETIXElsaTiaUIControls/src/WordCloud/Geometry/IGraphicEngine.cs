/*
 * Disposable drawing engine that measures text at a weight and draws items plainly or emphasized.
 */
using System;

namespace RENVETIX.ElsaTia.UI.Controls.WordCloud.Geometry;

public interface IGraphicEngine : IDisposable
{
    System.Drawing.SizeF Measure(string text, int weight);
    void Draw(LayoutItem layoutItem);
    void DrawEmphasized(LayoutItem layoutItem);
}
