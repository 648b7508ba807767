/*
 * Draws each port as a small gray-outlined circle filled with the Color held in the port's Tag, or
 * white when the Tag holds no Color. The circle is centered up and to the left of the port's model
 * location by Offset. CreateVisual and UpdateVisual both place the ellipse through GetBounds, so
 * the reported bounds and the drawn circle always coincide.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using Color = System.Windows.Media.Color;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;
using Pen = System.Windows.Media.Pen;
using yWorks.Controls;
using yWorks.Geometry;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
  internal class ColorPortStyle : yWorks.Graph.Styles.PortStyleBase<Ellipse>
  {
    private readonly int renderSize;
    private readonly double renderSizeHalf;
    private PointD Offset;

    /// <summary>
    /// Defaults to an 8-unit circle shifted by 8 on each axis.
    /// </summary>
    public ColorPortStyle() : this(8, new PointD(8.0, 8.0))
    { }

    public ColorPortStyle(int renderSize, PointD offset)
    {
      Offset = offset;
      this.renderSize = renderSize;
      this.renderSizeHalf = (double) renderSize*0.5;
    }

    protected override Ellipse CreateVisual(yWorks.Controls.IRenderContext renderContext, IPort port)
    {
      var c = port.Tag is Color ? (Color)port.Tag : Colors.White;

      var e = new Ellipse()
      {
        Fill = new SolidColorBrush(c),
        Stroke = Brushes.Gray,
        Width = renderSize,
        Height = renderSize
      };

      e.SetCanvasArrangeRect(GetArrangeRect(port));

      return e;
    }

    protected override Ellipse UpdateVisual(yWorks.Controls.IRenderContext renderContext, Ellipse oldVisual, IPort port)
    {
      // Only the position is refreshed here, so the fill chosen in CreateVisual stays on the
      // reused ellipse.
      oldVisual.SetCanvasArrangeRect(GetArrangeRect(port));

      return oldVisual;
    }

    protected override RectD GetBounds(yWorks.Controls.ICanvasContext canvasContext, IPort port)
    {
      var parameter = port.LocationParameter;

      var location = parameter.Model.GetLocation(port, parameter);


      // Example: location (100,50), Offset (8,8) and size 8 give center (92,42) and rect
      // (88,38,8,8).
      return RectD.FromCenter(
                             new PointD(location.X-Offset.X, location.Y-Offset.Y),
                              new SizeD(renderSize, renderSize));

    }

    private Rect GetArrangeRect(IPort port)
    {
      // GetBounds never reads its context, so null is passed.
      var bounds = GetBounds(null, port);
      return new Rect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
    }
  }
}
