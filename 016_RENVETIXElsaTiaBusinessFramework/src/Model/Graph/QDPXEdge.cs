using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph
{
  /// <summary>
  /// Edge between two vertices.
  /// </summary>
  public class QDPXEdge : QDPXEntity
  {
    #region Statics

    /// <summary>
    /// XML element name.
    /// </summary>
    public static string XMLElementName = "Edge".NlsNeutral();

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

    #region Properties

    /// <summary>
    /// Graph, the edge belongs to.
    /// </summary>
    public QDPXGraph Graph { get; set; }

    #region Attributes

    /// <summary>
    /// Guid of the represented entity (Relation).
    /// </summary>
    public Guid RepresentedGuid { get; set; } = Guid.Empty;

    /// <summary>
    /// Direction of the edge.
    /// </summary>
    public QDPXDirection Direction { get; set; }

    /// <summary>
    /// Line style of the edge.
    /// </summary>
    public QDPXLineStyle LineStyle { get; set; }

    /// <summary>
    /// Guid of the source vertex.
    /// </summary>
    public Guid SourceVertexId { get; set; } = Guid.Empty;

    /// <summary>
    /// Guid of the target vertex.
    /// </summary>
    public Guid TargetVertexId { get; set; } = Guid.Empty;

    #endregion Attributes

    #endregion Properties

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QDPXEdge"/> class.
    /// </summary>
    public QDPXEdge()
    {
      // The parameterless constructor always gives a fresh Guid; InitFrom may later replace it
      // with the one read from the element.
      ApplyNewGuid();
    }

    #endregion Constructor

    #region QDPX entities retrieval

    /// <summary>
    /// Initializes properties of this instance from edgeElement.
    /// </summary>
    /// <param name="entityElement">Root element of an edge.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
    {
      base.InitFrom(entityElement, projectBundle);

      // Attributes

      var representedGuid = entityElement.GetGuidAttribute("representedGUID".NlsNeutral());
      // A missing representedGUID attribute keeps Guid.Empty, so callers can tell an unresolved
      // edge from one pointing at an entity.
      if (representedGuid.HasValue)
      {
        RepresentedGuid = representedGuid.Value;
      }

      // Source and target stay Guid.Empty when absent; the edge is not checked against the
      // vertices of its graph here.
      var sourceVertexId = entityElement.GetGuidAttribute("sourceVertex".NlsNeutral());
      if (sourceVertexId.HasValue)
      {
        SourceVertexId = sourceVertexId.Value;
      }

      var targetVertexId = entityElement.GetGuidAttribute("targetVertex".NlsNeutral());
      if (targetVertexId.HasValue)
      {
        TargetVertexId = targetVertexId.Value;
      }

      // Direction and line style are always assigned, even when the attribute is missing, so the
      // helper's handling of a null string decides the default.
      var directionString = entityElement.GetStringAttributeNamed("direction".NlsNeutral());
      Direction = GetDirectionFrom(directionString);

      var lineStyleString = entityElement.GetStringAttributeNamed("lineStyle".NlsNeutral());
      LineStyle = GetLineStyleFrom(lineStyleString);
    }

    /// <summary>
    /// Initializes a new instance of <see cref="QDPXEdge"/>.
    /// </summary>
    /// <param name="edgeElement">Root element of entity.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    /// <returns>New instance of <see cref="QDPXEdge"/>.</returns>
    internal static QDPXEdge From(SSDXElement edgeElement, ProjectBundle projectBundle)
    {
      var edge = new QDPXEdge();
      // InitFrom runs after construction so the Guid read from the element overrides the one
      // applied in the constructor.
      edge.InitFrom(edgeElement, projectBundle);
      return edge;
    }

    #endregion QDPX entities retrieval
  }
}
