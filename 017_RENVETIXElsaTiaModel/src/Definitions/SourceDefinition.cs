/*
 * Describes the Source kind, which sits under model.Entity and serves as the base for other source
 * kinds, with two own property definitions and the Layers and Medium relations. All three
 * constructors use the deferred RelationsInitializer pattern. The model constructor creates both
 * relations. The one taking another SourceDefinition copies them from it and flags itself
 * abstract. The protected one, which Document and Memo call, copies them from the definition it is
 * given. Each new initializer calls the previous one before assigning.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Source.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class SourceDefinition : EntityDefinition
{
  public AtlasModelDefinition   Model => base.Model;
  public EntityDefinition       BaseClass { get; }
  
  public MediumIdPropertyDefinition MediumIdProperty { get; }
  public QuotationHighwaterMarkPropertyDefinition QuotationHighwaterMarkProperty { get; }
  public LayersRelationDefinition LayersRelation { get; private set; } 
  public MediumRelationDefinition MediumRelation { get; private set; } 

  
  public SourceDefinition(SourceDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    OwnProperties.Add(MediumIdProperty = new(this));
    OwnProperties.Add(QuotationHighwaterMarkProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Copies the base definition's relations. They are null unless its initializer has already
      // run.
      LayersRelation = baseClass.LayersRelation;
      MediumRelation = baseClass.MediumRelation;
    };
  }
  
  

  public SourceDefinition(AtlasModelDefinition model) : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Source))
  {
    BaseClass = model.Entity;
    OwnProperties.Add(MediumIdProperty = new(this));
    OwnProperties.Add(QuotationHighwaterMarkProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    // Captured at construction so the deferred lambda appends to this collection, Layers before
    // Medium.
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      LayersRelation = new(this);
      relations.Add(LayersRelation);
      MediumRelation = new(this);
      relations.Add(MediumRelation);
    };
  }

  /// <summary>
  /// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.CoreModel.Source"/>.
  /// </summary>
  protected SourceDefinition(AtlasModelDefinition model, EntityDefinition baseClass, System.Type type)
    : base(model, baseClass, type)
  {
    // Sets BaseClass but, unlike the other constructors, adds no own properties and does not
    // register in DerivedClasses.
    BaseClass = baseClass;

    // The derived kinds share the source links of their base kind, whose relations are set up first.
    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // The cast throws InvalidCastException if baseClass is not a SourceDefinition; Document and
      // Memo pass model.Source here.
      LayersRelation = ((SourceDefinition)baseClass).LayersRelation;
      MediumRelation = ((SourceDefinition)baseClass).MediumRelation;
    };
  }
}
