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

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public FolderDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Folders.Folder))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(ContentTypeProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(EntriesRelation = new(this));
        };
    }
}
