/*
 * Describes the Tag kind directly under model.Entity, with fifteen own property definitions and
 * five relation definitions: Children, PackedTerm, Parent, Project and TagGroups. The model
 * constructor creates those five when RelationsInitializer runs. The constructor taking another
 * TagDefinition registers the new definition as derived from it, marks it abstract and shares its
 * relation objects. Property definitions are created and listed inside the constructor itself, but
 * the relation properties stay null until the initializer chain is invoked, and each wrapper runs
 * the earlier initializer before assigning its own.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Tag.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class TagDefinition : EntityDefinition
{
  public AtlasModelDefinition  Model => base.Model;
  public EntityDefinition      BaseClass { get; }
  
  /// <summary>
  /// Each of these fifteen getter-only properties is assigned once, in a constructor, inside its
  /// OwnProperties.Add call.
  /// </summary>
  public AllowAdHocValuesPropertyDefinition AllowAdHocValuesProperty { get; }
  public AllowedNumberDecimalsPropertyDefinition AllowedNumberDecimalsProperty { get; }
  public BooleanValuePropertyDefinition BooleanValueProperty { get; }
  public DateTimeValuePropertyDefinition DateTimeValueProperty { get; }
  public EffectiveTypePropertyDefinition EffectiveTypeProperty { get; }
  public LocalNamePropertyDefinition LocalNameProperty { get; }
  public MutuallyExclusiveValuesPropertyDefinition MutuallyExclusiveValuesProperty { get; }
  public NumberValuePropertyDefinition NumberValueProperty { get; }
  public OrderPropertyDefinition OrderProperty { get; }
  public PackedTermIdPropertyDefinition PackedTermIdProperty { get; }
  public ParentIdPropertyDefinition ParentIdProperty { get; }
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public TagTypePropertyDefinition TagTypeProperty { get; }
  public TextValuePropertyDefinition TextValueProperty { get; }
  public VariableTypePropertyDefinition VariableTypeProperty { get; }
  /// <summary>
  /// Private setters let the initializer lambdas below fill these after construction.
  /// </summary>
  public ChildrenRelationDefinition ChildrenRelation { get; private set; } 
  public PackedTermRelationDefinition PackedTermRelation { get; private set; } 
  public ParentRelationDefinition ParentRelation { get; private set; } 
  public ProjectRelationDefinition ProjectRelation { get; private set; } 
  public TagGroupsRelationDefinition TagGroupsRelation { get; private set; } 

  
  public TagDefinition(TagDefinition baseClass) : base(baseClass)
  {
    // Here BaseClass is the given TagDefinition, whereas the model constructor uses model.Entity.
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    // Properties are added in the same order as in the model constructor, so both kinds of
    // TagDefinition list them identically.
    OwnProperties.Add(AllowAdHocValuesProperty = new(this));
    OwnProperties.Add(AllowedNumberDecimalsProperty = new(this));
    OwnProperties.Add(BooleanValueProperty = new(this));
    OwnProperties.Add(DateTimeValueProperty = new(this));
    OwnProperties.Add(EffectiveTypeProperty = new(this));
    OwnProperties.Add(LocalNameProperty = new(this));
    OwnProperties.Add(MutuallyExclusiveValuesProperty = new(this));
    OwnProperties.Add(NumberValueProperty = new(this));
    OwnProperties.Add(OrderProperty = new(this));
    OwnProperties.Add(PackedTermIdProperty = new(this));
    OwnProperties.Add(ParentIdProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));
    OwnProperties.Add(TagTypeProperty = new(this));
    OwnProperties.Add(TextValueProperty = new(this));
    OwnProperties.Add(VariableTypeProperty = new(this));

    // Keeps the initializer left by the base constructor and calls it first, so base relations are
    // set before these copies.
    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // All five are the base definition's own relation objects, so a derived tag and its base
      // report the same Children, Parent and other relations. Run the base definition's
      // initializer first, or these are null.
      ChildrenRelation = baseClass.ChildrenRelation;
      PackedTermRelation = baseClass.PackedTermRelation;
      ParentRelation = baseClass.ParentRelation;
      ProjectRelation = baseClass.ProjectRelation;
      TagGroupsRelation = baseClass.TagGroupsRelation;
    };
  }
  
  

  public TagDefinition(AtlasModelDefinition model) : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Tag))
  {
    BaseClass = model.Entity;
    OwnProperties.Add(AllowAdHocValuesProperty = new(this));
    OwnProperties.Add(AllowedNumberDecimalsProperty = new(this));
    OwnProperties.Add(BooleanValueProperty = new(this));
    OwnProperties.Add(DateTimeValueProperty = new(this));
    OwnProperties.Add(EffectiveTypeProperty = new(this));
    OwnProperties.Add(LocalNameProperty = new(this));
    OwnProperties.Add(MutuallyExclusiveValuesProperty = new(this));
    OwnProperties.Add(NumberValueProperty = new(this));
    OwnProperties.Add(OrderProperty = new(this));
    OwnProperties.Add(PackedTermIdProperty = new(this));
    OwnProperties.Add(ParentIdProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));
    OwnProperties.Add(TagTypeProperty = new(this));
    OwnProperties.Add(TextValueProperty = new(this));
    OwnProperties.Add(VariableTypeProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    // The lambda appends to the collection captured here rather than reading OwnRelations again
    // when it runs.
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Created in the order Children, PackedTerm, Parent, Project, TagGroups, each owned by this
      // definition and appended right after it is created.
      ChildrenRelation = new(this);
      relations.Add(ChildrenRelation);
      PackedTermRelation = new(this);
      relations.Add(PackedTermRelation);
      ParentRelation = new(this);
      relations.Add(ParentRelation);
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
      TagGroupsRelation = new(this);
      relations.Add(TagGroupsRelation);
    };
  }
}
