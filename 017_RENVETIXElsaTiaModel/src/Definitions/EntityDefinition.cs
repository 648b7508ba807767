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
}
