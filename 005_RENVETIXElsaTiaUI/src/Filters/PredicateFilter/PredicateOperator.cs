namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// How a condition (<see cref="PredicateGroupClause"/>) combines its children
    /// </summary>
    public enum PredicateOperator
    {
        /// <summary>No operator has been chosen yet; the condition denotes nothing</summary>
        Unset,

        /// <summary>Every child must match</summary>
        And,

        /// <summary>At least one child must match</summary>
        Or,

        /// <summary>Exactly one child must match</summary>
        ExactlyOne,

        /// <summary>No child may match</summary>
        Not,
    }
}
