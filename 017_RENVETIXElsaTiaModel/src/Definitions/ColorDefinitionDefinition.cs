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
}
