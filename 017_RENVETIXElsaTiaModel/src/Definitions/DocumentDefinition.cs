using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Document.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Document kind layered on the source kind: a document carries the source links plus its own
/// group, project and transcript links.
/// </summary>
public class DocumentDefinition : SourceDefinition
{
  public new AtlasModelDefinition  Model => base.Model;
  public SourceDefinition          BaseClass { get; }
  
  public NumberPropertyDefinition NumberProperty { get; }
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public TranscriptExtensionIdPropertyDefinition TranscriptExtensionIdProperty { get; }
  public DocumentGroupsRelationDefinition DocumentGroupsRelation { get; private set; } 
  public ProjectRelationDefinition ProjectRelation { get; private set; } 
  public TranscriptExtensionRelationDefinition TranscriptExtensionRelation { get; private set; } 

  
  /// <summary>
  /// Passing baseClass on to SourceDefinition makes the source part copy the source links, while
  /// this constructor copies the document links.
  /// </summary>
  public DocumentDefinition(DocumentDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    NumberProperty = new(this);
    ProjectIdProperty = new(this);
    TranscriptExtensionIdProperty = new(this);

    // The captured initializer already holds the source-level copying, so calling it first fills
    // in the inherited links before the document links.
    var baseRelationsInitializer = relationsInitializer;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      DocumentGroupsRelation = baseClass.DocumentGroupsRelation;
      ProjectRelation = baseClass.ProjectRelation;
      TranscriptExtensionRelation = baseClass.TranscriptExtensionRelation;
    };
  }
  
  

  public DocumentDefinition(AtlasModelDefinition model) : base(EntityId.Document, model, "", true, false)
  {
    NumberProperty = new(this);
    ProjectIdProperty = new(this);
    TranscriptExtensionIdProperty = new(this);

    // Calling the captured initializer first registers the source-level links before the
    // document-level ones, which fixes their order in Relations.
    var baseRelationsInitializer = relationsInitializer;
    var relations = Relations;
    relationsInitializer = () =>
    {
      baseRelationsInitializer();
      DocumentGroupsRelation = new(this);
      relations.Add(DocumentGroupsRelation);
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
      TranscriptExtensionRelation = new(this);
      relations.Add(TranscriptExtensionRelation);
    };
  }
}
