/*
 * Complement query term that reuses DifferenceOperator's two-operand evaluation (first operand
 * minus the second) and reports only its own term type.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using Model.Core;

    public class ComplementOperator<T> : DifferenceOperator<T>
        where T : ProjectLibraryObject
    {
        public ComplementOperator()
        {
        }

        internal ComplementOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.ComplementOperator; }
        }
    }
}
