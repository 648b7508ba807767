using System.Windows.Media;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

/// <summary>
/// Represents a node in a Sankey diagram.
/// </summary>
public class Node
{
  /// <summary>
  /// The fill color of this instance.
  /// </summary>
  public Color Color { get; set; }

  /// <summary>
  /// The tag is the identity used by Diagram.GetNode. Only this assembly can change it.
  /// </summary>
  public object Tag { get; internal set; }

  public List<Link> Outgoing { get; }

  public List<Link> Incoming { get; }

  internal double TotalIncomingValue
  {
    get
    {
      // Sums the values of all incoming links, for example 1.5 and 2.25 give 3.75.
      return Incoming.Select(each => each.Value).Aggregate(0.0, (a, b) => a + b);
    }
  }

  internal double TotalOutgoingValue
  {
    get
    {
      // Sums the values of all outgoing links, in the same way as TotalIncomingValue.
      return Outgoing.Select(each => each.Value).Aggregate(0.0, (a, b) => a + b);
    }
  }

  /// <summary>
  /// Creates a new instance with an initially empty incoming and outgoing set.
  /// </summary>
  public Node()
  {
    Outgoing = new List<Link>();
    Incoming = new List<Link>();
    // White is the default fill when a node is created without a colour.
    Color = Colors.White;
  }
}
