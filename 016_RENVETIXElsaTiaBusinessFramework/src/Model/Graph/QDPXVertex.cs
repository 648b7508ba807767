using System;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Geometry;
using RENVETIX.ElsaTia.ProjectTransfer.BundleManagement;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Model.Graph
{
  /// <summary>
  /// Vertex of a graph.
  /// </summary>
  public class QDPXVertex : QDPXEntity
  {
    #region Statics

    /// <summary>
    /// XML element name.
    /// </summary>
    public static string XMLElementName = "Vertex".NlsNeutral();

    #endregion Statics

    #region Overrides of QDPXEntity

    /// <summary>
    /// XML element name.
    /// </summary>
    public override string XmlElementName
    {
      // Matches the static name so ProcessSubElement in the graph recognises vertex elements by
      // this value.
      get { return XMLElementName; }
    }

    #endregion Overrides of QDPXEntity

    #region Properties

    // Related instance properties
    /// <summary>
    /// Represented <see cref="NetworkViewNode"/>.
    /// </summary>
    public NetworkViewNode NetworkViewNode { get; set; }

    /// <summary>
    /// Containing <see cref="QDPXGraph"/>.
    /// </summary>
    public QDPXGraph Graph { get; set; }

    #region Attributes

    /// <summary>
    /// Guid of the represented entity (Code, ...).
    /// </summary>
    public Guid RepresentedGuid { get; set; } = Guid.Empty;

    /// <summary>
    /// X-coordinate of the upper left corner.
    /// </summary>
    public int FirstX { get; set; }

    /// <summary>
    /// Y-coordinate of the upper left corner.
    /// </summary>
    public int FirstY { get; set; }

    /// <summary>
    /// X-coordinate of the lower right corner (or MinValue if no extend is set).
    /// </summary>
    public int SecondX { get; set; } = Int32.MinValue;

    /// <summary>
    /// Y-coordinate of the lower right corner (or <see cref="int.MinValue"/> if no extend is set).
    /// </summary>
    public int SecondY { get; set; } = Int32.MinValue;

    /// <summary>
    /// Shape of the vertex.
    /// </summary>
    public QDPXShape Shape { get; set; } = QDPXShape.Rectangle;

    #endregion Attributes

    /// <summary>
    /// Indicates if the node has an extend.
    /// </summary>
    public bool HasExtend => SecondX != Int32.MinValue && SecondY != Int32.MinValue;

    #endregion Properties

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QDPXVertex"/> class.
    /// </summary>
    /// <param name="networkViewNode">Represented node, may be null.</param>
    public QDPXVertex(NetworkViewNode networkViewNode)
    {
      // A null node leaves Guid unset and RepresentedGuid at Guid.Empty; From relies on this and
      // fills the values from XML.
      if (networkViewNode == null)
      {
        return;
      }
      NetworkViewNode = networkViewNode;
      // The vertex takes the node's Id as its own Guid, so a vertex and its node share one
      // identity.
      Guid = networkViewNode.Id;
      RepresentedGuid = networkViewNode.EntityId;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="QDPXVertex"/> class.
    /// </summary>
    /// <param name="entity">Represented entity.</param>
    /// <param name="position">Position of the upper left corner.</param>
    public QDPXVertex(Entity entity, Point position)
    {
      // Vertices built for entities get a fresh Guid, while RepresentedGuid links back to the
      // entity.
      ApplyNewGuid();
      RepresentedGuid = entity.Id;
      FirstX = position.X;
      FirstY = position.Y;
    }

    #endregion Constructor

    #region QDPX entities retrieval

    /// <summary>
    /// Initializes properties of this instance from vertexElement.
    /// </summary>
    /// <param name="entityElement">Root element of a vertex.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    protected override void InitFrom(SSDXElement entityElement, ProjectBundle projectBundle)
    {
      base.InitFrom(entityElement, projectBundle);

      // Attributes

      var representedGuid = entityElement.GetGuidAttribute("representedGUID".NlsNeutral());
      if (representedGuid.HasValue)
      {
        RepresentedGuid = representedGuid.Value;
      }

      // Coordinates are read as optional; missing ones keep their current values, 0 for the first
      // corner.
      var firstX = entityElement.GetIntegerAttributeNamed("firstX".NlsNeutral(), false);
      if (firstX.HasValue)
      {
        FirstX = firstX.Value;
      }

      var firstY = entityElement.GetIntegerAttributeNamed("firstY".NlsNeutral(), false);
      if (firstY.HasValue)
      {
        FirstY = firstY.Value;
      }

      // Second corner values stay int.MinValue when absent, which HasExtend reads as no extent;
      // both must be present for an extent.
      var secondX = entityElement.GetIntegerAttributeNamed("secondX".NlsNeutral(), false);
      if (secondX.HasValue)
      {
        SecondX = secondX.Value;
      }

      var secondY = entityElement.GetIntegerAttributeNamed("secondY".NlsNeutral(), false);
      if (secondY.HasValue)
      {
        SecondY = secondY.Value;
      }

      var shapeString = entityElement.GetStringAttributeNamed("shape".NlsNeutral());
      // Shape is always reassigned, replacing the Rectangle default with whatever the helper
      // returns for the attribute, including when it is missing.
      Shape = GetShapeFrom(shapeString);
    }

    /// <summary>
    /// Initializes a new instance of <see cref="QDPXVertex"/>.
    /// </summary>
    /// <param name="vertexElement">Root element of contained entity.</param>
    /// <param name="projectBundle">Calling <see cref="ProjectBundle"/>.</param>
    /// <returns>New instance of <see cref="QDPXVertex"/>.</returns>
    internal static QDPXVertex From(SSDXElement vertexElement, ProjectBundle projectBundle)
    {
      // The cast picks the node constructor over the entity one, which a bare null would make
      // ambiguous.
      var vertex = new QDPXVertex((NetworkViewNode)null);
      vertex.InitFrom(vertexElement, projectBundle);
      return vertex;
    }

    #endregion QDPX entities retrieval
  }
}
