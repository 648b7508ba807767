/*
 * Describes the User kind under model.Entity with a single ProjectId property definition and a
 * single ProjectRelation. The model constructor creates the relation when RelationsInitializer
 * runs. The constructor taking another UserDefinition registers itself as derived, is flagged
 * abstract and reuses the base relation.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.User.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class UserDefinition : EntityDefinition
{
  public AtlasModelDefinition  Model => base.Model;
  public EntityDefinition      BaseClass { get; }
  
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public ProjectRelationDefinition ProjectRelation { get; private set; } 

  
  public UserDefinition(UserDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Null unless the base UserDefinition's initializer ran first.
      ProjectRelation = baseClass.ProjectRelation;
    };
  }
  
  

  public UserDefinition(AtlasModelDefinition model) : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.User))
  {
    BaseClass = model.Entity;
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Owned by this definition and added to the collection captured at construction.
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
    };
  }
}
