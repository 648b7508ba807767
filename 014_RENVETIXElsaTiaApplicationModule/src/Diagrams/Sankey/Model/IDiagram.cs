using System.Collections.Generic;
namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.Model;

/// <summary>
/// Provides a simple interface for describing Sankey diagram's basic model.
/// </summary>
public interface IDiagram
{
  /// <summary>
  /// Gets the existing nodes of the diagram.
  /// </summary>
  /// <returns></returns>
  IEnumerable<Node> GetNodes();

  /// <summary>
  /// Gets the root nodes of the diagram.
  /// </summary>
  /// <returns></returns>
  IEnumerable<Node> GetRoots();

  /// <summary>
  /// Gets the links of the diagram.
  /// </summary>
  /// <returns></returns>
  IEnumerable<Link> GetLinks();

  /// <summary>
  /// Gets the outgoing links for the given node.
  /// </summary>
  /// <param name="node"></param>
  /// <returns></returns>
  IEnumerable<Link> GetOutgoingLinks(Node node);

  /// <summary>
  /// Gets the incoming links for the given node.
  /// </summary>
  /// <param name="node"></param>
  /// <returns></returns>
  IEnumerable<Link> GetIncomingLinks(Node node);
}
