using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// A question which a <see cref="PredicateTestClause"/> asks of an item
    /// </summary>
    public interface IPredicateTest
    {
        /// <summary>How the test is shown</summary>
        string Caption { get; }

        /// <summary>The kind of answer the test asks for</summary>
        PredicateTestKind Kind { get; }

        /// <summary>The operators the test may be asked with; the first is the default</summary>
        IReadOnlyList<IPredicateTestOperator> Operators { get; }

        /// <summary>The values which may be chosen as operand</summary>
        IReadOnlyList<IPredicateOption> Options { get; }

        /// <summary>
        /// Whether or not the item passes the test, asked with the given operator and operand
        /// </summary>
        bool Matches(object item, IPredicateTestOperator @operator, object operand);
    }
}
