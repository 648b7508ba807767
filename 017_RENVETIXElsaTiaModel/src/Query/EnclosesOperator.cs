/*
 * Proximity operator that keeps items of the first operand that enclose an item of the second. A
 * static companion builds such terms over the quotations of two tags.
 */
namespace RENVETIX.ElsaTia.Model.Query
{
    using System.Collections.Generic;
    using System.Linq;

    using Model.Core;
    using Model.CoreModel;

    public class EnclosesOperator<T> : ProximityOperator<T>
        where T : ProjectLibraryObject
    {
        public EnclosesOperator()
        {
        }

        internal EnclosesOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override int Arity
        {
            get { return 2; }
        }

        public override QueryTermType Type
        {
            get { return QueryTermType.EnclosesOperator; }
        }

        protected override IEnumerable<T> GetQuery(IGrouping<Document, T> quotGroup1, T quot2)
        {
            // Each item is cast to IProximity<T> and kept if it encloses quot2.
            return quotGroup1.Where(q => ((IProximity<T>)q).Encloses(quot2));
        }
    }

    /// <summary>
    /// Holds one shared Default operator for quotations, created once in the static constructor and
    /// reused by every term NewTerm builds.
    /// </summary>
    public static class EnclosesOperator
    {
        public static EnclosesOperator<Quotation> Default { get; private set; }

        static EnclosesOperator()
        {
            Default = new EnclosesOperator<Quotation>();
        }

        /// <summary>
        /// The resulting term finds quotations of code1 that enclose a quotation of code2; each tag
        /// is wrapped in its own QuotationsOperator sub-term.
        /// </summary>
        public static Term<Quotation> NewTerm(Tag code1, Tag code2)
        {
            return new Term<Quotation>(Default, QuotationsOperator.NewTerm(code1), QuotationsOperator.NewTerm(code2));
        }
    }
}
