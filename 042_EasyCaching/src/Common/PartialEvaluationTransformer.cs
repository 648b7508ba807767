/*
 * Partly evaluates a LINQ expression tree, computing subtrees that reference no lambda parameter
 * and replacing them with constants so captured variables appear as values. Nominator walks the
 * tree bottom-up and collects such subtrees, then SubtreeEvaluator walks top-down and swaps the
 * outermost collected ones for constants. For x => x.Id == id with id captured as 5, the result
 * prints as x => (x.Id == 5).
 */
namespace EasyCaching.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    internal static class PartialEvaluationTransformer
    {
        public static Expression Transform(Expression expression)
        {
            var evaluator = new SubtreeEvaluator(new Nominator(CanBeEvaluatedLocally).Nominate(expression));
            return evaluator.Eval(expression);
        }

        private static bool CanBeEvaluatedLocally(Expression expression)
        {
            return expression.NodeType != ExpressionType.Parameter;
        }

        private class SubtreeEvaluator : ExpressionVisitor
        {
            private readonly HashSet<Expression> _candidates;

            private bool _passedRootNode;

            internal SubtreeEvaluator(HashSet<Expression> candidates)
            {
                _candidates = candidates;
            }

            internal Expression Eval(Expression exp)
            {
                return Visit(exp);
            }

            public override Expression Visit(Expression expression)
            {
                if (expression == null)
                {
                    return null;
                }

                // Candidates are the exact node instances Nominator collected; evaluating one
                // stops the descent, so candidates nested inside it are not handled separately.
                var retExpr = _candidates.Contains(expression) ? Evaluate(expression) : base.Visit(expression);

                // Becomes true once the first Visit returns, so a candidate call met before that,
                // such as a root that is itself a method call, is left unevaluated.
                _passedRootNode = true;

                return retExpr;
            }

            private Expression Evaluate(Expression e)
            {
                if (e.NodeType == ExpressionType.Constant || (!_passedRootNode && e.NodeType == ExpressionType.Call)) return e;

                // Runs the subtree as a parameterless lambda and wraps the result in a constant of
                // the node's own type, so the surrounding tree keeps its typing.
                var lambda = Expression.Lambda(e).Compile();
                return Expression.Constant(lambda.DynamicInvoke(null), e.Type);
            }
        }

        private class Nominator : ExpressionVisitor
        {
            private readonly Func<Expression, bool> _canBeEvaluatedFunc;

            private HashSet<Expression> _candidates;

            private bool _cannotBeEvaluated;

            internal Nominator(Func<Expression, bool> fnCanBeEvaluated)
            {
                _canBeEvaluatedFunc = fnCanBeEvaluated;
            }

            internal HashSet<Expression> Nominate(Expression expression)
            {
                _candidates = new HashSet<Expression>();
                Visit(expression);
                return _candidates;
            }

            public override Expression Visit(Expression expression)
            {
                if (expression != null)
                {
                    // The flag is saved and cleared so each node learns only whether its own
                    // children hold a parameter; OR-ing it back afterwards passes that fact up to
                    // the ancestors.
                    var saveIsNotEvaluable = _cannotBeEvaluated;
                    _cannotBeEvaluated = false;

                    base.Visit(expression);

                    if (!_cannotBeEvaluated)
                    {
                        if (_canBeEvaluatedFunc(expression))
                        {
                            _candidates.Add(expression);
                        }
                        else
                        {
                            _cannotBeEvaluated = true;
                        }
                    }

                    _cannotBeEvaluated |= saveIsNotEvaluable;
                }

                return expression;
            }
        }
    }
}
