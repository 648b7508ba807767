using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Source.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Describes the shared source kind that documents and memos derive from, with its medium link and
/// layers link.
/// </summary>
public class SourceDefinition : EntityDefinition
{
  public AtlasModelDefinition   Model => base.Model;
  public EntityDefinition       BaseClass { get; }
  
  public MediumIdPropertyDefinition MediumIdProperty { get; }
  public QuotationHighwaterMarkPropertyDefinition QuotationHighwaterMarkProperty { get; }
  public LayersRelationDefinition LayersRelation { get; private set; } 
  public MediumRelationDefinition MediumRelation { get; private set; } 

  
  public SourceDefinition(SourceDefinition baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    MediumIdProperty = new(this);
    QuotationHighwaterMarkProperty = new(this);

    // Runs the earlier initializer before copying links, so setup from the base constructor is not
    // lost.
    var baseRelationsInitializer = relationsInitializer;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Links are shared with the base kind rather than created anew, so a variant never registers
      // duplicate relations.
      LayersRelation = baseClass.LayersRelation;
      MediumRelation = baseClass.MediumRelation;
    };
  }
  
  

  public SourceDefinition(AtlasModelDefinition model) : base(EntityId.Source, model, "", true, false)
  {
    MediumIdProperty = new(this);
    QuotationHighwaterMarkProperty = new(this);

    // Links are created in the deferred initializer rather than here, since relation objects are
    // built only when that initializer runs.
    var baseRelationsInitializer = relationsInitializer;
    var relations = Relations;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      LayersRelation = new(this);
      relations.Add(LayersRelation);
      MediumRelation = new(this);
      relations.Add(MediumRelation);
    };
  }
}
