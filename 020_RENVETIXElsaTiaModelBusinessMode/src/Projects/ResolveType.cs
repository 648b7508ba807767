namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects;

public enum ResolveType
{
    /// <summary>
    /// Keep is zero, so the default resolution is Keep.
    /// </summary>
    Keep,

    Override,
}
