using System;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Common;
using UiString = RENVETIX.ElsaTia.Common.UiString;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Coding
{
    /// <summary>
    /// Never holds a null Codings array after construction, because a null argument is replaced by
    /// a shared empty array.
    /// </summary>
    public class QuotationCodingResult
    {
        /// <summary>
        /// By way of this property the results of the coding process are communicated to whoever is concerned
        /// with the details. There may be several codings per quotation and it is possible that there are
        /// several new ones in the mix.
        /// </summary>
        public Coding[] Codings;

        static private readonly Coding[] EmptyCodings = Array.Empty<Coding>();

        /// <summary>
        /// If the coding has resulted in a single quotation (as opposed to a region consisting of several
        /// quotations) this method returns that quotation. Otherwise it returns null.
        /// </summary>
        public Quotation GetSingleQuotation()
        {
            if (Codings == null)
            {
                return null;
            }
            if (Codings.Length == 0)
            {
                return null;
            }
            // Only the first coding's quotation is returned, even when more codings follow.
            return Codings[0].Quotation;
        }

        public QuotationCodingResult(params Coding[] codings)
        {
            // The shared empty array is never written to, because it has zero length.
            Codings = codings ?? EmptyCodings;
        }
    }

    /// <summary>
    /// Information about a coding consists of the quotation, the "code", and the link between them.
    /// The entity property is redundant with the previous two.
    /// This struct is used to record information about new codings when created or merged.
    /// </summary>
    public struct Coding
    {
        public Entity Entity;
        public Quotation Quotation;
        public bool IsNewQuotation;
        public Link Link;

        /// <summary>
        /// The this() call zero-initialises the struct before the fields are assigned.
        /// </summary>
        public Coding(Quotation quotation, Entity entity, Link link, bool newQuotation = false)
            : this()
        {
            Quotation = quotation;
            IsNewQuotation = newQuotation;
            Entity = entity;
            Link = link;
        }
    }
}
