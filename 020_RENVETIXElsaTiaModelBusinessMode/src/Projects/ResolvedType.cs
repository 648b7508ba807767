namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

/// <summary>
/// Added is zero, so an unset value reads as Added, not Same.
/// </summary>
public enum ResolvedType
{
    /// <summary>
    ///     Conflicting local entity was added.
    /// </summary>
    Added,

    /// <summary>
    ///     Conflicting local entity was edited and then added.
    /// </summary>
    EditedAdded,

    /// <summary>
    ///     Conflicting local tag hierarchy was unified.
    /// </summary>
    Unified,

    /// <summary>
    ///     Local entity is defunct or the same as the global.
    /// </summary>
    Same,
}
