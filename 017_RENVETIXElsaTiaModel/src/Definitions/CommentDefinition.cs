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
}
