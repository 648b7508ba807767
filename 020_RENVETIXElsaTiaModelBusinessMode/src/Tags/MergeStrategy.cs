namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags;

public enum MergeStrategy
{
    /// <summary>
    /// Same members as ResolveType, but a separate enum type.
    /// </summary>
    Keep,

    Override,

    /// <summary>
    /// The standard strategy, as callers name it: the same as Keep.
    /// </summary>
    Standard = Keep,
}
