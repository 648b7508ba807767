namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// The kind of answer a test (or an operator of it) asks for, which decides the operand editor
    /// </summary>
    public enum PredicateTestKind
    {
        /// <summary>A test whose operators decide what is asked</summary>
        Conditional,

        /// <summary>One of the test's options is chosen</summary>
        SetMembership,

        /// <summary>Free text is typed</summary>
        Text,

        /// <summary>A number is typed</summary>
        Number,

        /// <summary>An option is chosen or a value is typed</summary>
        ChosenOrTyped,

        /// <summary>A value to compare with (less or greater) is given</summary>
        Comparison,
    }
}
