/*
 * Defines an ElementsOperator<T> variant whose only difference is that it reports the
 * QuotationsOperator term type. It also defines a static companion holding one shared Quotation
 * instance, created once in the static constructor.
 */
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;

namespace RENVETIX.ElsaTia.Model.Query
{
    public class QuotationsOperator<T> : ElementsOperator<T>
        where T : ProjectLibraryObject
    {
        public QuotationsOperator()
        {
        }

        internal QuotationsOperator(QueryTermMaterializer materializer)
            : base(materializer)
        {
        }

        public override QueryTermType Type
        {
            get
            {
                return QueryTermType.QuotationsOperator;
            }
        }
    }

    public static class QuotationsOperator
    {
        public static QuotationsOperator<Quotation> Default
        {
            get;
            private set;
        }

        static QuotationsOperator()
        {
            Default = new QuotationsOperator<Quotation>();
        }

        /// <summary>
        /// Every term built here shares the same Default operator instance.
        /// </summary>
        public static AtomicTerm<Quotation> NewTerm(Tag tag)
        {
            return new AtomicTerm<Quotation>(Default, tag);
        }
    }
}
