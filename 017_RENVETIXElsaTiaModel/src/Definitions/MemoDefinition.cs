/*
 * Describes the Memo kind as a source definition with two own property definitions and three
 * relation definitions. Built from the model, it sits under model.Source and creates its
 * relations. Built from another MemoDefinition, it is flagged abstract and shares that
 * definition's relations. In both cases relation setup is deferred to RelationsInitializer, where
 * each wrapper runs the earlier initializer before its own assignments.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Memo.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class MemoDefinition : SourceDefinition
{
  public new AtlasModelDefinition  Model => base.Model;
  public SourceDefinition          BaseClass { get; }
  
  public MemoTypeIdPropertyDefinition MemoTypeIdProperty { get; }
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public MemoGroupsRelationDefinition MemoGroupsRelation { get; private set; } 
  public MemoTypeRelationDefinition MemoTypeRelation { get; private set; } 
  public ProjectRelationDefinition ProjectRelation { get; private set; } 

  
  public MemoDefinition(MemoDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    // Every definition made from a base MemoDefinition is marked abstract.
    base.IsAbstract = true;
    OwnProperties.Add(MemoTypeIdProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // These are the same objects the base definition holds. If its initializer has not run yet,
      // they are copied as null.
      MemoGroupsRelation = baseClass.MemoGroupsRelation;
      MemoTypeRelation = baseClass.MemoTypeRelation;
      ProjectRelation = baseClass.ProjectRelation;
    };
  }
  
  

  public MemoDefinition(AtlasModelDefinition model) : base(model, model.Source, typeof(RENVETIX.ElsaTia.Model.CoreModel.Memo))
  {
    BaseClass = model.Source;
    OwnProperties.Add(MemoTypeIdProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    // Captured here so the deferred lambda adds MemoGroups, MemoType and Project, in that order,
    // to this collection.
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      MemoGroupsRelation = new(this);
      relations.Add(MemoGroupsRelation);
      MemoTypeRelation = new(this);
      relations.Add(MemoTypeRelation);
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
    };
  }
}
