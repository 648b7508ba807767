namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// One value that can be chosen as the operand of a test
    /// </summary>
    public interface IPredicateOption
    {
        /// <summary>What the option is compared as when chosen</summary>
        object Value { get; }

        /// <summary>How the option is shown</summary>
        string Caption { get; }
    }
}
