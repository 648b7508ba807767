/*
 * Reports a hit when the pointer falls inside a circle near any selected node. Each circle sits at
 * the node's center in view coordinates, shifted up and left by Offset. Hit testing is skipped
 * entirely when nothing is selected.
 */
using System.Linq;
using yWorks.Controls;
using yWorks.Controls.Input;
using yWorks.Geometry;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
  public class OffsetHitTestable : IHitTestable
  {
    /// <summary>
    /// The parameterless constructor reads these mutable statics, so changing them affects only
    /// instances created later.
    /// </summary>
    public static int DefaultHitTestRadius = 8;
    public static PointD DefaultOffset = new PointD(14, 14);

    public int HitTestRadius { get; }
    public PointD Offset { get; }

    public OffsetHitTestable() : this(DefaultOffset, DefaultHitTestRadius)
    {
    }

    public OffsetHitTestable(PointD offset, int hitTestRadius) 
    {
      this.Offset = offset;
      this.HitTestRadius = hitTestRadius;
    }

    public bool IsHit(IInputModeContext context, PointD location)
    {
      var canvas = (GraphControl)context.CanvasControl;
      if (!canvas.Selection.SelectedNodes.Any())
        return false;

      var locationInGraph = canvas.ToViewCoordinates(location);
      return canvas.Selection.SelectedNodes.Any(node =>
      {
        var center = node.Layout.GetCenter();
        // Subtracting in view coordinates keeps the offset fixed on screen at any zoom: a center
        // mapped to (200,100) becomes (186,86).
        var offsetCenterInGraph = canvas.ToViewCoordinates(center) - Offset;
        return locationInGraph.IsInEllipse(offsetCenterInGraph, HitTestRadius);
      });
    }
  }
}
