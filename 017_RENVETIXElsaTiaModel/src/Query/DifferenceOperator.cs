/*
 * Binary set difference over query terms: evaluates the first operand, then removes everything the
 * second operand yields.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;

    using RENVETIX.ElsaTia.Common;
    using Model.Core;
    using Model.CoreModel;

    public class DifferenceOperator<T> : Operator<T>
        where T : ProjectLibraryObject
    {
        public DifferenceOperator()
        {
        }

        internal DifferenceOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.DifferenceOperator; }
        }

        public override int Arity
        {
            get { return 2; }
        }

        #region evaluation

        /// <summary>
        /// Arity is checked to be exactly two first, so both MoveNext calls land on an operand and
        /// their return values can be ignored. The result is a new set filled from the first
        /// evaluation, so ExceptWith never alters the set the processor returned. Example: {a, b,
        /// c} minus {b} gives {a, c}.
        /// </summary>
        public override ISet<T> Evaluate(IEnumerable<TermComponent<T>> arguments, QueryProcessor<T> processor)
        {
            Contract.RequiresNotNull(arguments, "arguments");
            Contract.RequiresNotNull(processor, "processor");

            CheckArgumentsArity(arguments);

            var result = new HashSet<T>();
            var enumerator = arguments.GetEnumerator();
            enumerator.MoveNext();
            result.UnionWith(processor.Evaluate(enumerator.Current));
            enumerator.MoveNext();
            result.ExceptWith(processor.Evaluate(enumerator.Current));

            return result;
        }

        #endregion
    }
}
