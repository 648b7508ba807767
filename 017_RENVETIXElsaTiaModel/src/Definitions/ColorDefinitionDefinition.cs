using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Definition of the colour definition kind, which holds RGB values and belongs to a project.
/// </summary>
public class ColorDefinitionDefinition : EntityDefinition
{
    public new AtlasModelDefinition Model => base.Model;
    public EntityDefinition BaseClass { get; }
    /// <summary>
    /// Background and foreground colours are stored as separate RGB properties.
    /// </summary>
    public BackgroundRgbPropertyDefinition BackgroundRgbProperty { get; }
    public ForegroundRgbPropertyDefinition ForegroundRgbProperty { get; }
    public ProjectIdPropertyDefinition ProjectIdProperty { get; }
    /// <summary>
    /// Tied to ProjectIdProperty and assignable only inside this class.
    /// </summary>
    public ProjectRelationDefinition ProjectRelation { get; private set; }

    /// <summary>
    /// Creates the definition of <see cref="RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition"/> in <paramref name="model"/>, under the
    /// definition of its base class. Its relations are set up once every definition of the model exists.
    /// </summary>
    public ColorDefinitionDefinition(AtlasModelDefinition model)
        : base(model, model.Entity, typeof(RENVETIX.ElsaTia.Model.CoreModel.ColorDefinition))
    {
        BaseClass = model.Entity;
        OwnProperties.Add(BackgroundRgbProperty = new(this));
        OwnProperties.Add(ForegroundRgbProperty = new(this));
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
