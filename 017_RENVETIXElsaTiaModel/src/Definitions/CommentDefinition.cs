using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.Comment.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition of a comment, which is tied to a medium.
/// </summary>
public class CommentDefinition : EntityDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }
    public MediumIdPropertyDefinition MediumIdProperty { get; }
    /// <summary>
    /// Paired with MediumIdProperty and assignable only inside this class.
    /// </summary>
    public MediumRelationDefinition MediumRelation { get; private set; }

    /// <summary>
    /// The comment side of <see cref="CoreModel.Commentary.Properties.CommentsRelationDefinition"/>.
    /// Comments keep no reference to a commentary, so there is no such relation: always null.
    /// </summary>
    public IManyToOneRelationDefinition<RENVETIX.ElsaTia.Model.CoreModel.Comment, RENVETIX.ElsaTia.Model.CoreModel.Commentary> Parent => null;

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.Comment"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public CommentDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.Comment))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(MediumIdProperty = new(this));

        var baseRelationsInitializer = RelationsInitializer;
        var relations = OwnRelations;
        RelationsInitializer = () =>
        {
            baseRelationsInitializer();
            relations.Add(MediumRelation = new(this));
        };
    }
}
