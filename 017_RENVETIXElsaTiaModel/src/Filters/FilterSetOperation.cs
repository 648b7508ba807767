namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// How filter sets are combined.
    /// </summary>
    public enum FilterSetOperation
    {
        Union, Intersection,
    }
}
