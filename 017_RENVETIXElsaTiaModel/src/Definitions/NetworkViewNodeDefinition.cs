/*
 * Describes the NetworkViewNode kind, placed under model.ProjectLibraryObject, with nine own
 * property definitions and two relation definitions. The model constructor creates EntityRelation
 * and NetworkViewRelation when RelationsInitializer runs. The constructor taking another
 * NetworkViewNodeDefinition records itself among that definition's derived classes, is flagged
 * abstract and borrows its relations. Property definitions exist as soon as a constructor returns,
 * while the relation properties stay null until the initializer chain is invoked.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.NetworkViewNode.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class NetworkViewNodeDefinition : ProjectLibraryObjectDefinition
{
  /// <summary>
  /// Returns the base Model under the AtlasModelDefinition type.
  /// </summary>
  public AtlasModelDefinition Model => base.Model;
  public ProjectLibraryObjectDefinition BaseClass { get; }
  
  public EntityIdPropertyDefinition EntityIdProperty { get; }
  public ExtentPropertyDefinition ExtentProperty { get; }
  public NetworkViewIdPropertyDefinition NetworkViewIdProperty { get; }
  public OrderPropertyDefinition OrderProperty { get; }
  public PositionPropertyDefinition PositionProperty { get; }
  public ShowCommentPropertyDefinition ShowCommentProperty { get; }
  public ShowDensityPropertyDefinition ShowDensityProperty { get; }
  public ShowGroundednessPropertyDefinition ShowGroundednessProperty { get; }
  public ShowPreviewPropertyDefinition ShowPreviewProperty { get; }
  public EntityRelationDefinition EntityRelation { get; private set; }
  public NetworkViewRelationDefinition NetworkViewRelation { get; private set; }

  
  public NetworkViewNodeDefinition(NetworkViewNodeDefinition baseClass) : base(baseClass)
  {
    // Links both ways: BaseClass points up to the given definition, and that definition's
    // DerivedClasses gets this one.
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    // Each property definition is created with this definition as owner, stored in its getter-only
    // property and appended to OwnProperties in one expression, so the list holds the nine in the
    // order written.
    OwnProperties.Add(EntityIdProperty = new(this));
    OwnProperties.Add(ExtentProperty = new(this));
    OwnProperties.Add(NetworkViewIdProperty = new(this));
    OwnProperties.Add(OrderProperty = new(this));
    OwnProperties.Add(PositionProperty = new(this));
    OwnProperties.Add(ShowCommentProperty = new(this));
    OwnProperties.Add(ShowDensityProperty = new(this));
    OwnProperties.Add(ShowGroundednessProperty = new(this));
    OwnProperties.Add(ShowPreviewProperty = new(this));

    // The initializer left by the base constructor is kept and run first, so base relations are in
    // place before the two below are copied.
    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Shares the base definition's relation objects. That definition must have had its relations
      // initialized first, or these are null.
      EntityRelation = baseClass.EntityRelation;
      NetworkViewRelation = baseClass.NetworkViewRelation;
    };
  }
  
  

  public NetworkViewNodeDefinition(AtlasModelDefinition model) : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.NetworkViewNode))
  {
    BaseClass = model.ProjectLibraryObject;
    OwnProperties.Add(EntityIdProperty = new(this));
    OwnProperties.Add(ExtentProperty = new(this));
    OwnProperties.Add(NetworkViewIdProperty = new(this));
    OwnProperties.Add(OrderProperty = new(this));
    OwnProperties.Add(PositionProperty = new(this));
    OwnProperties.Add(ShowCommentProperty = new(this));
    OwnProperties.Add(ShowDensityProperty = new(this));
    OwnProperties.Add(ShowGroundednessProperty = new(this));
    OwnProperties.Add(ShowPreviewProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    // Captured now so the deferred lambda appends to this collection.
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // EntityRelation is added before NetworkViewRelation, each owned by this definition.
      EntityRelation = new(this);
      relations.Add(EntityRelation);
      NetworkViewRelation = new(this);
      relations.Add(NetworkViewRelation);
    };
  }
}
