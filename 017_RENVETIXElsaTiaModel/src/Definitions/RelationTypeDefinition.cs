/*
 * Describes the RelationType kind directly under model.Entity, with five own property definitions
 * and a single ProjectRelation. Building from the model creates that relation. Building from
 * another RelationTypeDefinition registers the new definition as derived, flags it abstract and
 * reuses the base relation. The relation is set only when RelationsInitializer runs, after the
 * wrapped earlier initializer.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.RelationType.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class RelationTypeDefinition : EntityDefinition
{
  public AtlasModelDefinition  Model => base.Model;
  public EntityDefinition      BaseClass { get; }
  
  public CategoryPropertyDefinition CategoryProperty { get; }
  public IsSymmetricPropertyDefinition IsSymmetricProperty { get; }
  public LegacyIdPropertyDefinition LegacyIdProperty { get; }
  public LineStylePropertyDefinition LineStyleProperty { get; }
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public ProjectRelationDefinition ProjectRelation { get; private set; } 

  
  public RelationTypeDefinition(RelationTypeDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    // Definitions built from a base RelationTypeDefinition are always abstract.
    base.IsAbstract = true;
    // Properties are appended in the order Category, IsSymmetric, LegacyId, LineStyle, ProjectId.
    // Each Add also stores the same instance in its property.
    OwnProperties.Add(CategoryProperty = new(this));
    OwnProperties.Add(IsSymmetricProperty = new(this));
    OwnProperties.Add(LegacyIdProperty = new(this));
    OwnProperties.Add(LineStyleProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Copies the base definition's relation reference, which is null unless that definition's
      // initializer ran before this one.
      ProjectRelation = baseClass.ProjectRelation;
    };
  }
  
  

  public RelationTypeDefinition(AtlasModelDefinition model) : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.RelationType))
  {
    BaseClass = model.Entity;
    OwnProperties.Add(CategoryProperty = new(this));
    OwnProperties.Add(IsSymmetricProperty = new(this));
    OwnProperties.Add(LegacyIdProperty = new(this));
    OwnProperties.Add(LineStyleProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Created with this definition as owner and recorded in the collection captured above.
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
    };
  }
}
