/*
 * Atomic operator that yields its single argument itself, provided that argument is of type T.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;

    using Model.Core;

    public class IdentityOperator<T> : AtomicOperator<T> where T : ProjectLibraryObject
    {
        public IdentityOperator()
        {
        }

        internal IdentityOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.IdentityOperator; }
        }

        public override int Arity
        {
            get { return 1; }
        }

        #region evaluation

        /// <summary>
        /// The result holds at most one element. It is empty when the argument is not a T, for
        /// example an object of another library type.
        /// </summary>
        public override ISet<T> Evaluate(IEnumerable<ProjectLibraryObject> arguments, QueryProcessor<T> processor)
        {
            CheckArgumentsArity(arguments);

            var result = new HashSet<T>();
            var plo = arguments.First() as T;
            if (plo != null)
            {
                result.Add(plo);
            }

            return result;
        }

        #endregion
    }
}
