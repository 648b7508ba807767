/*
 * Set intersection over two or more query terms, evaluated left to right.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using Model.Core;

    public class IntersectionOperator<T> : Operator<T>
        where T : ProjectLibraryObject
    {
        public IntersectionOperator()
        {
        }

        internal IntersectionOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.IntersectionOperator; }
        }

        public override int Arity
        {
            get { return 2; }
        }

        /// <summary>
        /// Non-strict arity makes Arity a minimum: two or more operands are accepted.
        /// </summary>
        public override bool HasStrictArity
        {
            get { return false; }
        }

        #region evaluation

        /// <summary>
        /// The minimum-arity check rejects fewer than two operands, so the early return for an
        /// empty sequence is never reached after that check passes. Example: {a, b, c} ∩ {b, c} ∩
        /// {c, d} gives {c}. Every operand is still evaluated after the result has become empty.
        /// </summary>
        public override ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor)
        {
            CheckMinArgumentsArity(arguments);

            ISet<T> intersection = new HashSet<T>();

            using (var enumerator = arguments.GetEnumerator())
            {
                if (!enumerator.MoveNext())
                {
                    return intersection;
                }

                intersection.UnionWith(processor.Evaluate(enumerator.Current));

                while (enumerator.MoveNext())
                {
                    intersection.IntersectWith(processor.Evaluate(enumerator.Current));
                }
            }

            return intersection;
        }

        #endregion
    }
}
