/*
 * Combines the results of its argument terms into one set: each term is evaluated through the
 * processor and its members are added to a fresh set.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class UnionOperator<T> : Operator<T> where T : ProjectLibraryObject
    {
        public UnionOperator()
        {
        }

        internal UnionOperator(QueryTermMaterializer materializer) : base(materializer)
        {
        }

        public override QueryTermType Type => QueryTermType.UnionOperator;

        public override int Arity => 2;

        /// <summary>
        /// With strict arity off, Evaluate checks the argument count through CheckMinArgumentsArity
        /// before building the union.
        /// </summary>
        public override bool HasStrictArity => false;

        public override ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor)
        {
            CheckMinArgumentsArity(arguments);
            ISet<T> result = new HashSet<T>();
            foreach (var t in arguments)
            {
                result.UnionWith(processor.Evaluate(t));
            }
            return result;
        }
    }
}
