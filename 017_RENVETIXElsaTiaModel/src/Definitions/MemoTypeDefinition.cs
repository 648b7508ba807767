using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.MemoType.Properties;


namespace RENVETIX.ElsaTia.Model.Definitions
{
// A memo type defines a certain type of memo (or annotation) that can be created by the user and then applied to any element.
// Each memo type has a name and describes a certain, well-defined feature or property of primary docs or codes (e.g. the memo type "related literature" defines documents as literature and provides a memo with bibliographical data; the memo type "problems with code" indicates that corresponding codes may have issues). Memo types can be completely freely defined by the user.
// Each memo type has its editor that allows the user to structure memos along the verbal information they want to store (e.g. for "related literature", we need title, author(s), publisher, place, year etc.).
// Memo types can be ordered by the user. The overall ordering represents how memos will be structured and stored as annotation into ATLAS.ti elements in order to facilitate sorting. Each memo is stored as annotation by applying the memo types in the order as arranged in the editor from back to front to the element under consideration
public class MemoTypeDefinition : EntityDefinition
{
    /// <summary>
    /// Same object as base.Model, exposed under the Atlas model type so callers need no cast.
    /// </summary>
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }
    /// <summary>
    /// Stores the owning project's id; ProjectRelation navigates the same link, so both must change
    /// together.
    /// </summary>
    public ProjectIdPropertyDefinition ProjectIdProperty { get; }
    /// <summary>
    /// Settable only inside this class, so it can be wired after the property definitions exist,
    /// not only in the constructor.
    /// </summary>
    public ProjectRelationDefinition ProjectRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.MemoType"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public MemoTypeDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.MemoType))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(ProjectIdProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(ProjectRelation = new(this));
        };
    }
}
}
