/*
 * Describes the Document kind as a source definition with three own property definitions and four
 * relation definitions. The constructor taking the model builds the Document definition under
 * model.Source and creates the relations. The constructor taking another DocumentDefinition builds
 * a derived definition that is flagged abstract and reuses the base definition's relation objects.
 * Neither constructor builds relations directly: each one wraps RelationsInitializer, and every
 * wrapper calls the earlier one before making its own assignments.
 */
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Document.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

public class DocumentDefinition : SourceDefinition
{
  public new AtlasModelDefinition  Model => base.Model;
  public SourceDefinition          BaseClass { get; }
  
  public NumberPropertyDefinition NumberProperty { get; }
  public ProjectIdPropertyDefinition ProjectIdProperty { get; }
  public TranscriptExtensionIdPropertyDefinition TranscriptExtensionIdProperty { get; }
  /// <summary>
  /// These relation properties stay null until RelationsInitializer runs, because only the lambdas
  /// below set them.
  /// </summary>
  public DocumentGroupsRelationDefinition DocumentGroupsRelation { get; private set; } 
  public ProjectRelationDefinition ProjectRelation { get; private set; } 
  public TranscriptExtensionRelationDefinition TranscriptExtensionRelation { get; private set; } 
  public LocationTablesRelationDefinition LocationTables { get; private set; }

  
  public DocumentDefinition(DocumentDefinition baseClass) : base(baseClass)
  {
    BaseClass = baseClass;
    baseClass.DerivedClasses.Add(this);
    base.IsAbstract = true;
    OwnProperties.Add(NumberProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));
    OwnProperties.Add(TranscriptExtensionIdProperty = new(this));

    // Keeps the initializer that the base constructors set up so the new lambda can run it first.
    // For a derived definition this means Layers and Medium are copied before the four relations
    // below.
    var baseRelationsInitializer = RelationsInitializer;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // These are the base definition's own relation objects, not new ones. The base definition's
      // RelationsInitializer must already have run, or null is copied.
      DocumentGroupsRelation = baseClass.DocumentGroupsRelation;
      ProjectRelation = baseClass.ProjectRelation;
      TranscriptExtensionRelation = baseClass.TranscriptExtensionRelation;
      LocationTables = baseClass.LocationTables;
    };
  }
  
  

  /// <summary>
  /// Goes through SourceDefinition's protected constructor, whose initializer copies Layers and
  /// Medium from model.Source before this lambda assigns its own relations.
  /// </summary>
  public DocumentDefinition(AtlasModelDefinition model) : base(model, model.Source, typeof(RENVETIX.ElsaTia.Model.CoreModel.Document))
  {
    BaseClass = model.Source;
    OwnProperties.Add(NumberProperty = new(this));
    OwnProperties.Add(ProjectIdProperty = new(this));
    OwnProperties.Add(TranscriptExtensionIdProperty = new(this));

    var baseRelationsInitializer = RelationsInitializer;
    // The deferred lambda appends to the collection that OwnRelations returned at this point.
    var relations = OwnRelations;
    RelationsInitializer = () =>
    {
      baseRelationsInitializer();
      // Each relation is created with this definition as owner and appended right away, so they
      // are listed as DocumentGroups, Project, TranscriptExtension, LocationTables.
      DocumentGroupsRelation = new(this);
      relations.Add(DocumentGroupsRelation);
      ProjectRelation = new(this);
      relations.Add(ProjectRelation);
      TranscriptExtensionRelation = new(this);
      relations.Add(TranscriptExtensionRelation);
      LocationTables = new(this);
      relations.Add(LocationTables);
    };
  }
}
