/*
 * Proximity operator that keeps items of the first operand that are overlapped by an item of the
 * second.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;
    using Model.Core;
    using Model.CoreModel;

    public class OverlappedByOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        public OverlappedByOperator()
        {
        }

        internal OverlappedByOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.OverlappedByOperator; }
        }

        /// <summary>
        /// Each item is cast to IProximity&lt;T&gt; and kept if OverlappedBy(quot2) holds for it,
        /// the counterpart of Overlaps.
        /// </summary>
        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            return quotGroup1.Where(q => ((IProximity<T>)q).OverlappedBy(quot2));
        }
    }
}
