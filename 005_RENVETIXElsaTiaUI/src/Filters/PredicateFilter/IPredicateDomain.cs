using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// What a predicate filter reads from: the tests it offers, and how many items a clause matches
    /// </summary>
    public interface IPredicateDomain
    {
        /// <summary>Raised when <see cref="Tests"/> changed</summary>
        event EventHandler TestsChanged;

        /// <summary>The tests which may be asked</summary>
        IReadOnlyList<IPredicateTest> Tests { get; }

        /// <summary>How many items the clause matches, or null where the domain cannot say</summary>
        int? GetMatchCount(PredicateClause clause);
    }
}
