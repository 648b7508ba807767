using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

/// <summary>
/// Provides a simple model of a Sankey diagram.
/// </summary>
public class Diagram : IDiagram
{
  /// <summary>
  /// The links of this diagram.
  /// </summary>
  public ObservableCollection<Link> Links { get; }

  /// <summary>
  /// The nodes of this diagram.
  /// </summary>
  public ObservableCollection<Node> Nodes { get; }

  /// <summary>
  /// Gets the nodes that have outgoing links.
  /// </summary>
  /// <returns></returns>
  public IEnumerable<Node> GetRoots()
  {
    // A node counts as a root when it has at least one outgoing link, so a node with only incoming
    // links, or none, is never returned.
    return Nodes.Where(each => each.Outgoing.Any());
  }

  /// <summary>
  /// Gets all nodes.
  /// </summary>
  /// <returns></returns>
  public IEnumerable<Node> GetNodes()
  {
    return Nodes;
  }

  /// <summary>
  /// Gets all links.
  /// </summary>
  /// <returns></returns>
  public IEnumerable<Link> GetLinks()
  {
    return Links;
  }

  /// <summary>
  /// Gets the outgoing links for the given node.
  /// </summary>
  /// <param name="node"></param>
  /// <returns></returns>
  public IEnumerable<Link> GetOutgoingLinks(Node node)
  {
    return node.Outgoing;
  }

  /// <summary>
  /// Gets the incoming links for the given node.
  /// </summary>
  /// <param name="node"></param>
  /// <returns></returns>
  public IEnumerable<Link> GetIncomingLinks(Node node)
  {
    return node.Incoming;
  }

  /// <summary>
  /// Creates a new initially empty diagram.
  /// </summary>
  public Diagram()
  {
    Links = new ObservableCollection<Link>();
    Nodes = new ObservableCollection<Node>();
  }

  /// <summary>
  /// Adds a simple link.
  /// </summary>
  /// <param name="link"></param>
  internal void AddLink(Link link)
  {
    Links.Add(link);
  }

  /// <summary>
  /// Adds the given node.
  /// </summary>
  /// <param name="node"></param>
  internal void AddNode(Node node)
  {
    Nodes.Add(node);
  }

  public Node GetNode(object tag)
  {
    // Tags are compared with object.Equals, so equal but distinct
    // objects, such as two boxed numbers, match.
    return Nodes.FirstOrDefault(each => Equals(each.Tag, tag));
  }

  public Link GetLink(object tag)
  {
    // Returns the first link with this exact tag reference, or null. A null tag matches links
    // created without one.
    return Links.FirstOrDefault(each => each.Tag == tag);
  }
}
