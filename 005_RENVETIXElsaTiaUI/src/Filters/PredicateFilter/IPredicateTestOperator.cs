namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// One way in which a test can be asked ("is", "contains", "is empty"...)
    /// </summary>
    public interface IPredicateTestOperator
    {
        /// <summary>Identifies the operator within its test</summary>
        string Id { get; }

        /// <summary>How the operator is shown</summary>
        string Caption { get; }

        /// <summary>Whether or not the operator needs an operand</summary>
        bool HasOperand { get; }

        /// <summary>The kind of operand the operator asks for, where it differs from its test's kind</summary>
        PredicateTestKind? OperandKind { get; }
    }
}
