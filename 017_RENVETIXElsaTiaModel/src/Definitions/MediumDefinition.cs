using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Medium.Properties;


namespace RENVETIX.ElsaTia.Model.Definitions
{
// Context element.
// Context elements capture textual, audio, visual, or other data to provide context for codes.
// This can be surveys, field notes, interview transcripts, newspapers, journal articles, pictures, songs, or any other relevant qualitative data.
// They can be as diverse as YouTube videos, social media messages, music lyrics, or scene descriptions.
public class MediumDefinition : EntityDefinition
{
    /// <summary>
    /// Hides the base Model with the same instance typed as AtlasModelDefinition, so callers need
    /// no cast.
    /// </summary>
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }
    /// <summary>
    /// Holds the id that CurrentContentHandleRelation resolves; the two describe the same link and
    /// must stay in step.
    /// </summary>
    public CurrentContentHandleIdPropertyDefinition CurrentContentHandleIdProperty { get; }
    public FileExtensionPropertyDefinition FileExtensionProperty { get; }
    public MediaTypePropertyDefinition MediaTypeProperty { get; }
    /// <summary>
    /// Stores the id behind PredecessorLinkRelation, so a change to one must be matched in the
    /// other.
    /// </summary>
    public PredecessorLinkIdPropertyDefinition PredecessorLinkIdProperty { get; }
    /// <summary>
    /// Relations have private setters, unlike the get-only properties, so they can be assigned
    /// after construction, not only in the constructor.
    /// </summary>
    public AttachmentsRelationDefinition AttachmentsRelation { get; private set; }
    public ChildrenRelationDefinition ChildrenRelation { get; private set; }
    public CurrentContentHandleRelationDefinition CurrentContentHandleRelation { get; private set; }
    public PredecessorLinkRelationDefinition PredecessorLinkRelation { get; private set; }
    public SourcesRelationDefinition SourcesRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Medium"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public MediumDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Medium))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(CurrentContentHandleIdProperty = new(this));
        OwnProperties.Add(FileExtensionProperty = new(this));
        OwnProperties.Add(MediaTypeProperty = new(this));
        OwnProperties.Add(PredecessorLinkIdProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(AttachmentsRelation = new(this));
            relations.Add(ChildrenRelation = new(this));
            relations.Add(CurrentContentHandleRelation = new(this));
            relations.Add(PredecessorLinkRelation = new(this));
            relations.Add(SourcesRelation = new(this));
        };
    }
}
}
