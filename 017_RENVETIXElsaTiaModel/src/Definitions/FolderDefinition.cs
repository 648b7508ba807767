using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition of a folder, which groups entries of one content type.
/// </summary>
public class FolderDefinition : EntityDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }

    public ContentTypePropertyDefinition ContentTypeProperty { get; }
    /// <summary>
    /// Relations can be assigned after construction through the private setter.
    /// </summary>
    public EntriesRelationDefinition EntriesRelation { get; private set; }
}
