using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Entity.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Base definition for named project entities. Folder, colour definition and comment derive from
/// it.
/// </summary>
public class EntityDefinition : ProjectLibraryObjectDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    /// <summary>
    /// Hides the inherited BaseClass so that callers get the more specific type.
    /// </summary>
    public ProjectLibraryObjectDefinition BaseClass { get; }

    // Properties
    public ChangeLogIdPropertyDefinition ChangeLogIdProperty { get; }
    /// <summary>
    /// Each id property below is paired with a relation of the same name in the relations block.
    /// </summary>
    public ColorDefinitionIdPropertyDefinition ColorDefinitionIdProperty { get; }
    public CommentIdPropertyDefinition CommentIdProperty { get; }
    public FolderIdPropertyDefinition FolderIdProperty { get; }
    public NamePropertyDefinition NameProperty { get; }
    public OwnerIdPropertyDefinition OwnerIdProperty { get; }

    // Relations
    public ChangeLogRelationDefinition ChangeLogRelation { get; private set; }
    public ColorDefinitionRelationDefinition ColorDefinitionRelation { get; private set; }
    public CommentRelationDefinition CommentRelation { get; private set; }
    public FolderRelationDefinition FolderRelation { get; private set; }
    /// <summary>
    /// Incoming and outgoing links are separate relations because they give a link's two
    /// directions.
    /// </summary>
    public IncomingLinksRelationDefinition IncomingLinksRelation { get; private set; }
    public NetworkViewNodesRelationDefinition NetworkViewNodesRelation { get; private set; }
    public OutgoingLinksRelationDefinition OutgoingLinksRelation { get; private set; }
    public OwnerRelationDefinition OwnerRelation { get; private set; }

    /// <summary>
    /// The entity side of <see cref="CoreModel.Commentary.Properties.OwningEntitiesRelationDefinition"/>.
    /// Entities keep no reference to a commentary, so there is no such relation: always null.
    /// </summary>
    public IManyToOneRelationDefinition<RENVETIX.ElsaTia.Model.CoreModel.Entity, RENVETIX.ElsaTia.Model.CoreModel.Commentary> Commentary => null;

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Entity"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public EntityDefinition(AtlasModelDefinition model)
        : base(model, model.ProjectLibraryObject, typeof(RENVETIX.ElsaTia.Model.CoreModel.Entity))
    {
        BaseClass = model.ProjectLibraryObject;
        OwnProperties.Add(ChangeLogIdProperty = new(this));
        OwnProperties.Add(ColorDefinitionIdProperty = new(this));
        OwnProperties.Add(CommentIdProperty = new(this));
        OwnProperties.Add(FolderIdProperty = new(this));
        OwnProperties.Add(NameProperty = new(this));
        OwnProperties.Add(OwnerIdProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(ChangeLogRelation = new(this));
            relations.Add(ColorDefinitionRelation = new(this));
            relations.Add(CommentRelation = new(this));
            relations.Add(FolderRelation = new(this));
            relations.Add(IncomingLinksRelation = new(this));
            relations.Add(NetworkViewNodesRelation = new(this));
            relations.Add(OutgoingLinksRelation = new(this));
            relations.Add(OwnerRelation = new(this));
        };
    }

    /// <summary>
    /// For the definitions of the classes derived from <see cref="RENVETIX.ElsaTia.Model.CoreModel.Entity"/>.
    /// </summary>
    protected EntityDefinition(AtlasModelDefinition model, ProjectLibraryObjectDefinition baseClass, System.Type type)
        : base(model, baseClass, type)
    {
        BaseClass = baseClass;

        // The derived kinds share the entity links of their base kind, whose relations are set up first.
        var baseRelationsInitializer = RelationsInitializer;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            var entity = (EntityDefinition)baseClass;
            ChangeLogRelation = entity.ChangeLogRelation;
            ColorDefinitionRelation = entity.ColorDefinitionRelation;
            CommentRelation = entity.CommentRelation;
            FolderRelation = entity.FolderRelation;
            IncomingLinksRelation = entity.IncomingLinksRelation;
            NetworkViewNodesRelation = entity.NetworkViewNodesRelation;
            OutgoingLinksRelation = entity.OutgoingLinksRelation;
            OwnerRelation = entity.OwnerRelation;
        };
    }

    /// <summary>
    /// For a variant kind made from <paramref name="baseClass"/>.
    /// </summary>
    protected EntityDefinition(EntityDefinition baseClass)
        : base(baseClass)
    {
        BaseClass = baseClass;
    }
}
