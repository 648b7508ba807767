using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.RelationType.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Describes the relation-type record kind: its fields and its link to the project. A variant built
/// from another definition reuses that definition's links instead of creating new ones.
/// </summary>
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

  
  public RelationTypeDefinition(RelationTypeDefinition baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    CategoryProperty = new(this);
    IsSymmetricProperty = new(this);
    LegacyIdProperty = new(this);
    LineStyleProperty = new(this);
    ProjectIdProperty = new(this);

    // The previous initializer is captured and called first, so the base setup still runs before
    // this variant copies the links.
    var baseRelationsInitializer = relationsInitializer;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      // The variant takes the base kind's link object itself, so both report the same
      // ProjectRelation and the variant adds nothing to Relations.
      ProjectRelation = baseClass.ProjectRelation;
    };
  }
  
  

  public RelationTypeDefinition(AtlasModelDefinition model) : base(EntityId.RelationType, model, "", true, false)
  {
    CategoryProperty = new(this);
    IsSymmetricProperty = new(this);
    LegacyIdProperty = new(this);
    LineStyleProperty = new(this);
    ProjectIdProperty = new(this);

    // Chaining keeps any initializer already set by the base constructor; replacing it outright
    // would skip that setup.
    var baseRelationsInitializer = relationsInitializer;
    // Relations is read here, at construction, so the deferred step adds to this list even if it
    // runs much later.
    var relations = Relations;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
    };
  }
}
