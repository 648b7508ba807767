using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;
using Size = RENVETIX.ElsaTia.Model.Geometry.Size;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph
{
  /// <summary>
  /// Graph consisting of vertices and edges.
  /// </summary>
  public class QDPXGraph : QDPXEntity
  {
    #region Statics

    /// <summary>
    /// XML element name.
    /// </summary>
    public static string XMLElementName = "Graph".NlsNeutral();

    #endregion Statics

    #region Overrides of QDPXEntity

    /// <summary>
    /// XML element name.
    /// </summary>
    public override string XmlElementName
    {
      get { return XMLElementName; }
    }

    #endregion Overrides of QDPXEntity

    #region Fields

    private List<QDPXVertex> _Vertices = new List<QDPXVertex>();
    private List<QDPXEdge> _Edges = new List<QDPXEdge>();

    #endregion Fields

    #region Properties

    // Related instance properties

    /// <summary>
    /// <see cref="NetworkView"/> of the <see cref="QDPXGraph"/>.
    /// </summary>
    public NetworkView Network { get; set; }

    /// <summary>
    /// All <see cref="Vertices"/> contained in the graph.
    /// </summary>
    public IReadOnlyCollection<QDPXVertex> Vertices => _Vertices; 

    /// <summary>
    /// All <see cref="Edges"/> contained in the graph.
    /// </summary>
    public IReadOnlyCollection<QDPXEdge> Edges => _Edges;

    #endregion Properties

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QDPXGraph"/> class.
    /// </summary>
    /// <param name="network">Represented network, may be null.</param>
    public QDPXGraph(NetworkView network)
    {
      Network = network;
      InitWith(network);
    }

    #endregion Constructor

    #region QDPX entities retrieval

    /// <summary>
    /// Processes a sub element of the graph.
    /// </summary>
    /// <param name="subElement">Sub element of the graph.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    /// <returns>Whether the subElement was processed.</returns>
    protected override bool ProcessSubElement(SSDXElement subElement, ProjectBundle projectBundle)
    {
      // Base elements are tried first; a sub element the base consumes is never treated as a
      // vertex or edge.
      if (base.ProcessSubElement(subElement, projectBundle))
      {
        return true;
      }
      if (subElement.Name.Equals(QDPXVertex.XMLElementName))
      {
        // Vertices and edges are added in document order, and an edge may arrive before the
        // vertices it names.
        AddVertex(QDPXVertex.From(subElement, projectBundle));
        return true;
      }
      if (subElement.Name.Equals(QDPXEdge.XMLElementName))
      {
        AddEdge(QDPXEdge.From(subElement, projectBundle));
        return true;
      }

      // Returning false leaves the unknown sub element to the caller.
      return false;
    }

    /// <summary>
    /// Adds a vertex to the graph, sets the graph.
    /// </summary>
    public void AddVertex(QDPXVertex vertex)
    {
      // Duplicates are not rejected; adding the same vertex twice lists it twice and keeps this
      // graph as its owner.
      _Vertices.Add(vertex);
      vertex.Graph = this;
    }

    /// <summary>
    /// Adds an edge to the graph, sets the graph.
    /// </summary>
    public void AddEdge(QDPXEdge edge)
    {
      // Setting Graph here makes the graph the owner, so an edge added to a second graph points
      // only at the last one.
      _Edges.Add(edge);
      edge.Graph = this;
    }


    #endregion QDPX entities retrieval

    #region Creation

    /// <summary>
    /// Initializes a new instance of <see cref="QDPXGraph"/>.
    /// </summary>
    /// <param name="graphElement">Root element of entity.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    /// <returns>New instance of <see cref="QDPXGraph"/>.</returns>
    internal static QDPXGraph From(SSDXElement graphElement, ProjectBundle projectBundle)
    {
      // Graphs read from a file have no NetworkView; Network stays null.
      var graph = new QDPXGraph(null);
      graph.InitFrom(graphElement, projectBundle);
      return graph;
    }
    /// <summary>
    /// Creates and adds vertices for passed entities.
    /// </summary>
    /// <param name="entities">Entities to create vertices for.</param>
    /// <param name="startPosition">Position of the first vertex, (0, 0) if null.</param>
    /// <param name="offset">Offset between consecutive vertices, (40, 70) if null.</param>
    internal void AddVerticesFor(List<Entity> entities, Point startPosition = null, Size offset = null)
    {
      // Both defaults are created per call so callers' objects are not shared as defaults.
      startPosition = startPosition ?? new Point(0, 0);
      offset = offset ?? new Size(40, 70);
      var position = startPosition;

      // Vertices run diagonally: with the defaults the third lands at (80, 140), each step adding
      // (40, 70). An empty list adds nothing.
      foreach (var entity in entities)
      {
        var vertex = new QDPXVertex(entity, position);
        // The position advances after the vertex is built, so the first vertex sits exactly at
        // startPosition.
        position = new Point(position.X + offset.Width, position.Y + offset.Height);
        AddVertex(vertex);
      }
    }
    #endregion Creation
  }
}
