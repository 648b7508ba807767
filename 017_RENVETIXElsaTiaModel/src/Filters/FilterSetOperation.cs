namespace RENVETIX.ElsaTia.Model.Filters
{
    /// <summary>
    /// How filter sets are combined. And is another name for Intersection, Or for Union;
    /// Undefined stands for no chosen operation.
    /// </summary>
    public enum FilterSetOperation
    {
        Union, Intersection,
        Undefined = -1,
        And = Intersection,
        Or = Union,
    }
}
