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

    /// <summary>
    ///     The master entity took over changed values of the import entity.
    /// </summary>
    Updated,

    /// <summary>
    ///     The import entity was merged into the master entity.
    /// </summary>
    Merged,

    /// <summary>
    ///     The import entity overrode the master entity.
    /// </summary>
    Override,

    /// <summary>
    ///     The entities were merged automatically; conflicts were recorded on the detail.
    /// </summary>
    AutoMergedWithConflicts,

    /// <summary>
    ///     Changes were recorded for the entity but not applied to the master.
    /// </summary>
    Ignored,

    /// <summary>
    ///     Same as <see cref="Updated"/>.
    /// </summary>
    Changed = Updated,

    /// <summary>
    ///     Same as <see cref="Same"/>: nothing was taken over, the master entity was kept.
    /// </summary>
    Kept = Same,

    /// <summary>
    ///     Same as <see cref="Same"/>: the import entity was skipped, as nothing differed.
    /// </summary>
    Skipped = Same,

    /// <summary>
    ///     Same as <see cref="Same"/>: the merge found nothing special to record.
    /// </summary>
    NoSpecial = Same,
}
