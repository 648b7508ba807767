using RENVETIX.ElsaTia.CoreFramework.Definitions;
using static RENVETIX.ElsaTia.Model.Core.ProjectLibraryObject.Properties;

namespace RENVETIX.ElsaTia.Model.Definitions;

/// <summary>
/// Shared base for the definitions of every library object kind in this model.
/// </summary>
public class ProjectLibraryObjectDefinition : ClassDefinition
{
    /// <summary>
    /// Throws InvalidCastException if the base model is not an AtlasModelDefinition.
    /// </summary>
    public new AtlasModelDefinition Model => (AtlasModelDefinition)base.Model;
    /// <summary>
    /// Derived definitions hide this with a more specific BaseClass type.
    /// </summary>
    public ClassDefinition BaseClass { get; }
    public LibraryPropertyDefinition LibraryProperty { get; }
}
