namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public enum ResolveType
{
    /// <summary>
    /// Keep is zero, so the default resolution is Keep.
    /// </summary>
    Keep,

    Override,

    /// <summary>
    /// Same as <see cref="Keep"/>: on a conflict the master version stays as it is.
    /// </summary>
    KeepMasterVersion = Keep,

    /// <summary>
    /// Same as <see cref="Keep"/>: the import entity is placed without changing the master entity.
    /// </summary>
    PlaceWithoutMaster = Keep,
}
