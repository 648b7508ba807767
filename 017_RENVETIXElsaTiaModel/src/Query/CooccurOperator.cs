/*
 * Proximity operator that keeps items of the first operand which co-occur with an item of the
 * second.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;
    using Model.Core;
    using Model.CoreModel;

    public class CooccurOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        public CooccurOperator()
        {
        }

        internal CooccurOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.CooccurOperator; }
        }

        /// <summary>
        /// An item is kept if it stands in any of four relations to quot2: within, encloses,
        /// overlaps or overlapped-by. Each item is cast to IProximity&lt;T&gt;, so the items must
        /// implement it.
        /// </summary>
        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            return from q in quotGroup1
                   select new { q, prox = (IProximity<T>)q } into a
                   where a.prox.Within(quot2) || a.prox.Encloses(quot2) || a.prox.Overlaps(quot2) || a.prox.OverlappedBy(quot2)
                   select a.q;
        }
    }
}
