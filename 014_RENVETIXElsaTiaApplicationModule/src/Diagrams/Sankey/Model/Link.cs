using System.Windows.Media;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

/// <summary>
/// Represents a connection between two nodes in a Sankey diagram.
/// </summary>
public class Link
{
  /// <summary>
  /// The color of the link.
  /// </summary>
  public Color Color { get; set; }

  /// <summary>
  /// The value of the link.
  /// </summary>
  public double Value { get; set; }

  /// <summary>
  /// This is only internal and is not set by the constructor, so it stays 0 until assigned
  /// elsewhere.
  /// </summary>
  internal double Thickness { get; set; }

  /// <summary>
  /// The endpoints are fixed at construction. CreateLink and CreateUniqueLink also add the link to
  /// these nodes' lists.
  /// </summary>
  public Node Source { get; }

  public Node Target { get; }

  /// <summary>
  /// The tag of the link.
  /// </summary>
  public object Tag { get; set; }

  /// <summary>
  /// Creates a link of the given value between the given source to the given target.
  /// </summary>
  /// <param name="source"></param>
  /// <param name="target"></param>
  /// <param name="value"></param>
  public Link(Node source, Node target, double value, object tag = null)
  {
    Source = source;
    Target = target;
    Value = value;
    Tag = tag;
  }
}
