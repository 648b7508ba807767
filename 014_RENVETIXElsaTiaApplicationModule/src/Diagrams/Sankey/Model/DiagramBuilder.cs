using System.Windows.Media;
using System.Collections.Generic;
using System;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

/// <summary>
/// Simple helper class for building diagrams.
/// </summary>
public class DiagramBuilder
{
  /// <summary>
  /// Maps model objects to the diagram's nodes.
  /// </summary>
  public class DiagramObjectMapping
  {
    /// <summary>
    /// Maps the model objects.
    /// </summary>
    private readonly Dictionary<object, Node> NodeMap;

    /// <summary>
    /// Creates a new object.
    /// </summary>
    public DiagramObjectMapping()
    {
      // The map starts empty and no shown member reads or fills it.
      NodeMap = new Dictionary<object, Node>();
    }
  }

  /// <summary>
  /// The internal diagram.
  /// </summary>
  internal Diagram InternalDiagram { get; }

  /// <summary>
  /// The diagram built by this instance.
  /// </summary>
  public IDiagram Diagram
  {
    get
    {
      return InternalDiagram;
    }
  }

  /// <summary>
  /// Creates a new instance of the diagram builder.
  /// </summary>
  public DiagramBuilder()
  {
    InternalDiagram = new Diagram();
  }

  /// <summary>
  /// Creates a node with the default coloring.
  /// </summary>
  /// <param name="tag"></param>
  /// <returns></returns>
  public Node NewNode(object tag)
  {
    var node = new Node
    {
      Tag = tag
    };
    // Every node created here is registered with the diagram at once, so GetNode finds it on later
    // CreateLink calls.
    InternalDiagram.AddNode(node);
    return node;
  }

  /// <summary>
  /// Creates a node with the given color.
  /// </summary>
  /// <param name="tag"></param>
  /// <returns></returns>
  public Node NewNode(object tag, Color color)
  {
    var node = new Node
    {
      Tag = tag,
      Color = color
    };
    InternalDiagram.AddNode(node);
    return node;
  }

  /// <summary>
  /// Creates a link from the given source to the given target node. Missing source and target nodes are created.
  /// An existing link from the source to the target gets the new value and tag.
  /// </summary>
  /// <param name="source"></param>
  /// <param name="target"></param>
  /// <param name="value"></param>
  public void CreateLink(object source, object target, double value, object tag = null)
  {
    // Values are rounded to two decimals before storing, so 1.236 is stored as 1.24.
    var safeValue = Math.Round(value, 2);

    var sourceNode = InternalDiagram.GetNode(source);
    if (sourceNode == null)
    {
      sourceNode = NewNode(source);
    }

    var targetNode = InternalDiagram.GetNode(target);
    if (targetNode == null)
    {
      targetNode = NewNode(target);
    }

    // Only an existing link in the same direction is reused, so one source and target pair holds
    // at most one such link.
    var existingLink = sourceNode.Outgoing.FirstOrDefault(each =>
            each.Target == targetNode);
    if (existingLink != null)
    {
      // An existing link has its value and tag replaced, not added to. A null tag clears the old
      // tag.
      existingLink.Value = safeValue;
      existingLink.Tag = tag;
      return;
    }

    var newLink = new Link(sourceNode, targetNode, safeValue, tag);
    // The link is added to both endpoint lists and the diagram list, and all three must stay in
    // step for the incoming and outgoing queries.
    sourceNode.Outgoing.Add(newLink);
    targetNode.Incoming.Add(newLink);
    InternalDiagram.AddLink(newLink);
  }

  /// <summary>
  /// Creates a link between the given source and target node regardless of direction. Missing nodes are created,
  /// links from a node to itself are ignored. An existing link between both nodes in either direction gets the new
  /// value and tag; otherwise a zero value creates no link.
  /// </summary>
  /// <param name="source"></param>
  /// <param name="target"></param>
  /// <param name="value"></param>
  public void CreateUniqueLink(object source, object target, double value, object tag = null)
  {
    var safeValue = Math.Round(value, 2);

    var sourceNode = InternalDiagram.GetNode(source);
    if (sourceNode == null)
    {
      sourceNode = NewNode(source);
    }

    var targetNode = InternalDiagram.GetNode(target);
    if (targetNode == null)
    {
      targetNode = NewNode(target);
    }

    // Identical tags resolve to the same node, and a link from a node to itself is dropped.
    if (sourceNode == targetNode)
    {
      return;
    }

    // Both directions are searched, so A to B and B to A share one link. The stored direction is
    // the one from the first call.
    var existingLink = sourceNode.Outgoing.FirstOrDefault(each =>
            each.Target == targetNode)
        ?? targetNode.Outgoing.FirstOrDefault(each =>
            each.Target == sourceNode);
    if (existingLink != null)
    {
      existingLink.Value = safeValue;
      existingLink.Tag = tag;
      return;
    }
    else if (value == 0)
    {
      return;
    }

    var newLink = new Link(sourceNode, targetNode, safeValue, tag);
    sourceNode.Outgoing.Add(newLink);
    targetNode.Incoming.Add(newLink);
    InternalDiagram.AddLink(newLink);
  }
}
