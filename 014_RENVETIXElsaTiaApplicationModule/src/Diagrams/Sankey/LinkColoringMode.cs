namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey;

/// <summary>
/// The available link coloring modes.
/// </summary>
public enum LinkColoringMode
{
  /// <summary>
  /// The links have the color of the source node.
  /// </summary>
  SourceNode,

  /// <summary>
  /// The links have the color of the target node.
  /// </summary>
  TargetNode,

  /// <summary>
  /// The links are gray.
  /// </summary>
  Gray,

  /// <summary>
  /// The links have a linear gradient between
  /// the source and target node colors.
  /// </summary>
  Both,

  /// <summary>
  /// The name the coloring cycle uses for <see cref="SourceNode"/>.
  /// </summary>
  SourceOrGrayForFirstNode = SourceNode
}
