/*
 * A proximity operator that, for one document's group of quotations and a second quotation, keeps
 * the quotations from the group that lie within the second one.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class WithinOperator<T> : ProximityOperator<T> where T : Core.ProjectLibraryObject
    {
        public WithinOperator()
        {
        }

        internal WithinOperator(QueryTermMaterializer materializer) : base(materializer)
        {
        }

        public override int Arity => 2;

        public override QueryTermType Type => QueryTermType.WithinOperator;

        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            // Each quotation is cast to IProximity<T>, so every element of T in the group must
            // implement it or the cast throws.
            return quotGroup1.Where(q => ((IProximity<T>)q).Within(quot2));
        }
    }
}
