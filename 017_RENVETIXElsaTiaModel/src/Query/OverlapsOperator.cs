/*
 * Proximity operator that keeps items of the first operand that overlap an item of the second.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;
    using Model.Core;
    using Model.CoreModel;

    public class OverlapsOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        public OverlapsOperator()
        {
        }

        internal OverlapsOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.OverlapsOperator; }
        }

        /// <summary>
        /// Each item is cast to IProximity&lt;T&gt; and kept if it overlaps quot2.
        /// </summary>
        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            return quotGroup1.Where(q => ((IProximity<T>)q).Overlaps(quot2));
        }
    }
}
