/*
 * Turns a clause tree into one Predicate<object> by recursing from the root. A test clause becomes
 * a call to its own Matches, and a group becomes a combination of its children's predicates chosen
 * by its operator. Clauses that are incomplete are left out. A tree with nothing usable yields
 * null rather than a predicate. The returned lambdas hold the children's predicates built at this
 * moment, so the structure of the tree is fixed when this is called. A test's Matches is still
 * called afresh for each item.
 */
using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.UI.Filters.PredicateFilter
{
    /// <summary>
    /// Evaluates a predicate tree against an item
    /// </summary>
    public static class PredicateClauseEvaluator
    {
        /// <summary>
        /// Builds the predicate which the tree denotes
        /// </summary>
        /// <param name="clause">The root of the clause tree</param>
        /// <returns>The predicate, or null if the tree is incomplete or denotes nothing</returns>
        public static Predicate<object> BuildPredicate(PredicateClause clause)
        {
            // A group whose operator is Unset is never complete, so null here covers both an empty
            // rule and one whose root operator has not been chosen.
            if (clause == null || !clause.IsComplete)
                return null;

            // The test is not checked here but each time an item is passed in.
            if (clause is PredicateTestClause test)
                return item => test.Matches(item);

            PredicateGroupClause group = (PredicateGroupClause)clause;

            List<Predicate<object>> children = new List<Predicate<object>>(group.Children.Count);
            foreach (PredicateClause child in group.Children)
            {
                // Incomplete children come back null and are dropped, so an And over a complete A
                // and an empty test behaves exactly like A alone.
                Predicate<object> predicate = BuildPredicate(child);
                if (predicate != null)
                    children.Add(predicate);
            }

            if (children.Count == 0)
                return null;

            switch (group.Operator)
            {
                case PredicateOperator.Unset:
                    return null;
                case PredicateOperator.And:
                    return item => All(children, item);
                case PredicateOperator.Or:
                    return item => Any(children, item);
                case PredicateOperator.ExactlyOne:
                    return item => ExactlyOne(children, item);
                case PredicateOperator.Not:
                    // Not means none of the children match: over [A, B] it is true only when
                    // neither A nor B matches.
                    return item => !Any(children, item);
                default:
                    throw new NotSupportedException();
            }
        }

        private static bool All(List<Predicate<object>> predicates, object item)
        {
            foreach (Predicate<object> predicate in predicates)
            {
                if (!predicate(item))
                    return false;
            }

            return true;
        }

        private static bool ExactlyOne(List<Predicate<object>> predicates, object item)
        {
            int matched = 0;
            foreach (Predicate<object> predicate in predicates)
            {
                // The counter only advances on a match, and a second match stops the loop early:
                // for results [false, true, true] the count reaches 2 at the third child and false
                // is returned.
                if (predicate(item) && ++matched > 1)
                    return false;
            }

            // No match at all also gives false.
            return matched == 1;
        }

        private static bool Any(List<Predicate<object>> predicates, object item)
        {
            foreach (Predicate<object> predicate in predicates)
            {
                if (predicate(item))
                    return true;
            }

            return false;
        }
    }
}
