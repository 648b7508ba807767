namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// How filter sets are combined. And and All are other names for Intersection, Or and Any for
    /// Union; Undefined stands for no chosen operation.
    /// </summary>
    public enum FilterSetOperation
    {
        Union, Intersection,
        Undefined = -1,
        And = Intersection,
        All = Intersection,
        Or = Union,
        Any = Union,
    }
}
